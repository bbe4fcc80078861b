/*
 * Gives an object a readable and writable depth as a double.
 */
namespace Sybedor.Common
{
    public interface IDepth
    {
        double Depth { get; set; }
    }
}
