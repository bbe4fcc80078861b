/*
 * Named probe contract with an optional, settable extraction date.
 */
using CommonModel;

namespace Sybedor.Probes
{
    public interface IBaseProbeProperties : INamedObject
    {
        /// <summary>Дата изъятия</summary>
        System.DateTime? ExtractDate { get; set; }        
    }
}
