/*
 * Holds one timed indicator reading in a ball-stamp series. Depth and Ceq are derived and not
 * serialized, so after loading they must be recomputed with SetDepth and then SetCeq, since Ceq
 * uses Depth.
 */
using System.Xml.Serialization;

namespace Sybedor.Experiments.Mechanical.BallStamps.SeriesData
{
    public sealed class SeriesData
    {
        [XmlElement(ElementName = "Time")]
        public string Time { get; set; }

        [XmlElement(ElementName = "Indicator")]
        public double? Indicator { get; set; }

        [XmlIgnore]
        public double? Depth { get; private set; }

        [XmlIgnore]
        public double? Ceq { get; private set; }

        /// <summary>
        /// Depth is how far the indicator rose over the first reading; first 1.20 and this 1.45
        /// give 0.25. Negative readings, a reading below the first, or null inputs all give null.
        /// </summary>
        public void SetDepth(double? indicatorFirst)
        {
            if (this.Indicator < 0.0 || indicatorFirst < 0.0)
            {
                this.Depth = null;
                return;
            }

            if (this.Indicator < indicatorFirst)
            {
                this.Depth = null;
                return;
            }

            this.Depth = this.Indicator - indicatorFirst;
        }

        /// <summary>
        /// Ceq is 0.06·f / (d·Depth); for example f = 100, d = 5 and Depth = 0.25 give 6 / 1.25 =
        /// 4.8. A zero or null Depth gives null instead of dividing by zero, so the first reading,
        /// with Depth 0, has no Ceq.
        /// </summary>
        public void SetCeq(double f, double d)
        {
            if (d > 0.0 && this.Depth > 0.0)
            {
                this.Ceq = 0.06 * f / (d * this.Depth);
                return;
            }

            this.Ceq = null;
        }
    }
}
