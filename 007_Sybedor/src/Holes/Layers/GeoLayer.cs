/*
 * Wraps one serialized InternalLayer as a layer of a geological section. Only the bottom is
 * stored; the top and thickness are derived from the layer before it in the owning
 * GeoLayerCollection. Description and Ige read and write straight through to the wrapped
 * InternalLayer, and ordering compares the stored depths so the collection can keep its list
 * sorted by bottom.
 */
using System;

namespace Sybedor.Holes.Layers
{
    /// <summary>
    /// Слой геологического разреза
    /// </summary>
    public sealed class GeoLayer : IComparable<GeoLayer>
    {
        private readonly InternalLayer _internalLayer;
        /// <summary>
        /// Used to find the layer above. If this layer is not in that collection, PreviousLayer
        /// returns null and the layer is treated as the first one, with top 0.
        /// </summary>
        private readonly GeoLayerCollection _parentCollection;

        public GeoLayer(InternalLayer layer, GeoLayerCollection collection)
        {
            _internalLayer = layer;
            _parentCollection = collection;
        }

        public InternalLayer Internal => _internalLayer;

        /// <summary>
        /// Нижняя отметка слоя
        /// </summary>
        public double Depth => _internalLayer.Depth.DoubleDepth;

        /// <summary>
        /// Толщина слоя
        /// </summary>
        public double Thickness
        {
            get
            {
                var upLayer = _parentCollection.PreviousLayer(this);
                // Example: a previous bottom of 2.5 and this bottom of 4.0 give a thickness of
                // 1.5. The first layer measures from zero, so its thickness equals its depth.
                return upLayer == null ? Depth : Depth - upLayer.Depth;
            }
        }

        /// <summary>
        /// Верхняя отметка слоя
        /// </summary>
        public double Top
        {
            get
            {
                var upLayer = _parentCollection.PreviousLayer(this);
                return upLayer?.Depth ?? 0.0;
            }
        }

        /// <summary>
        /// Описание
        /// </summary>
        public string Description
        {
            get => _internalLayer.Description;
            set => _internalLayer.Description = value;
        }

        /// <summary>
        /// Идентификационный номер элемента
        /// </summary>
        public Guid Ige
        {
            get => _internalLayer.TypeGuid;
            set => _internalLayer.TypeGuid = value;
        }

        public int CompareTo(GeoLayer other)
        {
            // Compares LayerDepth values, not the Depth doubles; GeoLayerCollection.Add relies on
            // this ordering for its BinarySearch.
            return _internalLayer.Depth.CompareTo(other._internalLayer.Depth);
        }
    }
}
