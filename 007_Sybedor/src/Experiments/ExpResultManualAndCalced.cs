/*
 * Variant of the flagged result that also exposes the calculated value as a settable property; its
 * Create hides the base factory so callers get this sealed type with both values preset and the
 * flag holder attached.
 */
using System.Xml.Serialization;

namespace Sybedor.Experiments
{
    public sealed class ExpResultManualAndCalced<T> : ExpResultWithFlag<T> where T : new()
    {
        [XmlIgnore]
        public T CalcedValue
        {
            get { return CalcedVal; }
            set { CalcedVal = value; }
        }

        public static new ExpResultManualAndCalced<T> Create(IManualInput manualInput)
        {
            return new ExpResultManualAndCalced<T>
            {
                CalcedVal = new T(),
                ManualValue = new T(),
                FlagHolder = manualInput
            };
        }
    }
}
