/*
 * Indexer giving a nullable value per NormParam; global:: stops Common from binding to
 * Sybedor.Common.
 */
using Common.Data;

namespace Sybedor.Iges
{
    public interface IParamNormResult
    {
        double? this[global::Common.Data.NormParam param] { get; }
    }
}
