/*
 * Holds a borehole layer depth as an unsigned count of 0.01 steps, so that equality, ordering and
 * XML serialization all work on an exact integer instead of a double. The double constructor
 * converts through the private setter, which rejects negatives and rounds to the nearest step, and
 * the getter scales the count back to two decimals. Equality and ordering operators all reduce to
 * comparing IntDepth.
 */
namespace Sybedor.Holes.Layers
{
    using System;
    using Sybedor.Exceptions;
    using Sybedor.Properties;


    public sealed class LayerDepth : IEquatable<LayerDepth>, IComparable, IComparable<LayerDepth>
    {
        /// <summary>
        /// Decimal places kept when the step count is turned back into metres; it matches
        /// DepthMinStep of 0.01.
        /// </summary>
        private const int DepthPrecision = 2;

        /// <summary>
        /// Минимальный шаг глубины слоя.
        /// </summary>
        public const double DepthMinStep = 0.01;


        public LayerDepth()
        {

        }

        /// <summary>
        /// Goes through the DoubleDepth setter, so a negative depth throws SybedorException here.
        /// </summary>
        public LayerDepth(double depth)
        {
            DoubleDepth = depth;
        }

        /// <summary>
        /// Takes a raw step count, so 150 means a depth of 1.50.
        /// </summary>
        public LayerDepth(uint depth)
        {
            IntDepth = depth;
        }





        #region [Properties]
        /// <summary>
        /// Глубина слоя скважины.,
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double DoubleDepth
        {
            get { return Math.Round(IntDepth * DepthMinStep, DepthPrecision); }
            private set
            {
                if (value < 0)
                {
                    throw new SybedorException(Resources.LayerDepth_TryingToCreateLayerWithNegativeDepth);
                }
                // Midpoints round away from zero: 0.125 becomes 12.5 and then 13 steps, read back
                // as 0.13. Values beyond the uint range make Convert.ToUInt32 throw
                // OverflowException.
                var intValue = Convert.ToUInt32(Math.Round(value*100.0, 0, MidpointRounding.AwayFromZero));
                unchecked
                {
                    IntDepth = intValue;
                }
            }
        }


        /// <summary>
        /// Only this integer is written to XML, because DoubleDepth is ignored, so a round trip
        /// keeps the exact step count.
        /// </summary>
        [System.Xml.Serialization.XmlElement("IntDepth")]
        public uint IntDepth { get; set; }
        #endregion





        #region [Реализация логических операторов: == и !=; A перегрузки только для == и !=
        public bool Equals(LayerDepth other)
        {
            // Two depths are equal exactly when their step counts match, so 1.004 and 1.0 both
            // become 100 steps and compare equal.
            return !ReferenceEquals(other, null) && IntDepth == other.IntDepth;
        }

        public override bool Equals(object obj)
        {
            return (obj is LayerDepth) && Equals((LayerDepth)obj);    // Нельзя использовать просто "as LayerDepth", т.к. LayerDepth - объект и obj может быть null.
        }

        public override int GetHashCode()
        {
            return 7727;
        }

        public static bool operator ==(LayerDepth first, LayerDepth second)     // Гарантируем, что first  - не null в first.Equals.
        {
            if (ReferenceEquals(first, null))
            {
                return ReferenceEquals(second, null);
            }
            return first.Equals(second);
        }

        public static bool operator !=(LayerDepth first, LayerDepth second)    // Гарантируем, что first  - не null в first.Equals.
        {
            if (ReferenceEquals(first, null))
            {
                return !ReferenceEquals(second, null);
            }
            return !first.Equals(second);
        }
        #endregion

        #region Реализация операторов сранения: <; >; >=; <=
        int IComparable.CompareTo(object other)
        {
            LayerDepth layerDepth = other as LayerDepth;
            if (layerDepth == null)
            {
                // Thrown both for null and for any object that is not a LayerDepth.
                throw new TypeMismatchException(typeof (LayerDepth));
            }
            return CompareTo(layerDepth);
        }

        public int CompareTo(LayerDepth other)
        {
            return !Equals(other) ? IntDepth.CompareTo(other.IntDepth) : 0;
        }

        public static bool operator <(LayerDepth first, LayerDepth second)
        {
            return first.CompareTo(second) < 0;
        }

        public static bool operator >(LayerDepth first, LayerDepth second)
        {
            return first.CompareTo(second) > 0;
        }

        public static bool operator >=(LayerDepth first, LayerDepth second)
        {
            // Combines the strict comparison with == to build the inclusive operator; <= below
            // does the same.
            return first > second || first == second;
        }
        
        public static bool operator <=(LayerDepth first, LayerDepth second)
        {
            return first < second || first == second;
        }
        #endregion 
    }
}
