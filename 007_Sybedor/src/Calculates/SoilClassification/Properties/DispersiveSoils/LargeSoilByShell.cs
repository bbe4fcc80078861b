/*
 * Marks a sample WithShell when ShellQuantity is present and falls in the band from 25 up to 50;
 * otherwise Type is set to None.
 */
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    /// <summary>
    /// Разновидности крупнообломочных грунтов с ракушкой
    /// </summary>
    public sealed class LargeSoilByShell : BaseSoilProperty<LargeSoilByShell.Properties>
    {        
        private const string Table = "Прим. к таблице Б.7";        
        public override string TableName { get { return Table; } }
        public override void Calculate(SoilParams soilParams)
        {            
            // Going by the helper name, the band includes 25 and excludes 50: ShellQuantity 25 and
            // 49.9 give WithShell, while 50 and above, or a null ShellQuantity, give None.
            Type = soilParams.ShellQuantity != null && soilParams.ShellQuantity.Value.RangeLeftClosedRightOpened(25, 50) ? Properties.WithShell : Properties.None;
        }

        /// <summary>
        /// Разновидности крупнообломочных грунтов с ракушкой
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName="LargeSoilPropertiesByShell")]
        public enum Properties: byte
        { 
            [global::Common.EnumExtensions.EnumDescriptionPair()]None,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="с ракушкой")]  WithShell            
        }
    }
}
