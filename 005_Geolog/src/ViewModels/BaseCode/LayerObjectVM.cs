/*
 * Adds three things to the point-object view model: a yes/no prompt about copying hole
 * coordinates, a lookup of IgeVM items by Guid in the project's collection, and a way to read or
 * replace the layers of GeoLayers as plain InternalLayer objects.
 */
using System.Collections.Generic;
using Geolog.Helpers;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Sybedor.Common;
using Sybedor.Holes.Layers;
using System;
using Geolog.Properties;

namespace Geolog.ViewModels.BaseCode {
    public abstract class LayerObjectVM<TModel, TData> : PointObjectVM<TModel, TData>,
                                                         IHoleCopyCoordinatesQuestion, IIgeInfo
            where TModel : PointObject<TData>, CommonModel.INamedObject
            where TData: PointObjectCommonData, new() {

        private bool _copyHoleCoordinates = true;

        protected LayerObjectVM(TModel dataObject, ICollectionViewModel parentCollVM) : base(dataObject, parentCollVM) {
        }

        /// <summary>
        /// Each read asks the user through MsgSender unless the flag has been set false. Setting
        /// only stores the flag, so assigning true turns the prompt back on.
        /// </summary>
        public bool CopyHoleCoordinatesQuestion {
            get {
                if (!_copyHoleCoordinates) {
                    return false;
                }
                return MsgSender.Question(Resources.CopyCoordinatesHole_Question, null);
            }
            set { _copyHoleCoordinates = value; }
        }

        public IgeVM GetIge(Guid igeGuid) {
            // Returns null when the project has no Ige collection.
            var vm = VMLocator.ModelStatic.ProjectData.IgeCollectionVM;
            if (vm != null) {
                return vm.FindViewModel(igeGuid);
            }
            return null;
        }

        public virtual GeoLayerCollectionVM GeoLayers { get; protected set; }

        public IEnumerable<InternalLayer> GeoApiLayers {
            get {
                // A new list is built on each read, so editing it does not change the layers. With
                // no GeoLayers it is empty.
                var res = new List<InternalLayer>();
                if (GeoLayers != null) {
                    foreach (var layer in GeoLayers.LayersCollectionModel) {
                        res.Add(layer.Internal);
                    }
                }
                return res;
            }
            set {
                // Assigning while GeoLayers is null does nothing.
                if (GeoLayers != null) {
                    GeoLayers.ReplaceLayersAndNotify(value);
                }
            }
        }
    }
}
