/*
 * Colorimeter tare subtype that adds nothing but its fixed display TypeName.
 */
using Sybedor.Common;

namespace Sybedor.LabDevices.Colorimeter
{
    public sealed class FeColorimeterTare : BaseColorimeterTare
    {
        public override string TypeName
        {
            get { return "Колориметр Fe⁺"; }
        }
    }
}
