/*
 * Base for a soil property whose enum value Calculate derives from SoilParams; it names a table,
 * and by default it hides no enum item.
 */
using System;

namespace Sybedor.Calculates.SoilClassification
{
    public abstract class BaseSoilProperty<T> : BaseSoil<T>, ISoilProperty
        where T : struct, IComparable, IFormattable, IConvertible
    {
        public abstract string TableName { get; }
        public abstract void Calculate(SoilParams soilParams);

        public virtual bool IsHiddenProperty(Enum itemEnum)
        {
            return false;
        }
    }
}
