/*
 * Keeps one nullable fraction and exposes it as two serialized elements, Percentage and
 * UnitFraction, so reading either element sets the same stored value.
 */
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.Common
{
    [DataContract(Name = "PercentageOrUnitFraction", Namespace = "")]
    internal sealed class PercentageOrUnitFraction
    {
        private double? _unitFraction;

        [DataMember(Order = 0, EmitDefaultValue = false, Name = "Percentage")]
        public double? Percentage
        {
            get => _unitFraction * 100;
            // For example, 45 is stored as 0.45, and null stays null.
            set => _unitFraction = value / 100;
        }

        [DataMember(Order = 1, EmitDefaultValue = false, Name = "UnitFraction")]
        public double? UnitFraction
        {
            get => _unitFraction;
            set => _unitFraction = value;
        }
    }
}
