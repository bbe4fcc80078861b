/*
 * Declares a sealed, parameterless collection type that holds subsidence calculation parameter
 * objects.
 */
using Sybedor.Common;

namespace Sybedor.SubsidenceType
{
    public sealed class CalcParamCollection : GeoSyncCollection<SubsidenceTypeCalcParam>
    {
        public CalcParamCollection() : base()
        {
        }
    }
}
