/*
 * Keeps the water layers of a hole in a list. New layers are placed below the last one, and
 * ChangeLayerPosition moves a layer by its Top after that top has changed. The owning Hole
 * supplies the default UupvDate for new layers, so ParentHole must be set before AddNewLayer is
 * called. Static helpers decide whether a depth falls in the band from a layer's top to the next
 * layer's top, using MathUtils comparisons. XML reading and writing pass each layer through
 * WaterLayer.Serializer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Common.Serialization;
using Common.Utils;
using Tuple = System.Tuple;

namespace Sybedor.Holes.Layers
{
    /// <summary>
    /// Коллекция со списком водоносных слоев.
    /// </summary>
    public sealed class WaterLayerCollection : IXmlSerializable, IEnumerable<WaterLayer>
    {
        private readonly List<WaterLayer> _list = new List<WaterLayer>();

        /// <summary>
        /// AddNewLayer reads this property's Date, so it must be set before that call.
        /// </summary>
        public Hole ParentHole { private get; set; }

        public IEnumerable<WaterLayer> LayersByWaterHorizon(Guid waterHorizonGuid)
        {
            return _list.Where(layer => layer.WaterHorizonGuid == waterHorizonGuid);
        }

        public void Clear()
        {
            _list.Clear();
        }

        /// <summary>
        /// Uses the Bottom of the last layer in list order, not the largest bottom overall; a
        /// bottom of zero or less counts as 0.
        /// </summary>
        private double MaxDepth =>
            _list.Count != 0 && _list.Last().Bottom > 0 ? _list.Last().Bottom : 0.0;

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            _list.Clear();

            // An empty element is consumed with a single Read and leaves the list empty.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            reader.Read();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                // A result that is not a WaterLayer is not added, and the loop goes on to the next
                // element.
                if (WaterLayer.Serializer.Deserialize(reader) is WaterLayer waterLayer)
                {
                    _list.Add(waterLayer);
                }
            }

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            if (_list.Count == 0)
            {
                return;
            }

            foreach (var layer in _list)
            {
                // The serializer writes a wrapper element for each layer, and WaterLayer.WriteXml
                // writes the data element inside it.
                WaterLayer.Serializer.Serialize(writer, layer);
            }
        }

        public IEnumerator<WaterLayer> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        public void Remove(WaterLayer layer)
        {
            _list.Remove(layer);
        }

        public bool IsEmpty => _list.Count == 0;

        public WaterLayer AddNewLayer()
        {
            // Example: a last bottom of 4.5 gives an UppvDepth of 4.51, while an empty list or a
            // zero bottom gives 0.01. UupvDate is one day after the hole's Date, or null when that
            // date is null.
            var layer = new WaterLayer {
                UupvDate = ParentHole.Date?.Add(TimeSpan.FromDays(1)),
                UppvDepth = MathUtils.IsZero(MaxDepth) ? WaterLayer.DepthMinStep : MaxDepth + WaterLayer.DepthMinStep
            };

            _list.Add(layer);
            return layer;
        }

        public void AddLayer(WaterLayer layer)
        {
            if (layer == null)
            {
                return;
            }

            _list.Add(layer);
        }

        /// <summary>
        /// Изменение положения слоя в коллекции
        /// </summary>
        /// <param name="layer">Слой, положение которого меняется</param>
        /// <param name="oldTopDepth">Старая верхняя отметка слоя</param>
        /// <returns>Если слой переместился, то (i, j), где i - старая позиция, а j - новая, иначе null</returns>
        public Tuple<int, int> ChangeLayerPosition(WaterLayer layer, double? oldTopDepth)
        {
            // A single layer has nowhere to move. A null result always means the list was not
            // changed.
            if (_list.Count == 1)
            {
                return null;
            }

            var newTopDepth = layer.Top;
            // Missing tops are compared as 0, so a change from null to 0 counts as no change.
            if (MathUtils.Equals(oldTopDepth.GetValueOrDefault(), newTopDepth.GetValueOrDefault()))
            {
                return null;
            }
            
            var index = _list.IndexOf(layer);
            if (index == -1)
            {
                return null;
            }

            // up means the top became shallower, so the layer may need to move toward index 0.
            var up = newTopDepth.GetValueOrDefault() < oldTopDepth.GetValueOrDefault();
            
            if (up && index == 0 || !up && _list.Count - 1 == index)
            {
                return null;
            }

            // If the neighbour in the direction of travel is still on its proper side, the order
            // holds and nothing moves. Example for an upward move: the layer above has top 1.0 and
            // the new top is 1.5, so nothing moves.
            if (up && _list[index - 1].Top < newTopDepth || !up && _list[index + 1].Top > newTopDepth)
            {
                return null;
            }
            
            // Moving up, the search runs from the start and the layer is inserted before the first
            // deeper top. Moving down, the search starts after the layer and the index is stepped
            // back by one, because removing the layer shifts later items left. Example: with tops
            // 1, 2, 3, 4, the layer at index 0 changes its top to 3.5; the search finds index 3,
            // stepping back gives 2, and the result is 2, 3, 3.5, 4.
            var targetPosition = _list.FindIndex(
                up ? 0 : index + 1, 
                item => item.Top > newTopDepth);
            
            if (targetPosition == -1)
            {
                if (!up)
                {
                    // No deeper top follows the layer, so it goes to the end.
                    targetPosition = _list.Count - 1;
                }
                else
                {
                    return null;
                }
            }
            else if (!up)
            {
                targetPosition--;
            }

            _list.RemoveAt(index);
            _list.Insert(targetPosition, layer);
            return Tuple.Create(index, targetPosition);
        }

        /// <summary>
        /// Получить верхнюю отметку следующего после введнного слоя
        /// </summary>
        public double? GetNextLayerTopDepth(WaterLayer layer)
        {
            // Takes the first layer in list order whose top is deeper than this layer's, so the
            // result is the next top only while the list is ordered by Top. A null top never
            // compares greater, and null is returned when no layer is deeper.
            return _list.FirstOrDefault(item => item.Top > layer.Top)?.Top;
        }

        /// <summary>
        /// Входит ли глубина в диапазон глубин этого слоя
        /// </summary>
        public static bool IsDepthExactInLayer(double depth, double? layerTop, double? nextLayerTop)
        {
            // A depth belongs to a layer from its top, inclusive, up to the next top, exclusive;
            // the last layer has no upper limit, and a null layerTop counts as 0. Example: with
            // tops 2 and 5, depth 2 is inside and depth 5 is not.
            return IsDepthInLayer(depth, layerTop) &&
                   (nextLayerTop == null || !MathUtils.GreaterEqual(depth, nextLayerTop.Value));
        }

        public static bool IsDepthInLayer(double depth, double? layerTop)
        {
            return MathUtils.GreaterEqual(depth, layerTop.GetValueOrDefault());
        }

        public void DeepInsideCopy(WaterLayerCollection fromColl)
        {
            _list.Clear();
            // Uses WaterLayer.Clone, so the copies keep the originals' Guid values; ParentHole is
            // not copied.
            _list.AddRange(fromColl.Select(layer => layer.Clone()));
        }
    }
}
