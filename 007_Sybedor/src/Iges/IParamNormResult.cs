using Common.Data;
using Sybedor.Calculates.ParamDescriptions.Engineering;
using Sybedor.Calculates.ParamDescriptions.Engineering.ResultParams;

namespace Sybedor.Iges
{
    public interface IParamNormResult
    {
        /// <summary>
        /// Returns null when no value exists for the parameter.
        /// </summary>
        double? this[global::Common.Data.NormParam param] { get; }
    }
}
