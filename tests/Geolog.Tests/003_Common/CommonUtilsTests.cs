/*
 * xUnit tests for shared numeric and lookup helpers: linear interpolation over a table and over
 * loose points, a least-squares line, safety statistics with Student coefficients, natural string
 * ordering, enum description lookup, shift parameter selection and parameter aliases. Each test
 * builds its inputs inline and checks results against numbers worked out by hand, so no state
 * passes between tests.
 */
using System;
using System.Linq;
using Common.Comparers;
using Common.Data;
using Common.EnumExtensions;
using Common.Utils;
using Xunit;

namespace Geolog.Tests.Common
{
    public class InterpolationTests
    {
        [Fact]
        public void TableInterpolationHitsPointsBetweenAndClampsOutside()
        {
            // Abscissas 1, 2, 4 carry ordinates 10, 20, 0; x = 1.5 is halfway from 1 to 2, so 10 +
            // 0.5 · (20 − 10) = 15.
            var interpolation = new LinearInterpolation(new[] {1d, 2d, 4d}, new[] {10d, 20d, 0d});

            Assert.Equal(15d, interpolation.Calculate(1.5), 9);
            Assert.Equal(20d, interpolation.Calculate(2d), 9);
            // x = 3 is halfway from 2 to 4, and both the stored ordinates (20 to 0) and the passed
            // ones (0 to 20) give 10 there.
            Assert.Equal(10d, interpolation.Calculate(3d, new[] {0d, 0d, 20d}), 9);
            // Points outside the table take the end ordinates: −5 gives the first (10) and 9 gives
            // the last (0).
            Assert.Equal(10d, interpolation.Calculate(-5d));
            Assert.Equal(0d, interpolation.Calculate(9d));
        }

        [Fact]
        public void TableInterpolationRejectsBadArrays()
        {
            // A single abscissa and an ordinate array shorter than the abscissas both fail in the
            // constructor.
            Assert.Throws<ArgumentException>(() => new LinearInterpolation(new[] {1d}));
            Assert.Throws<ArgumentException>(() => new LinearInterpolation(new[] {1d, 2d}, new[] {1d}));
            // A table built without ordinates fails only when Calculate is called without them.
            Assert.Throws<InvalidOperationException>(() => new LinearInterpolation(new[] {1d, 2d}).Calculate(1.5));
        }

        [Fact]
        public void TableInterpolationRefusesAbscissasThatStepDown()
        {
            Assert.Throws<ArgumentException>(() => new LinearInterpolation(new[] {1d, 4d, 2d}, new[] {10d, 40d, 20d}));
            // Equal neighbours, as the frozen-soil tables give at a tabulated density, still stand.
            Assert.Equal(20d, new LinearInterpolation(new[] {1d, 2d, 2d}, new[] {10d, 20d, 20d}).Calculate(2d), 9);
        }

        [Fact]
        public void PointInterpolationTakesNearestNeighboursOfUnorderedPoints()
        {
            // The points are out of order and include a null, which the lookups below are expected
            // to pass over.
            var points = new IPoint2D[]
            {
                new Point2D {X = 2, Y = 10}, null, new Point2D {X = 0, Y = 0}, new Point2D {X = 4, Y = 40},
            };

            // x = 3 lies between (2, 10) and (4, 40): 10 + 0.5 · 30 = 25.
            Assert.Equal(25d, LinearInterpolation.Calculate(points, 3).Value, 9);
            Assert.Equal(10d, LinearInterpolation.Calculate(points, 2).Value, 9);
            // Past the largest X the last point's Y (40) is returned by default; passing false
            // gives null instead, as does an empty array.
            Assert.Equal(40d, LinearInterpolation.Calculate(points, 7).Value, 9);
            Assert.Null(LinearInterpolation.Calculate(points, 7, false));
            Assert.Null(LinearInterpolation.Calculate(new IPoint2D[0], 1));
            Assert.Null(LinearInterpolation.Calculate(1, 2, 3, 2, 5));
        }

