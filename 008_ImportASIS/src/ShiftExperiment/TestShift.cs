/*
 * ShiftData holds a shear test's points after removing those whose tangent press matches an
 * earlier point. The point with the greatest tangent press provides P, which is its normal press
 * rounded to three decimals, and TangentPress. Both are fixed in the constructor and stay null
 * when there are no points. The remaining properties are set afterwards by the readers. TestShift
 * is one measured point: elapsed time, deformation, normal press and tangent press.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common.Extensions;
using Common.Utils;

namespace ImportASIS.ShiftExperiment
{
    /// <summary>
    /// The points, P and TangentPress are fixed at construction and cannot be changed afterwards.
    /// </summary>
    public sealed class ShiftData
    {
        private readonly TestShift[] _tests;

        public ShiftData(IEnumerable<TestShift> tests)
        {
            if (tests == null)
            {
                throw new ArgumentNullException(nameof(tests));
            }

            // Distinct keeps the first point in input order and drops any later point that
            // TestShiftEqualityComparer matches with it.
            _tests = tests.Distinct(new TestShiftEqualityComparer()).ToArray();

            // The Any check keeps MaxBy from being called on an empty array.
            var maxTest = _tests.Any() ? _tests.MaxBy(item => item.TangentPress) : null;

            if (maxTest == null)
            {
                P = null;
                TangentPress = null;
                return;
            }

            // Math.Round rounds to three decimals with midpoints going to the even digit, so
            // 0.2996 becomes 0.3.
            P = Math.Round(maxTest.NormalPress, 3);
            TangentPress = maxTest.TangentPress;
        }

        /// <summary>
        /// The normal press at the peak tangent press, rounded to three decimals. It is null only
        /// when there are no points.
        /// </summary>
        public double? P { get; private set; }

        /// <summary>
        /// The greatest tangent press among the points. It is null only when there are no points.
        /// </summary>
        public double? TangentPress { get; private set; }

        /// <summary>Название задачи</summary>
        public string TaskName { get; set; }

        /// <summary>Диаметр образца, мм</summary>
        public double SampleDiameter { get; set; }

        public DateTime DateTimeStart { get; set; }

        /// <summary>
        /// Only the v32 reader sets this value.
        /// </summary>
        public DateTime DateTimeEnd { get; set; }

        public IEnumerable<TestShift> Tests => _tests;

        private sealed class TestShiftEqualityComparer : IEqualityComparer<TestShift>
        {
            public bool Equals(TestShift x, TestShift y)
            {
                if (x == null)
                {
                    throw new ArgumentNullException(nameof(x));
                }

                if (y == null)
                {
                    throw new ArgumentNullException(nameof(y));
                }

                // Two points count as the same when MathUtils.Equals matches their tangent presses
                // with a margin of 0.001.
                return MathUtils.Equals(x.TangentPress, y.TangentPress, 0.001);
            }

            /// <summary>
            /// A constant hash puts every point in one bucket, so Distinct compares all of them
            /// through Equals. This matters because a margin-based equality cannot be matched by
            /// value hashes.
            /// </summary>
            public int GetHashCode(TestShift obj) => 0;
        }
    }

    /// <summary>Испытание сдвига</summary>
    public sealed class TestShift
    {
        /// <summary>Дата и время начала испытания</summary>
        public DateTime DateTime { get; set; }

        /// <summary>Время с начала испытания</summary>
        public TimeSpan Time { get; set; }

        /// <summary>Деформация (меняется от 0 до 5 мм)</summary>
        public double Deformation { get; set; }

        /// <summary>Нормальное давление (меняется от 0.1 до 0.9 МПа)</summary>
        public double NormalPress { get; set; }

        /// <summary>Касательное давление</summary>
        public double TangentPress { get; set; }
    }
}
