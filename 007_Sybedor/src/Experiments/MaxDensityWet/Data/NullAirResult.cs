/*
 * Holds a moisture value in percent and computes dry density as ps / (1 + 0.01·W·ps); for example
 * W = 10 and ps = 2.7 give 2.7 / 1.27 ≈ 2.126.
 */
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace Sybedor.Experiments.MaxDensityWet.Data
{
    public sealed class NullAirResult
    {
        public double? W { get; set; }

        public double? DryDensityData { get; private set; }
        
        public void CalcDryDensity(double? ps)
        {
            // Negative inputs clear the result. A null W or ps passes this check, because the
            // lifted comparison is false, and then still yields null through the nullable
            // arithmetic below.
            if (this.W < 0.0 || ps < 0.0)
            {
                this.DryDensityData = null;
                return;
            }

            double? denominator = 1 + 0.01 * this.W * ps;

            this.DryDensityData = ps / denominator;
        }
    }
}
