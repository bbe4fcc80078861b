/*
 * Method choices None, Direct and Inverse, with None as the zero default.
 */
namespace Sybedor.Experiments.Physical.Pp
{
    public enum PMethodType
    {
        None = 0,
        Direct,
        Inverse,
    }
}
