/*
 * Describes dynamic sounding equipment: hammer weight, drop height, the S and A parameters, a
 * device type and depth-indexed K1 and K2 coefficient tables, all kept in a serializable data
 * object. Three standard presets are offered, and for standard types the tables are filled lazily
 * from built-in per-band constants when missing or empty. GetK1 and GetK2 look a coefficient up by
 * depth, taking the first row whose Depth is at or beyond the requested depth and clamping to the
 * last row; GetK2 then chooses the sand or loamy column from a soil classification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CommonModel;
using Common.Extensions;
using Common.Utils;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Common;
using Sybedor.Exceptions;
using Types = Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.FieldDevices.DynZndDevice
{
    /// <summary>
    /// One K1 row; a lookup uses it for depths above the previous row's Depth up to and including
    /// its own.
    /// </summary>
    [XmlType(Namespace = "", TypeName = "DynZndDeviceK1Item")]
    public sealed class DynZndDeviceK1Item : IDepth
    {
        [XmlElement(ElementName = nameof(Depth))]
        public double Depth { get; set; }

        [XmlElement(ElementName = nameof(Value))]
        public double Value { get; set; }
    }

    /// <summary>
    /// One K2 row with separate sand and loamy coefficients, covering depths the same way as a K1
    /// row.
    /// </summary>
    [XmlType(Namespace = "", TypeName = "DynZndDeviceK2Item")]
    public sealed class DynZndDeviceK2Item : IDepth
    {
        [XmlElement(ElementName = nameof(Depth))]
        public double Depth { get; set; }

        [XmlElement(ElementName = nameof(SandValue))]
        public double SandValue { get; set; }

        [XmlElement(ElementName = nameof(LoamyValue))]
        public double LoamyValue { get; set; }
    }

    public sealed class DynZndDeviceTare: GeoSyncObject<DynZndDeviceTare.DynZndDeviceData>, INamedObject
    {
        /// <summary>
        /// Values serialize as the digits 0 to 3; NoStdDevice has no built-in tables, and asking
        /// for its K1 constants throws.
        /// </summary>
        public enum DeviceType : byte
        {
            [XmlEnum("0")]
            NoStdDevice = 0,
            [XmlEnum("1")]
            StdLiteDevice = 1,
            [XmlEnum("2")]
            StdMediumDevice = 2,
            [XmlEnum("3")]
            StdHeavyDevice = 3
        }

        /// <summary>
        /// Persisted state; the device properties below read and write these fields with no
        /// validation.
        /// </summary>
        [XmlType("DynZndDeviceData")]
        public sealed class DynZndDeviceData
        {
            [XmlElement(ElementName = nameof(Name))]
            public string Name { get; set; }

            [XmlElement(ElementName = nameof(HummerWeight))]
            public double HummerWeight { get; set; }

            [XmlElement(ElementName = nameof(DropHeight))]
            public double DropHeight { get; set; }

            [XmlElement(ElementName = nameof(S))]
            public double S { get; set; }

            [XmlElement(ElementName = nameof(A))]
            public double A { get; set; }

            [XmlElement(ElementName = nameof(DevType))]
            public DeviceType DevType { get; set; }

            /// <summary>
            /// Stored with no wrapper element, as one repeated K1Collection element per row; it may
            /// be null after loading if absent.
            /// </summary>
            [XmlElement(ElementName="K1Collection")]
            public List<DynZndDeviceK1Item> K1Collection { get; set; }

            [XmlElement(ElementName="K2Collection")]
            public List<DynZndDeviceK2Item> K2Collection { get; set; }
        }

        /// <summary>
        /// Shared by all three presets; with it GetCalcA reproduces each preset's A, e.g. light 30
        /// × 400 / S = 280 and heavy 120 × 1000 / S = 2800.
        /// </summary>
        private const double SStandartDevices = 42.857142857142854;

        /// <summary>
        /// Each enumeration yields three new instances, so editing one never changes another
        /// preset.
        /// </summary>
        public static IEnumerable<DynZndDeviceTare> StandartDevices
        {
            get
            {
                yield return new DynZndDeviceTare
                {
                    Name = "легкая",
                    HummerWeight = 30,
                    DropHeight = 40,
                    A = 280,
                    S = SStandartDevices,
                    DevType = DeviceType.StdLiteDevice
                };
                yield return new DynZndDeviceTare
                {
                    Name = "средняя",
                    HummerWeight = 60,
                    DropHeight = 80,
                    A = 1120,
                    S = SStandartDevices,
                    DevType = DeviceType.StdMediumDevice
                };
                yield return new DynZndDeviceTare
                {
                    Name = "тяжелая",
                    HummerWeight = 120,
                    DropHeight = 100,
                    A = 2800,
                    S = SStandartDevices,
                    DevType = DeviceType.StdHeavyDevice
                };
            }
        }

        public override string TypeName => "Оборудование для динамического зондирования";

        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }

        /// <summary>
        /// True only for the three preset types; NoStdDevice or any other byte value gives false.
        /// </summary>
        public bool IsStdDevice => DevType == DeviceType.StdLiteDevice || DevType == DeviceType.StdMediumDevice || DevType == DeviceType.StdHeavyDevice;

        public double HummerWeight
        {
            get { return Data.HummerWeight; }
            set { Data.HummerWeight = value; }
        }

        public double DropHeight
        {
            get { return Data.DropHeight; }
            set { Data.DropHeight = value; }
        }

        public double S
        {
            get { return Data.S; }
            set { Data.S = value; }
        }

        public double A
        {
            get { return Data.A; }
            set { Data.A = value; }
        }

        public DeviceType DevType
        {
            get { return Data.DevType; }
            set { Data.DevType = value; }
        }

        public List<DynZndDeviceK1Item> K1Collection
        {
            get
            {
                // Rebuilds the table when it is missing, or when it is empty on a standard device,
                // so a standard device never keeps an empty K1 table; a non-standard device gets
                // an empty list to fill itself. The getter writes the new list into Data.
                if (Data.K1Collection == null || (Data.K1Collection.Count == 0 && IsStdDevice))
                {
                    Data.K1Collection = new List<DynZndDeviceK1Item>();
                    if (IsStdDevice)
                    {
                        // Row depths match the band limits of GetKTable, so each row holds exactly
                        // the constant of its band, e.g. depth 4 takes the second constant.
                        Data.K1Collection.Add(new DynZndDeviceK1Item { Depth = 1.5, Value = GetK1Const(1.5) });
                        Data.K1Collection.Add(new DynZndDeviceK1Item { Depth = 4, Value = GetK1Const(4) });
                        Data.K1Collection.Add(new DynZndDeviceK1Item { Depth = 8, Value = GetK1Const(8) });
                        Data.K1Collection.Add(new DynZndDeviceK1Item { Depth = 12, Value = GetK1Const(12) });
                        Data.K1Collection.Add(new DynZndDeviceK1Item { Depth = 16, Value = GetK1Const(16) });
                        Data.K1Collection.Add(new DynZndDeviceK1Item { Depth = 20, Value = GetK1Const(20) });
                    }
                }
                return Data.K1Collection;
            }
        }

        public List<DynZndDeviceK2Item> K2Collection
        {
            get
            {
                // Same rebuild rule as K1Collection; the K2 constants do not depend on the preset,
                // but only standard devices get them filled.
                if (Data.K2Collection == null || (Data.K2Collection.Count == 0 && IsStdDevice))
                {
                    Data.K2Collection = new List<DynZndDeviceK2Item>();
                    if (IsStdDevice)
                    {
                        Data.K2Collection.Add(new DynZndDeviceK2Item
                        {
                            Depth = 1.5,
                            LoamyValue = GetK2LoamyConst(1.5),
                            SandValue = GetK2SandConst(1.5)
                        });
                        Data.K2Collection.Add(new DynZndDeviceK2Item
                        {
                            Depth = 4,
                            LoamyValue = GetK2LoamyConst(4),
                            SandValue = GetK2SandConst(4)
                        });
                        Data.K2Collection.Add(new DynZndDeviceK2Item
                        {
                            Depth = 8,
                            LoamyValue = GetK2LoamyConst(8),
                            SandValue = GetK2SandConst(8)
                        });
                        Data.K2Collection.Add(new DynZndDeviceK2Item
                        {
                            Depth = 12,
                            LoamyValue = GetK2LoamyConst(12),
                            SandValue = GetK2SandConst(12)
                        });
                        Data.K2Collection.Add(new DynZndDeviceK2Item
                        {
                            Depth = 16,
                            LoamyValue = GetK2LoamyConst(16),
                            SandValue = GetK2SandConst(16)
                        });
                        Data.K2Collection.Add(new DynZndDeviceK2Item
                        {
                            Depth = 20,
                            LoamyValue = GetK2LoamyConst(20),
                            SandValue = GetK2SandConst(20)
                        });
                    }
                }
                return Data.K2Collection;
            }
        }

        public double GetCalcA()
        {
            // A = HummerWeight × DropHeight × 10 / S; a zero S returns 0 instead of dividing. For
            // the medium preset, 60 × 800 / S gives 1120.
            if (!MathUtils.IsZero(S))
            {
                return HummerWeight * (DropHeight * 10) / S;
            }

            return 0;
        }

        /// <summary>
        /// K1 constants differ by preset, and any non-standard type throws, which is why the
        /// K1Collection getter calls this only when IsStdDevice holds.
        /// </summary>
        private double GetK1Const(double depth)
        {
            switch (DevType)
            {
                case DeviceType.StdLiteDevice:
                    {
                        return GetKTable(depth, 0.49, 0.43, 0.37, 0.32, 0.28, 0.25);
                    }
                case DeviceType.StdMediumDevice:
                    {
                        return GetKTable(depth, 0.62, 0.56, 0.48, 0.42, 0.37, 0.34);
                    }
                case DeviceType.StdHeavyDevice:
                    {
                        return GetKTable(depth, 0.72, 0.64, 0.57, 0.51, 0.46, 0.42);
                    }
                default:
                    {
                        throw new SybedorException(Properties.Resources.CanNotGetTableValueForNonStandardEquipment);
                    }
            }
        }

        /// <summary>
        /// Sand column: 1.0 down to 1.5, falling by 0.08 per band to 0.6 beyond 16.
        /// </summary>
        private static double GetK2SandConst(double depth)
        {
            return GetKTable(depth, 1d, 0.92, 0.84, 0.76, 0.68, 0.6);
        }

        /// <summary>
        /// Loamy column: 1.0 down to 1.5, then 0.83 and falling to 0.5 beyond 16.
        /// </summary>
        private static double GetK2LoamyConst(double depth)
        {
            return GetKTable(depth, 1d, 0.83, 0.75, 0.67, 0.59, 0.5);
        }

        public double? GetK1(double depth)
        {
            // An empty table gives null, and a one-row table returns its value whatever the depth.
            switch (K1Collection.Count)
            {
                case 0:
                    return null;
                case 1:
                    return K1Collection[0].Value;
            }

            // Deeper than the last row clamps to the last value, so the search below always finds
            // a row.
            if (depth > K1Collection[K1Collection.Count - 1].Depth)
            {
                return K1Collection[K1Collection.Count - 1].Value;
            }

            K1Collection.IsStrictSorted((item1, item2) => item1.Depth.CompareTo(item2.Depth) );
            // Rows are expected in ascending Depth so that the first match is the nearest row at
            // or below depth; e.g. depth 5 on a standard table picks the row at 8.
            return K1Collection.First(item => depth <= item.Depth).Value;
        }

        public double? GetK2(SoilClassificationObj soilClassificationObj, double depth)
        {
            // Row choice matches GetK1: empty gives null, one row always applies, deeper than the
            // last row clamps to it, otherwise the first row at or beyond depth.
            if (K2Collection.Count == 0)
            {
                return null;
            }

            DynZndDeviceK2Item dynZndDeviceK2Item;
            if (K2Collection.Count == 1)
            {
                dynZndDeviceK2Item = K2Collection[0];
            }
            else if (depth > K2Collection[K2Collection.Count - 1].Depth)
            {
                dynZndDeviceK2Item = K2Collection[K2Collection.Count - 1];
            }
            else
            {
                K2Collection.IsStrictSorted((item1, item2) => item1.Depth.CompareTo(item2.Depth));
                dynZndDeviceK2Item = K2Collection.First(item => depth <= item.Depth);
            }


            if (soilClassificationObj == null)
            {
                // Without a classification the loamy column is used.
                return dynZndDeviceK2Item.LoamyValue;
            }

            var dispersiveSoil = soilClassificationObj.GetType<Types.DispersiveSoil>();
            if (dispersiveSoil == null)
            {
                // A classification that has no dispersive soil type gives no coefficient.
                return null;
            }
            
            if (dispersiveSoil.Type == Types.DispersiveSoil.Types.Sand)
            {
                return dynZndDeviceK2Item.SandValue;
            }
            
            if (dispersiveSoil.IsLoamySoil)
            {
                return dynZndDeviceK2Item.LoamyValue;
            }

            // A dispersive soil that is neither sand nor loamy has no coefficient in this table.
            return null;
        }

        private static double GetKTable(double depth, double r1, double r2, double r3, double r4, double r5, double r6)
        {
            // Maps depth to six bands with inclusive upper limits 1.5, 4, 8, 12 and 16; any depth
            // at or below 1.5, including negatives, gets r1 and anything beyond 16 gets r6. Depth
            // 4 returns r2, while 4.01 returns r3.
            if (depth <= 1.5)
            {
                return r1;
            }

            if (depth <= 4)
            {
                return r2;
            }

            if (depth <= 8)
            {
                return r3;
            }

            if (depth <= 12)
            {
                return r4;
            }

            return depth <= 16 ? r5 : r6;
        }
    }
}