        [Fact]
        public void RegressionFitsLeastSquaresLine()
        {
            // With n = 3, Σx = 3, Σy = 9.5, Σxy = 14 and Σx² = 5, the slope is (3 · 14 − 3 · 9.5)
            // / (3 · 5 − 9) = 2.25 and the intercept is (9.5 − 2.25 · 3) / 3 ≈ 0.91667.
            Trend trend = LinearRegression.SquareRegression(new IPoint2D[]
            {
                new Point2D {X = 0, Y = 1}, new Point2D {X = 1, Y = 3}, new Point2D {X = 2, Y = 5.5},
            });

            Assert.Equal(2.25, trend.Slope, 9);
            Assert.Equal(0.916666666, trend.Intercept, 6);
            Assert.Equal(2.25 * 4 + trend.Intercept, trend.Predict(4), 9);
            // One point, or two points sharing X = 1, leave the line undefined, and the result is
            // null.
            Assert.Null(LinearRegression.SquareRegression(new IPoint2D[] {new Point2D {X = 1, Y = 1}}));
            Assert.Null(LinearRegression.SquareRegression(new IPoint2D[] {new Point2D {X = 1, Y = 1}, new Point2D {X = 1, Y = 2}}));
        }
    }

    public class SafetyStatisticsTests
    {
        [Fact]
        public void TAlphaIsInterpolatedAndClamped()
        {
            // A count of 2 yields null, so a coefficient needs at least three samples; 22 and 100
            // check values between and past tabulated counts.
            Assert.Null(SafetyStatistics.GetTAlpha(2, SafetyStatistics.Alpha.A095));
            Assert.Equal(2.35, SafetyStatistics.GetTAlpha(3, SafetyStatistics.Alpha.A095).Value, 9);
            Assert.Equal(1.716, SafetyStatistics.GetTAlpha(22, SafetyStatistics.Alpha.A095).Value, 9);
            Assert.Equal(1.67, SafetyStatistics.GetTAlpha(100, SafetyStatistics.Alpha.A095).Value, 9);
        }

        [Fact]
        public void CalculatedValueDividesMeanBySafetyRatio()
        {
            var statistics = new SafetyStatistics();
            // Five samples, mean 20, variation coefficient 0.1: δ = 2.13 · 0.1 / √5 ≈ 0.0953, so
            // the ratio is ≈ 1.105 and the value 20 · 0.9047 ≈ 18.09.
            statistics.Initialize(5, 20, 0.1);

            double delta = 2.13 * 0.1 / Math.Sqrt(5);
            Assert.Equal(1 / (1 - delta), statistics.SafetyRatio(SafetyStatistics.Alpha.A095).Value, 9);
            Assert.Equal(20 * (1 - delta), statistics.CalculatedValue(SafetyStatistics.Alpha.A095).Value, 9);

            // The extra true flips the sign of δ, giving 20 · 1.0953 ≈ 21.91.
            statistics.Initialize(5, 20, 0.1, true);
            Assert.Equal(20 * (1 + delta), statistics.CalculatedValue(SafetyStatistics.Alpha.A095).Value, 9);

            // Three samples give no calculated value, even though GetTAlpha has a coefficient for
            // a count of 3.
            statistics.Initialize(3, 20, 0.1);
            Assert.Null(statistics.CalculatedValue(SafetyStatistics.Alpha.A095));
        }
    }

    public class OrderingAndEnumTests
    {
        [Fact]
        public void NaturalOrderComparesDigitRunsByValue()
        {
            var names = new[] {"a10", null, "a2", "B1", "a2b", "a1"};

            // Null sorts first, "B1" precedes "a1" as uppercase letters do in ordinal order, "a2"
            // precedes "a2b", and "a10" comes last because 10 > 2 by value.
            Assert.Equal(new[] {null, "B1", "a1", "a2", "a2b", "a10"}, names.OrderBy(n => n, new NaturalStringComparer()).ToArray());
        }

