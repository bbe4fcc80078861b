/*
 * Classifies a soil by its Il value into one of six consistency bands, or None, and stores the
 * band in the inherited Type on each Calculate call. The constructor flag decides whether IlLess2
 * is preferred over Il. The chosen value is then tested against ordered bands, from below zero up
 * to above one, and the first match wins.
 */
using Common.EnumExtensions;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    public sealed class SoilByIl : BaseSoilProperty<SoilByIl.Properties>
    {
        private const string Table = "Таблица Б.16";
        public override string TableName { get { return Table; } }

        /// <summary>
        /// Set only by the constructors; the parameterless one leaves it false, so only Il is read.
        /// </summary>
        private bool UseIlLess2 { get; set; }

        public SoilByIl(bool useIlLess2)
        {
            UseIlLess2 = useIlLess2;
        }

        public SoilByIl()
        {
            UseIlLess2 = false;
        }

        public override void Calculate(SoilParams soilParams)
        {
            // With the flag set, IlLess2 is used when present and Il otherwise. For example,
            // IlLess2 null and Il 0.3 gives 0.3, which misses the 0–0.25 band and lands in
            // TightPlastic.
            double? il = (UseIlLess2) ? soilParams.IlLess2 ?? soilParams.Il : soilParams.Il;
            Properties type = Properties.None;
            if (il.HasValue)
            {
                if (il < 0)
                    type = Properties.Solid;
                else if (il.GetValueOrDefault().RangeLeftClosedRightClosed(0, 0.25, 0.0000001))
                    type = Properties.SemiSolid;
                else if (il.GetValueOrDefault().RangeLeftOpenedRightClosed(0.25, 0.5, 0.0000001))
                    type = Properties.TightPlastic;
                else if (il.GetValueOrDefault().RangeLeftOpenedRightClosed(0.5, 0.75, 0.0000001))
                    type = Properties.SoftPlastic;
                else if (il.GetValueOrDefault().RangeLeftOpenedRightClosed(0.75, 1, 0.0000001))
                    type = Properties.FluidPlastic;
                else if (il > 1)
                    type = Properties.Fluid;
            }
            // Assigned even when no band matched, so a null value resets an earlier result to
            // None.
            Type = type;
        }

        [XmlType(TypeName = "SoilPropertiesByIl")]
        public enum Properties : byte
        {
            [EnumDescriptionPair()]
            None = 0,

            [EnumDescriptionPair("твердый", "твердая")]
            Solid = 1,

            [EnumDescriptionPair("полутвердый", "полутвердая")]
            SemiSolid = 2,

            [EnumDescriptionPair("тугопластичный", "тугопластичная")]
            TightPlastic = 3,

            [EnumDescriptionPair("мягкопластичный", "мягкопластичная")]
            SoftPlastic = 4,

            [EnumDescriptionPair("текучепластичный", "текучепластичная")]
            FluidPlastic = 5,

            [EnumDescriptionPair("текучий", "текучая")]
            Fluid = 6
        }
    }
}
