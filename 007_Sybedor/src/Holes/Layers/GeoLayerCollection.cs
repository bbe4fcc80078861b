/*
 * Keeps the layers of a section in a list sorted by bottom depth, where each layer's top is the
 * bottom of the one before it, so moving one bottom can swallow neighbours. Insertion goes through
 * a binary search that rejects a duplicate depth. ChangeLayerDepth and ChangeLayerTop move
 * boundaries and remove the layers the move covers, and WillDepthChangeDeleteLayers and
 * WillTopChangeDeleteLayers let a caller check beforehand whether layers would be lost. Each
 * GeoLayer holds a reference back to this collection and queries PreviousLayer for its top and
 * thickness. XML round-trips the list as a sequence of InternalLayer elements.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Common.Serialization;

namespace Sybedor.Holes.Layers
{
    public sealed class GeoLayerCollection : IXmlSerializable, IEnumerable<GeoLayer>
    {
        private readonly List<GeoLayer> _layers = new List<GeoLayer>();
        /// <summary>
        /// A single serializer for InternalLayer, shared by ReadXml and WriteXml.
        /// </summary>
        private readonly XmlSerializer _serializer = new XmlSerializer(typeof(InternalLayer));

        private bool Add(GeoLayer layer)
        {
            // BinarySearch uses GeoLayer.CompareTo, so the list must already be sorted by depth. A
            // non-negative index means a layer with an equal depth exists, and nothing is added.
            var layerIndex = _layers.BinarySearch(layer);
            if (layerIndex >= 0)
            {
                return false;
            }

            // The bitwise complement of a negative result is the insertion point that keeps the
            // order; for example, -3 becomes 2.
            _layers.Insert(~layerIndex, layer);
            return true;
        }

        /// <summary>
        /// A null layer is ignored. A duplicate depth is silently dropped because the result of Add
        /// is discarded.
        /// </summary>
        public void AddLayer(InternalLayer internalLayer)
        {
            if (internalLayer == null)
            {
                return;
            }

            Add(new GeoLayer(internalLayer, this));
        }

        public bool AddLayer(double depth)
        {
            return Add(new GeoLayer(new InternalLayer {Depth = new LayerDepth(depth)}, this));
        }

        public bool AddLayerAtTheBottom()
        {
            // The new layer goes one LayerDepth.DepthMinStep below the deepest bottom, or at that
            // step when the list is empty.
            return AddLayer(_layers.Count == 0 ? LayerDepth.DepthMinStep : _layers.Last().Depth + LayerDepth.DepthMinStep);
        }

        /// <summary>
        /// Изменить глубину подошвы слоя 
        /// </summary>
        public bool ChangeLayerDepth(GeoLayer layer, double depth)
        {
            var tmpLayer = Find(layer);
            if (tmpLayer == null)
            {
                return false;
            }

            // Negative depths are rejected after the membership check; in both cases the list is
            // left unchanged.
            if (depth < 0)
            {
                return false;
            }

            var newDepth = new LayerDepth(depth);

            // Слой остаётся на месте
            if (newDepth == tmpLayer.Internal.Depth)
            {
                return true;
            }

            // Подошва смещается вниз
            if (newDepth > tmpLayer.Internal.Depth)
            {
                // Lowering the last bottom only extends the section, since no layer lies below it
                // to absorb.
                if (tmpLayer == _layers.LastOrDefault())
                {
                    tmpLayer.Internal.Depth = newDepth;
                    return true;
                }

                // Layers whose bottoms lie between the old and the new bottom are swallowed.
                // Example: with bottoms 2, 4, 6, moving 2 to 5 removes the layer at 4 and keeps 6,
                // giving 5, 6.
                _layers.RemoveAll(t => t.Internal.Depth > tmpLayer.Internal.Depth &&
                                       t.Internal.Depth <= newDepth);
                tmpLayer.Internal.Depth = newDepth;
                return true;
            }

            // Подошва смещается вверх
            if (Top(tmpLayer) == newDepth)
            {
                _layers.Remove(tmpLayer);
                return true;
            }

            // The first layer whose bottom is at or below the new depth takes that depth. Example:
            // with bottoms 2, 4, 6, moving 4 to 3 finds the moved layer itself and gives 2, 3, 6,
            // with nothing removed.
            var anotherLayer = _layers.FirstOrDefault(t => t.Internal.Depth >= newDepth);

            if (anotherLayer != null)
            {
                anotherLayer.Internal.Depth = newDepth;
            }

            var indexes = new List<int>();
            var lastDepth = new LayerDepth(0);
            foreach (var t in _layers)
            {
                // Collects layers at or above the moved layer's current bottom whose predecessor's
                // bottom is at or below the new depth; these are removed below as one run starting
                // at the first index found.
                if (t.Internal.Depth <= tmpLayer.Internal.Depth && lastDepth >= newDepth)
                {
                    indexes.Add(_layers.IndexOf(t));
                }

                lastDepth = t.Internal.Depth;
            }

            if (indexes.Any())
            {
                _layers.RemoveRange(indexes.First(), indexes.Count);
            }

            return true;
        }

        public bool ChangeLayerTop(GeoLayer layer, double top)
        {
            // Первый слой изменить нельзя
            if (_layers.Count == 0)
            {
                return false;
            }

            // Layers are matched by reference. A layer's top is the bottom of the layer before it,
            // so the change is made on that predecessor; index 0 (top fixed at zero) and a missing
            // layer (-1) both return false.
            var index = _layers.FindIndex(l => l == layer);
            return index > 0 && ChangeLayerDepth(_layers[index - 1], top);
        }

        public void Clear()
        {
            _layers.Clear();
        }

        public bool WillDepthChangeDeleteLayers(GeoLayer layer, double depth)
        {
            var tmpDepth = new LayerDepth(depth);
            var tmpLayer = Find(layer);
            // True when the new bottom reaches or passes the layer's top, or when a following
            // layer's bottom is at or above the new bottom. Example: with bottoms 2, 4, 6, moving
            // layer 4 to 6 gives true and moving it to 5 gives false.
            return tmpDepth <= Top(tmpLayer) ||
                   (_layers.Last() != tmpLayer) && Next(tmpLayer).Internal.Depth <= tmpDepth;
        }

        public bool WillTopChangeDeleteLayers(GeoLayer layer, double top)
        {
            var tmpLayer = Find(layer);
            if (tmpLayer == null)
            {
                return false;
            }

            // The first layer's top is fixed, so this returns false; for any other layer, the same
            // check runs on the previous layer's bottom.
            return tmpLayer != _layers.FirstOrDefault() && WillDepthChangeDeleteLayers(Prev(tmpLayer), top);
        }

        public GeoLayer PreviousLayer(GeoLayer current)
        {
            if (!_layers.Any())
            {
                return null;
            }

            var found = Find(current);
            if (found == null)
            {
                return null;
            }

            // Returns null both for the first layer and for a layer not in this list; GeoLayer
            // reads either case as a top of 0.
            return found != _layers.FirstOrDefault() ? Prev(found) : null;
        }

        public int Count => _layers.Count;

        private GeoLayer Find(GeoLayer layer)
        {
            return _layers.Find(l => l == layer);
        }

        private GeoLayer Next(GeoLayer layer)
        {
            return layer != _layers.Last() ? _layers[_layers.IndexOf(layer) + 1] : null;
        }

        private GeoLayer Prev(GeoLayer layer)
        {
            return layer == null ? null : layer != _layers.First() ? _layers[_layers.IndexOf(layer) - 1] : null;
        }

        private LayerDepth Top(GeoLayer layer)
        {
            // The first layer and an empty list give a top of LayerDepth 0.
            return _layers.Any() && layer != _layers.FirstOrDefault() ? Prev(layer).Internal.Depth : new LayerDepth(0);
        }

        public IEnumerator<GeoLayer> GetEnumerator()
        {
            return _layers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }



        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Existing layers are discarded first. An empty element is consumed by this single
            // Read and leaves the list empty.
            _layers.Clear();
            var isEmpty = reader.IsEmptyElement;
            reader.Read();
            if (isEmpty)
            {
                return;
            }

            // Each child is deserialized as InternalLayer and appended in file order, without the
            // sorting or duplicate check that Add applies.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                var obj = _serializer.Deserialize(reader);
                var layer = (InternalLayer) obj;
                _layers.Add(new GeoLayer(layer, this));
            }

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // An empty collection writes no child elements.
            if (_layers.Count == 0)
            {
                return;
            }

            foreach (var layer in _layers)
            {
                _serializer.Serialize(writer, layer.Internal, XmlHelpers.Instance.EmptyNamespace);
            }
        }

        public IEnumerable<GeoLayer> LayersByIge(Guid ige)
        {
            return _layers.Where(t => t.Internal.TypeGuid == ige);
        }

        public void DeepInsideCopy(GeoLayerCollection prototype)
        {
            _layers.Clear();
            // Builds new InternalLayer objects through Clone and new wrappers whose parent is this
            // collection, so PreviousLayer lookups go to this list.
            _layers.AddRange(prototype._layers.Select(layer => new GeoLayer(layer.Internal.Clone(), this)));
        }
    }
}
