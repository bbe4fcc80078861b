/*
 * A read-only table-row contract: optional Ro and W values plus an IsValid flag.
 */
namespace Sybedor.Calculates.Frozen
{
	public interface ISnipSpTableRow
	{
		double? Ro { get; }

		double? W { get; }

		bool IsValid { get; }
	}
}
