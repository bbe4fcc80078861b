/*
 * Colorimeter tare subtype that adds nothing but its fixed display TypeName.
 */
using Sybedor.Common;

namespace Sybedor.LabDevices.Colorimeter
{
    public sealed class No3ColorimeterTare : BaseColorimeterTare
    {
        public override string TypeName
        {
            get { return "Колориметр NO₃ˉ"; }
        }
    }
}
