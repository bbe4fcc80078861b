/*
 * Builds on INormResults by adding AddRange, which feeds in nullable values, and Reset.
 */
using System.Collections.Generic;
using Common.Data;

namespace Sybedor.Calculates
{
	public interface INormCalcs : INormResults
	{
		void AddRange(IEnumerable<double?> values);

		void Reset();
	}
}