        [Fact]
        public void NaturalOrderIgnoresLengthOfEqualLetterRuns()
        {
            // The digit runs 9 and 10 decide the order, whatever follows the shorter run.
            Assert.True(NaturalStringComparer.CompareStrings("H9-1", "H10") < 0);
        }

        [Fact]
        public void EnumDescriptionsLookUpBothWays()
        {
            Assert.Equal("Грунт-бетон", FreezingSchemes.Sc.GetDescription());
            // A member without a description reports its own name.
            Assert.Equal("AllTypes", ShiftType.AllTypes.GetDescription());
            Assert.Equal(ShiftSchemes.Kv, EnumUtils.EnumFromDescription<ShiftSchemes>("Консолидированный срез водонасыщенный"));
            // Text matching no description yields the enum's default value.
            Assert.Equal(default(ShiftSchemes), EnumUtils.EnumFromDescription<ShiftSchemes>("нет такого"));
            Assert.Empty(ShiftType.NormalSurface.GetParamsInt());
            Assert.False(ShiftType.NormalSurface.GetBool());
        }

        [Fact]
        public void ShiftParamsFollowSchemesAndSurfaces()
        {
            // Parameters come grouped by scheme, and within each scheme the normal surface (suffix
            // 1) precedes the prepared and wetted one (suffix 3).
            Assert.Equal(new[] {SoilProbeParams.ShiftCKv1, SoilProbeParams.ShiftCKv3, SoilProbeParams.ShiftCNp1, SoilProbeParams.ShiftCNp3},
                         SoilProbeUtils.GetShiftCParams(ShiftSchemes.Kv | ShiftSchemes.Np, ShiftType.NormalSurface | ShiftType.PreparedAndWettedSurface));
            Assert.Equal(18, SoilProbeUtils.GetShiftFiParams(ShiftSchemes.AllSchemes, ShiftType.AllTypes).Count());
            Assert.True(SoilProbeUtils.IsShiftParam(SoilProbeParams.ShiftFiNzv2));
            // ShiftT belongs to the shift group but is not itself a shift parameter.
            Assert.True(SoilProbeUtils.IsShiftGroupParam(SoilProbeParams.ShiftT));
            Assert.False(SoilProbeUtils.IsShiftParam(SoilProbeParams.ShiftT));
            Assert.False(SoilProbeUtils.IsShiftParam(SoilProbeParams.GaMore200));
            Assert.True(SoilProbeUtils.IsGaFractionsParam(SoilProbeParams.Ga1To2));
        }

        [Fact]
        public void ChangesAreReportedUnderTheNamesTheirReadersTest()
        {
            // The chemistry calculations report Cl, So4, InfCl, Sup6, InfMg, InfHco3, Nh4 and
            // Oxidability; the aggressiveness checks test CL, SO42, Cl, HardnessTrilB,
            // HardnessHclConcentration, AlkalinityHclForOrange, Nh4Conc and
            // SolubleHumusOxidabilKMnO4Conc. The ρs test reports Ps; the relations manager handles Ps_WH.
            Assert.Equal(SoilProbeParams.Cl, SoilProbeParams.CL);
            // Assert.Equal on two enum members passes only when they share one numeric value, so
            // each pair here is one member under two names.
            Assert.Equal(SoilProbeParams.So4, SoilProbeParams.SO42);
            Assert.Equal(SoilProbeParams.Ps, SoilProbeParams.Ps_WH);
            Assert.Equal(WaterProbeParams.InfCl, WaterProbeParams.Cl);
            Assert.Equal(WaterProbeParams.Sup6, WaterProbeParams.HardnessTrilB);
            Assert.Equal(WaterProbeParams.InfMg, WaterProbeParams.HardnessHclConcentration);
            Assert.Equal(WaterProbeParams.InfHco3, WaterProbeParams.AlkalinityHclForOrange);
            Assert.Equal(WaterProbeParams.Nh4, WaterProbeParams.Nh4Conc);
            Assert.Equal(WaterProbeParams.Oxidability, WaterProbeParams.SolubleHumusOxidabilKMnO4Conc);
        }
    }
}
