/*
 * Exposes a point's read-only X and Y coordinates as doubles.
 */
namespace Common.Utils
{
	public interface IPoint2D
	{
		double X { get; }
		double Y { get; }
	}
}
