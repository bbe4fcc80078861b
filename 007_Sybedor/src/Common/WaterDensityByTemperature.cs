/*
 * Gives water density for a temperature, and temperature for a density, by linear interpolation
 * over a fixed table of whole degrees from -10 to 35. One instance, built on first use of
 * Instance, owns both interpolators, which are only read afterwards.
 */
namespace Sybedor.Common
{
    using System;
    using System.Linq;
    using global::Common.Utils;

    /// <summary> Класс отвечает за интерполяцию плотности воды и температуры </summary>
    public sealed class WaterDensityByTemperature
    {
        #region fields

        /// <summary>
        /// Lazy&lt;T&gt; in its default mode runs the constructor once, even when several threads
        /// ask for Instance at the same time.
        /// </summary>
        private static readonly Lazy<WaterDensityByTemperature> LazyInstance = new Lazy<WaterDensityByTemperature>(() =>
        {
            return new WaterDensityByTemperature();
        });

        private readonly LinearInterpolation _waterDensityByTemperature;
        private readonly LinearInterpolation _waterTemperatureByDensity;

        #endregion

        #region constructor

        private WaterDensityByTemperature()
        {
            double[] t = new double[]
            {
                -10, -9, -8, -7, -6, -5, -4, -3, -2, -1,
                0, 1, 2, 3, 4, 5, 6, 7, 8, 9,
                10, 11, 12, 13, 14, 15, 16, 17, 18, 19,
                20, 21, 22, 23, 24, 25, 26, 27, 28, 29,
                30, 31, 32, 33, 34, 35
            };

            double[] pw = new double[]
            {
                0.99815, 0.99843, 0.99869, 0.99892, 0.99912, 0.99930, 0.99945, 0.99958, 0.99970, 0.99979,
                0.99987, 0.99993, 0.99997, 0.99999, 1.0, 0.99999, 0.99997, 0.99993, 0.99988, 0.99981,
                0.99973, 0.99963, 0.99952, 0.99940, 0.99927, 0.99913, 0.99897, 0.99880, 0.99862, 0.99843,
                0.99823, 0.99802, 0.99780, 0.99757, 0.99732, 0.99707, 0.99681, 0.99654, 0.99626, 0.99597,
                0.99567, 0.99537, 0.99505, 0.99472, 0.99440, 0.99406
            };

            _waterDensityByTemperature = new LinearInterpolation(t, pw);

            // The density column peaks at 1.0 at 4 degrees and falls on both sides, with 0.99999
            // at both 3 and 5. Only the rows from 4 upward feed the inverse table, so each density
            // maps to a single temperature.
            int zeroIndex = Array.FindIndex(t, x => MathUtils.Equals(x, 4.0, 1e-07));

            // Both columns are reversed so the densities run upward from 0.99406 to 1.0. The
            // inverse table therefore covers only temperatures 4 to 35; for example, 0.99973 maps
            // to 10.
            _waterTemperatureByDensity = new LinearInterpolation(pw.Skip(zeroIndex).Reverse().ToArray(), t.Skip(zeroIndex).Reverse().ToArray());
        }

        #endregion

        #region properties

        public static WaterDensityByTemperature Instance => LazyInstance.Value;

        #endregion

        #region public methods

        public double GetWaterDensity(double t) => _waterDensityByTemperature.Calculate(t);

        public double GetTemperature(double waterDensity) => _waterTemperatureByDensity.Calculate(waterDensity);

        #endregion
    }
}
