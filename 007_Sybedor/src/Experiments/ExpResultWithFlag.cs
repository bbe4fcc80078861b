/*
 * Keeps a manually entered value and a calculated value side by side, and routes Value to one or
 * the other by the attached holder's ManualInput flag; only the manual value is serialized, as the
 * Value element.
 */
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace Sybedor.Experiments
{
    public class ExpResultWithFlag<T> : ExperimentResult<T> where T : new()
    {
        [XmlElement(ElementName = "Value")]
        public T ManualValue { get; set; }

        /// <summary>
        /// Must be assigned before Value is read or written, because both accessors read its flag.
        /// </summary>
        [XmlIgnore]
        public IManualInput FlagHolder { private get; set; }

        protected T CalcedVal;

        public static ExpResultWithFlag<T> Create(IManualInput manualInput)
        {
            return new ExpResultWithFlag<T>
            {
                CalcedVal = new T(),
                ManualValue = new T(),
                FlagHolder = manualInput
            };
        }

        public ExpResultWithFlag()
        {
            // Starts the calculated value at a new T; ManualValue keeps its default until it is
            // set or deserialized.
            CalcedVal = new T();
        }

        public T GetCalcedValue()
        {
            return CalcedVal;
        }

        [XmlIgnore]
        public override T Value
        {
            get
            {
                return FlagHolder.ManualInput ? ManualValue : CalcedVal;
            }
            set
            {
                if (FlagHolder.ManualInput)
                {
                    ManualValue = value;
                }
                else
                {
                    CalcedVal = value;
                }
            }
        }

        /// <summary>
        /// XmlSerializer calls this by naming convention and omits the Value element when the
        /// manual value is null.
        /// </summary>
        [UsedImplicitly]
        public bool ShouldSerializeManualValue() => ManualValue != null;
    }
}
