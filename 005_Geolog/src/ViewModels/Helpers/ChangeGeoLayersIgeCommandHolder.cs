/*
 * Provides a command that, while a project is open, sends a modal dialog message and, on
 * confirmation, rebinds every hole layer whose IGE Guid matches the dialog's old IGE to the new
 * IGE. The same callback rebinds matching layers of StatZnd, DynZnd and Impeller points that are
 * not linked to a hole. It can also rewrite hole layer descriptions and delete the old IGE
 * afterwards.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using System.Linq;

namespace Geolog.ViewModels.Helpers
{
    public sealed class ChangeGeoLayersIgeCommandHolder
    {
        private static GeoModelVM ModelVM => VMLocator.ModelStatic;
        public RelayCommand ChangeGeoLayersIgeCmd { get; private set; }

        public ChangeGeoLayersIgeCommandHolder()
        {
            // CanChangeGeoLayersIge is the can-execute predicate, so the command stays disabled
            // until a project is opened.
            ChangeGeoLayersIgeCmd = new RelayCommand(ShowChangeGeoLayersIgeDialog, CanChangeGeoLayersIge);
        }

        private static bool CanChangeGeoLayersIge()
        {
            return ModelVM.IsProjectOpened;
        }

        private static void ShowChangeGeoLayersIgeDialog()
        {
            Messenger.Default.Send(new ModalDialogMessage<ChangeGeoLayersIgeDialogVM>(
                new ChangeGeoLayersIgeDialogVM(), ChangeGeoLayersIgeDialogCallback));
        }

        /// <summary>
        /// Makes no changes when confirmed is false.
        /// </summary>
        public static void ChangeGeoLayersIgeDialogCallback(bool confirmed, ChangeGeoLayersIgeDialogVM dialogVm)
        {
            if (!confirmed)
                return;

            var dataVm = ModelVM.ProjectData;

            // меняем ИГЭ у слоев в которых стоит старый код ИГЭ
            var layers = dataVm.HoleCollectionVM.ViewModelCollection
                .SelectMany(hole => hole.GeoLayers.LayersCollection)
                .Where(layer => layer.Layer.Ige == dialogVm.OldIge.Guid);
            foreach (var layer in layers)
            {
                layer.BoundIge = dialogVm.NewIge;
                // Only hole layers can get the new description; point layers below get only the
                // new IGE.
                if (dialogVm.IsChangeLayersDescription)
                    layer.Description = dialogVm.NewIgeDescription;
            }

            // Points with IsLinkedToGeoHole set are skipped, so only unlinked points of the three
            // collections have their layers rebound.
            var pointLayers = dataVm.StatZndPointCollectionVM.ViewModelCollection
                .Where(p => !p.DataObject.IsLinkedToGeoHole)
                .SelectMany(p => p.GeoLayers.LayersCollection)
                .Concat(dataVm.DynZndPointCollectionVM.ViewModelCollection.Where(p => !p.DataObject.IsLinkedToGeoHole)
                    .SelectMany(p => p.GeoLayers.LayersCollection))
                .Concat(dataVm.ImpellerCollectionVM.ViewModelCollection.Where(p => !p.DataObject.IsLinkedToGeoHole)
                    .SelectMany(p => p.GeoLayers.LayersCollection)).Where(layer =>
                    layer.Layer.Ige == dialogVm.OldIge.Guid);
            // The old IGE is deleted only after this loop, once every matching hole and point
            // layer has been moved to the new IGE, and only when IsDeleteEmptyLayer is set.
            foreach (var layer in pointLayers)
                layer.BoundIge = dialogVm.NewIge;

            // удаляем пустой ИГЭ
            if (dialogVm.IsDeleteEmptyLayer)
                dataVm.IgeCollectionVM.Delete(dialogVm.OldIge.Guid);
        }
    }
}
