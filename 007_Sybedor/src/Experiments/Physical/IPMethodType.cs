/*
 * Lets an object expose a read-write PMethodType choice.
 */
namespace Sybedor.Experiments.Physical
{
    public interface IPMethodType
    {
        Pp.PMethodType Method { get; set; }
    }
}
