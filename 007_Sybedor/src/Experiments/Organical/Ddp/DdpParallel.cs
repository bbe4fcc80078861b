/*
 * Computes a per-parallel result in one of two ways, chosen by the owning experiment on each read.
 * When IsRsn is set, it computes a percentage from the cup tare and the weights of wet and dried
 * soil. Otherwise it works only for peat: it picks a row from a fixed table by comparing the two
 * measured tube volumes against each row's line, then returns that row's value for the peat
 * subtype taken from the linked Ir experiment. The owning experiment is reached through a delegate
 * that is not serialized, so it must be assigned after construction or deserialization, or
 * CalcResult yields null.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

using Common.Utils;

namespace Sybedor.Experiments.Organical.Ddp
{
    /// <summary>
    /// Stores the cup tare record together with the measured weights and volumes, so one object
    /// carries everything both calculation paths read.
    /// </summary>
    public sealed class DdpParallel : LabDevices.IDeviceHolder<LabDevices.Cup.CupTare.CupData>,
                                      IParallel
    {
        /// <summary>
        /// Starts with an empty cup record, so DeviceData is non-null before deserialization fills
        /// it.
        /// </summary>
        public DdpParallel()
        {
            DeviceData = new LabDevices.Cup.CupTare.CupData();
        }

        [XmlElement(ElementName = "CupTareData")]
        public LabDevices.Cup.CupTare.CupData DeviceData { get; set; }

        /// <summary>
        /// Cup with wet soil, used only by the IsRsn path.
        /// </summary>
        [XmlElement(ElementName = "WeightWithSoil")]
        public double? WeightWithSoil { get; set; }

        /// <summary>
        /// Cup with dried soil, used only by the IsRsn path.
        /// </summary>
        [XmlElement(ElementName = "WeightWithDrySoil")]
        public double? WeightWithDrySoil { get; set; }

        /// <summary>
        /// Input x of each table line a·x + b in the table path.
        /// </summary>
        [XmlElement(ElementName = "VolumeInSmallTube")]
        public double? VolumeInSmallTube { get; set; }

        /// <summary>
        /// Measured value that each line's prediction is compared with to choose a table row.
        /// </summary>
        [XmlElement(ElementName = "VolumeInLargeTube")]
        public double? VolumeInLargeTube { get; set; }

        /// <summary>
        /// Excluded from XML, and the getter is private, so only CalcResult reads it. It is invoked
        /// on every read, so the result follows the experiment's current IsRsn flag and Ir link
        /// rather than a value captured earlier.
        /// </summary>
        [XmlIgnore]
        public Func<DdpExperiment> Experiment { private get; set; }

        /// <summary>
        /// Recomputed on each access and never cached. It yields null when the experiment delegate
        /// is unset or returns null, and otherwise dispatches on the IsRsn flag.
        /// </summary>
        public double? CalcResult
        {
            get
            {
                if (Experiment == null)
                    return null;

                var exp = Experiment();
                if (exp == null)
                    return null;

                // The weight-based path ignores both tube volumes, and the table path ignores the
                // soil weights.
                if (exp.IsRsn)
                    return GetResultByRsn();

                return GetResultByGost(exp);
            }
        }

        /// <summary>
        /// Each row gives ParamA and ParamB of a line, followed by five result values in the order
        /// of Data.Create's parameters, one for each peat subtype group. ParamA rises from row to
        /// row. FindIndexForLine's halving search treats the rows as ordered by the volume each
        /// line predicts for a given small-tube volume.
        /// </summary>
        private static readonly Data[] DataColl = {
                                                      Data.Create(0.0066,  0.0034, 8, 1, 3, 6, 6),
                                                      Data.Create(0.0166,  0.0035, 9, 2, 4, 7, 7),
                                                      Data.Create(0.0255,  0.0061, 10, 3, 5, 8, 8),
                                                      Data.Create(0.0366,  0.0055, 10, 4, 5, 9, 9),
                                                      Data.Create(0.0478,  0.0048, 11, 4, 6, 9, 9),
                                                      Data.Create(0.0534,  0.0079, 12, 5, 7, 10, 10),
                                                      Data.Create(0.0656,  0.0065, 13, 6, 8, 11, 11),
                                                      Data.Create(0.0768,  0.0058, 13, 6, 9, 12, 11),
                                                      Data.Create(0.0889,  0.0027, 14, 7, 9, 13, 12),
                                                      Data.Create(0.0989,  0.0028, 15, 8, 10, 14, 13),
                                                      Data.Create(0.1021,  0.0085, 16, 9, 11, 15, 13),
                                                      Data.Create(0.1066,  0.0134, 17, 9, 12, 16, 14),
                                                      Data.Create(0.1166,  0.0135, 17, 10, 13, 17, 15),
                                                      Data.Create(0.1255,  0.0144, 18, 11, 13, 18, 15),
                                                      Data.Create(0.131,   0.0203, 19, 11, 14, 19, 16),
                                                      Data.Create(0.1366,  0.0244, 20, 12, 15, 20, 17),
                                                      Data.Create(0.1444,  0.0260, 21, 13, 16, 21, 17),
                                                      Data.Create(0.1533,  0.0269, 21, 14, 17, 22, 18),
                                                      Data.Create(0.1644,  0.0262, 22, 15, 17, 23, 19),
                                                      Data.Create(0.1699,  0.0313, 23, 15, 18, 24, 19),
                                                      Data.Create(0.1744,  0.0370, 24, 16, 19, 25, 20),
                                                      Data.Create(0.1821,  0.0387, 25, 17, 20, 25, 21),
                                                      Data.Create(0.1878,  0.0419, 25, 18, 21, 26, 21),
                                                      Data.Create(0.1944,  0.0470, 26, 19, 21, 27, 22),
                                                      Data.Create(0.1978,  0.0535, 27, 19, 22, 28, 23),
                                                      Data.Create(0.2044,  0.0560, 28, 20, 23, 29, 23),
                                                      Data.Create(0.2100,  0.0600, 29, 21, 24, 30, 24),
                                                      Data.Create(0.2155,  0.0651, 29, 22, 25, 31, 25),
                                                      Data.Create(0.2211,  0.0682, 30, 23, 25, 31, 25),
                                                      Data.Create(0.2278,  0.0716, 31, 23, 26, 32, 26),
                                                      Data.Create(0.2344,  0.0749, 32, 24, 27, 33, 27),
                                                      Data.Create(0.2433,  0.0767, 32, 25, 28, 34, 27),
                                                      Data.Create(0.2534,  0.0767, 33, 26, 28, 34, 28),
                                                      Data.Create(0.2599,  0.0794, 34, 27, 29, 35, 28),
                                                      Data.Create(0.2733,  0.0762, 35, 27, 30, 36, 29),
                                                      Data.Create(0.2754,  0.0845, 35, 28, 31, 37, 30),
                                                      Data.Create(0.2865,  0.0829, 36, 29, 31, 37, 30),
                                                      Data.Create(0.2966,  0.0821, 37, 30, 32, 38, 31),
                                                      Data.Create(0.3033,  0.0854, 37, 30, 33, 39, 32),
                                                      Data.Create(0.3144,  0.0838, 38, 31, 33, 39, 32),
                                                      Data.Create(0.3233,  0.0856, 38, 32, 34, 40, 33),
                                                      Data.Create(0.3321,  0.0865, 39, 33, 35, 41, 34),
                                                      Data.Create(0.3421,  0.0857, 40, 33, 35, 41, 34),
                                                      Data.Create(0.3521,  0.0858, 40, 34, 36, 42, 35),
                                                      Data.Create(0.3676,  0.0813, 41, 35, 37, 42, 36),
                                                      Data.Create(0.3754,  0.0829, 41, 36, 38, 43, 36),
                                                      Data.Create(0.3833,  0.0845, 42, 36, 38, 44, 37),
                                                      Data.Create(0.3921,  0.0845, 43, 37, 39, 44, 38),
                                                      Data.Create(0.4044,  0.0830, 43, 38, 40, 45, 38),
                                                      Data.Create(0.4144,  0.0831, 44, 39, 40, 45, 39),
                                                      Data.Create(0.4233,  0.0849, 45, 39, 41, 46, 40),
                                                      Data.Create(0.4321,  0.0876, 45, 40, 42, 46, 40),
                                                      Data.Create(0.4433,  0.0869, 46, 41, 42, 47, 41),
                                                      Data.Create(0.4566,  0.0838, 46, 42, 43, 47, 42),
                                                      Data.Create(0.4688,  0.0824, 47, 42, 43, 48, 42),
                                                      Data.Create(0.4733,  0.0881, 48, 43, 44, 48, 43),
                                                      Data.Create(0.4833,  0.0882, 48, 44, 45, 49, 44),
                                                      Data.Create(0.4954,  0.0851, 49, 45, 45, 49, 44),
                                                      Data.Create(0.5076,  0.0828, 49, 45, 46, 49, 45),
                                                      Data.Create(0.5188,  0.0812, 50, 46, 46, 50, 46),
                                                      Data.Create(0.5276,  0.0821, 51, 47, 47, 50, 46),
                                                      Data.Create(0.5376,  0.0822, 51, 48, 48, 51, 47),
                                                      Data.Create(0.5465,  0.0830, 52, 48, 48, 51, 48),
                                                      Data.Create(0.5586,  0.0809, 52, 49, 49, 51, 48),
                                                      Data.Create(0.5698,  0.0802, 53, 50, 49, 52, 49),
                                                      Data.Create(0.5786,  0.0820, 54, 51, 50, 52, 50),
                                                      Data.Create(0.5898,  0.0804, 54, 51, 51, 53, 50),
                                                      Data.Create(0.5988,  0.0812, 55, 52, 51, 52, 51),
                                                      Data.Create(0.6088,  0.0813, 55, 53, 52, 53, 52),
                                                      Data.Create(0.6221,  0.0781, 56, 54, 53, 54, 52),
                                                      Data.Create(0.6276,  0.0823, 57, 54, 53, 54, 53),
                                                      Data.Create(0.6399,  0.0799, 57, 55, 54, 55, 54),
                                                      Data.Create(0.6520,  0.0768, 58, 56, 55, 55, 54),
                                                      Data.Create(0.6609,  0.0777, 58, 57, 56, 56, 55),
                                                      Data.Create(0.6720,  0.0770, 59, 57, 56, 56, 56),
                                                      Data.Create(0.6831,  0.0763, 60, 58, 57, 57, 56),
                                                      Data.Create(0.6965,  0.0731, 60, 59, 58, 57, 57),
                                                      Data.Create(0.7031,  0.0765, 61, 60, 58, 58, 58),
                                                      Data.Create(0.7154,  0.0741, 62, 60, 59, 58, 58),
                                                      Data.Create(0.7241,  0.0743, 62, 61, 60, 59, 59),
                                                      Data.Create(0.7343,  0.0760, 63, 62, 61, 60, 60),
                                                      Data.Create(0.7475,  0.0722, 63, 63, 61, 60, 60),
                                                      Data.Create(0.7620,  0.0673, 64, 63, 62, 61, 61),
                                                      Data.Create(0.7709,  0.0682, 65, 64, 63, 61, 61),
                                                      Data.Create(0.7853,  0.0635, 65, 65, 63, 62, 62),
                                                      Data.Create(0.7954,  0.0652, 66, 66, 64, 63, 63),
                                                      Data.Create(0.8086,  0.0623, 66, 66, 65, 63, 63),
                                                      Data.Create(0.8231,  0.0574, 67, 67, 66, 64, 64),
                                                      Data.Create(0.8365,  0.0524, 68, 68, 66, 65, 65),
                                                      Data.Create(0.8486,  0.0494, 69, 69, 67, 65, 65),
                                                      Data.Create(0.8608,  0.0489, 69, 69, 68, 66, 66),
                                                      Data.Create(0.8775,  0.0434, 70, 70, 68, 67, 67),
                                                      Data.Create(0.8864,  0.0469, 71, 71, 69, 67, 67),
                                                      Data.Create(0.8941,  0.0468, 72, 72, 70, 68, 68),
                                                      Data.Create(0.9098,  0.0412, 72, 72, 71, 69, 69),
                                                      Data.Create(0.9220,  0.0397, 73, 73, 71, 69, 69),
                                                      Data.Create(0.9320,  0.0398, 74, 74, 72, 70, 70),
                                                      Data.Create(0.9430,  0.0384, 75, 75, 73, 71, 71),
                                                      Data.Create(0.9598,  0.0329, 75, 75, 73, 71, 71),
                                                      Data.Create(0.9731,  0.0279, 76, 76, 74, 72, 72),
                                                  };

        /// <summary>
        /// Immutable table row: the setters are private, so values can only be set through Create.
        /// </summary>
        private struct Data
        {
            public double ParamA { get; private set; }

            public double ParamB { get; private set; }

            public double PineCottonSphagnumUpland { get; private set; }

            public double OtherTypeUpland { get; private set; }

            public double AllTypesTransitional { get; private set; }

            public double WoodLowland { get; private set; }

            public double OtherTypeLowland { get; private set; }

            /// <summary>
            /// Factory that lets the table be written as one call per row, with arguments in column
            /// order.
            /// </summary>
            public static Data Create(double paramA,
                                      double paramB,
                                      double pineCottonSphagnumUpland,
                                      double otherTypeUpland,
                                      double allTypesTransitional,
                                      double woodLowland,
                                      double otherTypeLowland)
            {
                return new Data {
                                    ParamA = paramA,
                                    ParamB = paramB,
                                    PineCottonSphagnumUpland = pineCottonSphagnumUpland,
                                    OtherTypeUpland = otherTypeUpland,
                                    AllTypesTransitional = allTypesTransitional,
                                    WoodLowland = woodLowland,
                                    OtherTypeLowland = otherTypeLowland
                                };
            }
        }

        /// <summary>
        /// Evaluates a row's line at the small-tube volume. For example, ParamA 0.21, ParamB 0.06
        /// and a small-tube volume of 10 give 0.21 × 10 + 0.06 = 2.16.
        /// </summary>
        private static double CalcVolumeInLargeTube(double volumeInSmallTube, double paramA, double paramB)
        {
            return paramA * volumeInSmallTube + paramB;
        }

        /// <summary>
        /// Binary search for the row whose predicted large-tube volume is closest to the measured
        /// one. Each step compares the middle row with the row after it and keeps the half holding
        /// the closer of the two. It returns the index where the range closes, and returns −1 for
        /// an empty table.
        /// </summary>
        private static int FindIndexForLine(double volumeInSmallTube, double volumeInLargeTube)
        {
            var beginIndex = 0;
            // On an array, LINQ Count() equals Length, so endIndex is the last valid row.
            var endIndex = DataColl.Count() - 1;

            if (endIndex == -1)
                return -1;

            do
            {
                // Written as begin + half the span rather than (begin + end) / 2, so the sum of
                // the two indices is never formed.
                var midIndex = beginIndex + (endIndex - beginIndex) / 2;

                var midData = DataColl[midIndex];
                var paramA1 = midData.ParamA;
                var paramB1 = midData.ParamB;
                var volume1 = CalcVolumeInLargeTube(volumeInSmallTube, paramA1, paramB1);

                // The loop runs only while beginIndex < endIndex, so midIndex is below endIndex
                // and midIndex + 1 is still a valid row when it is read below.
                var midNextIndex = midIndex + 1;
                if (midNextIndex > DataColl.Count())
                    return midIndex;

                var midNextData = DataColl[midNextIndex];
                var paramA2 = midNextData.ParamA;
                var paramB2 = midNextData.ParamB;
                var volume2 = CalcVolumeInLargeTube(volumeInSmallTube, paramA2, paramB2);

                // Both sides are rounded to three decimals before the difference is taken, so two
                // lines whose predictions agree to three places tie, and the tie resolves toward
                // the lower index.
                var diff1 = Math.Abs(Math.Round(volumeInLargeTube, 3) - Math.Round(volume1, 3));
                var diff2 = Math.Abs(Math.Round(volumeInLargeTube, 3) - Math.Round(volume2, 3));
                // If the middle row is at least as close as the next one, the best row is at
                // midIndex or before it, so the upper bound moves there. Otherwise the search
                // continues past midIndex. Example with a small-tube volume of 10 and a measured
                // 2.17: row (0.2100, 0.0600) predicts 2.16 and row (0.2155, 0.0651) predicts
                // 2.2201, giving differences 0.01 and 0.0501, so the search keeps the lower row.
                if (MathUtils.LessEqual(diff1, diff2))
                    endIndex = midIndex;
                else
                    beginIndex = midIndex + 1;
            } while (beginIndex < endIndex);

            // The loop exits when beginIndex meets endIndex, and that shared index is the chosen
            // row.
            return beginIndex;
        }

        /// <summary>
        /// Returns 100 × (1 − (dry − tare) / (wet − tare)), the share of mass lost on drying as a
        /// percentage. For example, tare 10, wet 30 and dry 25 give a = 15, b = 20 and eq = 0.25,
        /// so the result is 25. A dry weight above the wet one makes eq negative, which yields
        /// null.
        /// </summary>
        private double? GetResultByRsn()
        {
            if (WeightWithSoil == null || WeightWithDrySoil == null || DeviceData == null)
                return null;

            if (DeviceData.Weight == null || MathUtils.LessZero(DeviceData.Weight.Value))
                return null;

            if (MathUtils.LessZero(WeightWithSoil.Value))
                return null;

            if (MathUtils.LessZero(WeightWithDrySoil.Value))
                return null;

            // Requiring the wet weight to be above the tare keeps the divisor b positive.
            if (MathUtils.GreaterEqual(DeviceData.Weight.Value, WeightWithSoil.Value))
                return null;

            var a = WeightWithDrySoil - DeviceData.Weight;
            // The null checks above already rule out a null here; the ?? 0 only gives b a
            // non-nullable double type.
            var b = (WeightWithSoil - DeviceData.Weight) ?? 0;
            var eq = 1 - a / b;
            return eq < 0 ? null : 100 * eq;
        }

        /// <summary>
        /// Table path: it needs both tube volumes and a linked Ir experiment, and it applies only
        /// when that experiment's organic substance is peat.
        /// </summary>
        private double? GetResultByGost(DdpExperiment exp)
        {
            // The Ir experiment is fetched through the owning experiment on every call, so the
            // subtype in use is the one set at the time of reading.
            var irExp = exp.IrExperiment();

            if (VolumeInSmallTube == null
                || VolumeInLargeTube == null
                || irExp == null)
                return null;

            if (irExp.OrganicSubstance != Ir.IrOrganicSubstance.Peat)
                return null;

            var index = FindIndexForLine(VolumeInSmallTube.Value,
                                         VolumeInLargeTube.Value);

            // Bounds guard on the index from the search before the row is read.
            if (index >= DataColl.Count())
                return null;

            var line = DataColl[index];
            // The peat subtype selects which column of the chosen row is returned. Three upland
            // subtypes share the first result column, and any subtype not listed here yields null.
            switch (irExp.PeatSubtype)
            {
                case Ir.IrPeatSubtype.PineCottonUpland:
                case Ir.IrPeatSubtype.CottonUpland:
                case Ir.IrPeatSubtype.CottonSphagnumUpland:
                    return line.PineCottonSphagnumUpland;

                case Ir.IrPeatSubtype.OtherTypeUpland:
                    return line.OtherTypeUpland;

                case Ir.IrPeatSubtype.AllTypesTransitional:
                    return line.AllTypesTransitional;

                case Ir.IrPeatSubtype.WoodLowland:
                    return line.WoodLowland;

                case Ir.IrPeatSubtype.OtherTypeLowland:
                    return line.OtherTypeLowland;

                default:
                    return null;
            }
        }
    }
}
