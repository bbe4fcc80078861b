/*
 * Supplies the temperature correction for areometer readings from one fixed interpolation table,
 * shared through a lazily created single instance.
 */
using System;
using Common.Utils;

namespace Sybedor.LabDevices.Areometer
{
    sealed class AreometerTemperatureCorrection
    {
        /// <summary>
        /// Table of 41 temperatures from 10 to 30 in steps of 0.5, paired with corrections that
        /// rise from −1.2 to 2.3 and are 0.0 at 20.
        /// </summary>
        readonly LinearInterpolation _temperatureCorrection = new LinearInterpolation(
            new[] { 10.0, 10.5, 11.0, 11.5, 12.0, 12.5, 13.0, 13.5, 14.0, 14.5, 15.0, 15.5, 16.0, 16.5, 17.0, 17.5, 18.0, 18.5, 19.0, 19.5,
                20.0, 20.5, 21.0, 21.5, 22.0, 22.5, 23.0, 23.5, 24.0, 24.5, 25.0, 25.5, 26.0, 26.5, 27.0, 27.5, 28.0, 28.5, 29.0, 29.5, 30.0 },
            new[] { -1.2, -1.2, -1.2, -1.1, -1.1, -1.0, -1.0, -0.9, -0.9, -0.8, -0.8, -0.7, -0.6, -0.6, -0.5, -0.4, -0.3, -0.3, -0.2, -0.1,
                0.0, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1.0, 1.1, 1.3, 1.4, 1.5, 1.6, 1.8, 1.9, 2.1, 2.2, 2.3 }
            );

        /// <summary>
        /// Lazy with its default mode builds the instance and its table once, on the first Instance
        /// read, even across threads.
        /// </summary>
        static readonly Lazy<AreometerTemperatureCorrection> LazyInstance =
            new Lazy<AreometerTemperatureCorrection>(() => new AreometerTemperatureCorrection());

        AreometerTemperatureCorrection()
        {
        }
        public static AreometerTemperatureCorrection Instance
        {
            get { return LazyInstance.Value; }
        }

        /// <summary>
        /// Null or LessZero temperatures return null, which CorrectedIndication treats as no
        /// correction; any other value goes to the table's Calculate.
        /// </summary>
        public Double? GetCorrection(Double? t)
        {
            if (!t.HasValue || t.Value.LessZero())
                return null;
            return _temperatureCorrection.Calculate(t.Value);
        }
    }
}
