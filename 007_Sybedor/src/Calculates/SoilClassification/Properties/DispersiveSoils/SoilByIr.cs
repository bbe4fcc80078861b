/*
 * Grades a soil's organic content from Ir, choosing between an organic-matter wording and a peat
 * wording by IrOrganicSubstance. Type is reset to None at the start, so each early return and each
 * unmatched Ir leaves None. For low Ir, the lower threshold depends on whether the soil classifies
 * as loamy.
 */
using System;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Types;
using Sybedor.Experiments.Organical.Ir;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    public sealed class SoilByIr : BaseSoilProperty<SoilByIr.Properties>
    {
        private const string Table = "Таблица Б.19/20";
        public override string TableName
        {
            get
            {
                return Table;
            }
        }

        public override void Calculate(SoilParams soilParams)
        {
            Type = Properties.None;
            // Either a null Ir or an IrOrganicSubstance of None ends the grading with None.
            if (soilParams.Ir == null)
            {
                return;
            }

            if (soilParams.IrOrganicSubstance == IrOrganicSubstance.None)
            {
                return;
            }

            // Sludge and sapropel, or organic material, select the organic-matter values. Every
            // other substance selects the peat values.
            var isSludgeAndSapropelOrOrganicMaterial = soilParams.IrOrganicSubstance == IrOrganicSubstance.SludgeAndSapropel
                                     || soilParams.IrOrganicSubstance == IrOrganicSubstance.OrganicMaterial;

            if (MathUtils.LessOrEqual(soilParams.Ir.Value, 10))
            {
                // The lowest band starts at 5 for soils classed as loamy and at 3 otherwise, and
                // both run closed up to 10. For example, Ir 4 gives an admixture value for a
                // non-loamy soil but None for a loamy one.
                if ((DispersiveSoil.CalculateLoamySoil(soilParams) != DispersiveSoil.Types.None)
                    ? MathUtils.RangeLeftClosedRightClosed(soilParams.Ir.Value, 5, 10)
                    : MathUtils.RangeLeftClosedRightClosed(soilParams.Ir.Value, 3, 10))
                {
                    Type = isSludgeAndSapropelOrOrganicMaterial ? Properties.AdmixtureOrganic : Properties.WithAdmixtureOfPeat;
                }
            }
            else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Ir.Value, 10, 25))
            {
                // The bands above 10 are (10, 25] and (25, 40], so Ir 40 gives MiddlePeaty or
                // MiddleContentOrganic.
                Type = isSludgeAndSapropelOrOrganicMaterial ? Properties.LowContentOrganic : Properties.LowPeaty;
            }
            else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Ir.Value, 25, 40))
            {
                Type = isSludgeAndSapropelOrOrganicMaterial ? Properties.MiddleContentOrganic : Properties.MiddlePeaty;
            }
            else if (soilParams.Ir.Value > 40 && soilParams.Ir.Value < 50)
            {
                // This last band is open at both ends, so an Ir of 50 or more matches nothing and
                // stays None.
                Type = isSludgeAndSapropelOrOrganicMaterial ? Properties.HighContentOrganic : Properties.HighPeaty;
            }
        }

        [XmlType(TypeName = "SoilPropertiesByIr")]
        public enum Properties : byte
        {
            [EnumDescriptionPair]
            None,
            [EnumDescriptionPair("с примесью органического вещества", "с примесью органического вещества")]
            AdmixtureOrganic,
            [EnumDescriptionPair("с низким содержанием органического вещества", "с низким содержанием органического вещества")]
            LowContentOrganic,
            [EnumDescriptionPair("со средним содержанием органического вещества", "со средним содержанием органического вещества")]
            MiddleContentOrganic, 
            [EnumDescriptionPair("с высоким содержанием органического вещества", "с высоким содержанием органического вещества")]
            HighContentOrganic,
            [EnumDescriptionPair("с включениями растительных остатков", "с включениями растительных остатков")]
            WithAdmixtureOfPeat,
            [EnumDescriptionPair("слабозаторфованный", "слабозаторфованная")]
            LowPeaty,
            [EnumDescriptionPair("среднезаторфованный", "среднезаторфованная")]
            MiddlePeaty,
            [EnumDescriptionPair("сильнозаторфованный", "сильнозаторфованная")]
            HighPeaty,
        }
    }
}
