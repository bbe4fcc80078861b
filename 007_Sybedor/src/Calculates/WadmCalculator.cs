/*
 * Lazily created singleton that computes Wadm as a factor times wOpt. The factor comes from
 * calling Calculate on one of four tables chosen by the B12 soil type, each defined over the same
 * mb points. It returns null when the type is None, when mb or wOpt is missing, or when the type
 * matches no table.
 */
using System;
using Common.Utils;
using Sybedor.Experiments.GranAnalysis.Wadm;

namespace Sybedor.Calculates
{
    internal sealed class WadmCalculator
    {
        /// <summary>
        /// Shared mb grid; each table's factors pair with these four points by index.
        /// </summary>
        private static readonly double[] MbB12 = {0.90, 0.95, 0.98, 1.00};
        private readonly LinearInterpolation _sand = new LinearInterpolation(MbB12, new[] { 1.60, 1.60, 1.35, 1.30 });
        private readonly LinearInterpolation _sandyLoam = new LinearInterpolation(MbB12, new[] { 1.60, 1.35, 1.25, 1.20 });
        private readonly LinearInterpolation _sandyLoam005To2OrLoam = new LinearInterpolation(MbB12, new[] { 1.50, 1.30, 1.15, 1.10 });
        private readonly LinearInterpolation _loamIpOrClay = new LinearInterpolation(MbB12, new[] { 1.30, 1.20, 1.05, 1.00 });
        /// <summary>
        /// Lazy's default mode builds the instance once, even if first used from several threads at
        /// the same time.
        /// </summary>
        private static readonly Lazy<WadmCalculator> LazyInstance = new Lazy<WadmCalculator>(() => new WadmCalculator());

        private WadmCalculator() { }

        public static WadmCalculator Instance => LazyInstance.Value;

        public double? Wadm(WadmExperiment.B12SoilType type, double? mb, double? wOpt)
        {
            // Without mb there is no lookup position, so nothing is computed.
            if (type == WadmExperiment.B12SoilType.None || !mb.HasValue)
                return null;

            switch (type)
            {
                case WadmExperiment.B12SoilType.Sand:
                    // The table lists 1.35 for sand at mb 0.98, so wOpt 12 would give 16.2 there;
                    // a null wOpt makes the lifted product null.
                    return _sand.Calculate(mb.Value) * wOpt;
                case WadmExperiment.B12SoilType.SandyLoam:
                    return _sandyLoam.Calculate(mb.Value) * wOpt;
                case WadmExperiment.B12SoilType.SandyLoam005To2OrLoam:
                    return _sandyLoam005To2OrLoam.Calculate(mb.Value) * wOpt;
                case WadmExperiment.B12SoilType.LoamIpOrClay:
                    return _loamIpOrClay.Calculate(mb.Value) * wOpt;
                default:
                    return null;
            }
        }
    }
}
