/*
 * Grades a sample by comparing T with zero and with Tbf, giving a thawed, chilled, frozen or
 * frosty state, and hides the states that do not apply to the chosen ground type. GroundType is
 * set by the constructor and affects only IsHiddenProperty. Calculate uses only T, Tbf and
 * SoilType, and stores its result as Type.
 */
using Common.Utils;
using System;
using Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.Calculates.SoilClassification.Properties.FrozenSoils
{
    /// <summary>
    /// Разновидности мерзлых грунтов по степени заморозки (мерзлоты)
    /// </summary>
    public sealed class FrozenSoilByT : BaseSoilProperty<FrozenSoilByT.Properties>
    {
        private const string Table = "Таблица В.11";
        
        public SoilClass.Types GroundType { get; set; }

        /// <summary>
        /// The parameterless constructor defaults to FrozenDispersiveSoil, which shows Thawed,
        /// Frozen and Chilled.
        /// </summary>
        public FrozenSoilByT()
        {
            GroundType = SoilClass.Types.FrozenDispersiveSoil;
        }

        public FrozenSoilByT(SoilClass.Types type)
        {
            GroundType = type;
        }

        public override string TableName { get { return Table; } }
        /// <summary>
        /// Returns false, meaning the state is shown, only for Thawed, Frozen and Chilled under
        /// FrozenDispersiveSoil and for Thawed and Frosty under FrozenRockySoil. It returns true
        /// for None, for every other combination, for any other ground type and for any enum that
        /// is not Properties.
        /// </summary>
        public override bool IsHiddenProperty(Enum itemEnum)
        {
            if (itemEnum is Properties)
            {
                Properties item = (Properties)itemEnum;
                switch (GroundType)
                {
                    case SoilClass.Types.FrozenDispersiveSoil:
                        switch (item)
                        {
                            case Properties.Thawed:
                            case Properties.Frozen:
                            case Properties.Chilled:
                                return false;
                        }
                        break;
                    case SoilClass.Types.FrozenRockySoil:
                        if(item == Properties.Thawed || item == Properties.Frosty)
                            return false;
                        break;
                }
            }
           
            return true;
        }

        public override void Calculate(SoilParams soilParams)
        {
            Properties result = Properties.None;
            if (soilParams.T != null)
            {
                // A T of zero or above gives Thawed. For a negative T, a known Tbf decides the
                // rest: T -2 with Tbf -0.5 gives Frozen, and T -0.3 with the same Tbf gives
                // Chilled. Without Tbf, only a Rocky SoilType gets Frosty; anything else stays
                // None.
                if (soilParams.T.Value.GreaterEqual(0))
                    result = Properties.Thawed;
                else if (soilParams.Tbf != null)
                {
                    if (soilParams.Tbf.Value > soilParams.T.Value)
                        result = Properties.Frozen;
                    else if (soilParams.T.Value.RangeLeftClosedRightOpened(soilParams.Tbf.Value, 0))
                        result = Properties.Chilled;
                }
                else if (soilParams.SoilType == Probes.SoilProbe.SoilType.Rocky)
                    result = Properties.Frosty;
            }

            // This assignment runs on every call, so a null T resets Type to None.
            Type = result;
        }
       
        /// <summary>
        /// Разновидности мерзлых грунтов по степени заморозки (мерзлоты)
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName="FrozenSoilPropertiesByT")]
        public enum Properties: byte
        { 
            [global::Common.EnumExtensions.EnumDescriptionPair()]None,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="талый", AdjectiveItemName="талая")]  Thawed,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="охлажденный", AdjectiveItemName="охлажденная")]  Chilled,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="мерзлый", AdjectiveItemName="мерзлая")]  Frozen,
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="морозный", AdjectiveItemName="морозная")]  Frosty
        }
    }
}
