/*
 * Base for a soil type whose enum value is held in Type. By default it exposes no ordinary or
 * frozen properties and computes no subtype (null), and subclasses override whichever of these
 * apply.
 */
using System;
using System.Collections.Generic;

namespace Sybedor.Calculates.SoilClassification
{
    public abstract class BaseSoilType<T> : BaseSoil<T>, ISoilType
        where T : struct, IComparable, IFormattable, IConvertible
    {
        protected BaseSoilType() { }
        /// <summary>
        /// Copies only Type from the source; Feminine keeps its default.
        /// </summary>
        protected BaseSoilType(BaseSoil<T> baseSoilType) { Type = baseSoilType.Type; }

        public virtual IEnumerable<BaseSoil> GetProperties()
        {
            yield break;
        }

        public virtual IEnumerable<BaseSoil> GetFrozenProperties()
        {
            yield break;
        } 
        
        public virtual BaseSoil CalculateSubtype(SoilParams soilParams)
        {
            return null;
        }
    }
}
