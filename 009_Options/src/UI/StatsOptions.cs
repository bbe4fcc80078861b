/*
 * Keeps the display order, colour and enabled flag of the statistic rows in one serializable
 * array. MoveUp and MoveDown reorder rows by swapping neighbours in place. GetOrder reports a
 * row's array position, and enumeration yields the rows in that order. The indexer looks a row up
 * by its parameter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Media;
using Common.Data;

namespace Options.UI
{
	[DataContract(Name = "StatsOptions", Namespace = "")]
	public sealed class StatsOptions: IEnumerable<StatsRowOptions>
	{
		/// <summary>
		/// One row for each statistic the models compute (ParamNormResult, INormResults); design
		/// values are white and their safety ratios light grey. A loaded file replaces the whole
		/// array with its own rows.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "DataList")]
		private readonly StatsRowOptions[] _data = new StatsRowOptions[]
		{
			new StatsRowOptions(NormParam.Count) {Color = Color.FromArgb(255, 211, 211, 211)},
			new StatsRowOptions(NormParam.Mean),
			new StatsRowOptions(NormParam.StandardDeviation) {Color = Color.FromArgb(255, 211, 211, 211)},
			new StatsRowOptions(NormParam.Min) {Color = Color.FromArgb(255, 211, 211, 211)},
			new StatsRowOptions(NormParam.Max),
			new StatsRowOptions(NormParam.CoefficientOfVariation) {Color = Color.FromArgb(255, 211, 211, 211)},
			new StatsRowOptions(NormParam.Calculated085),
			new StatsRowOptions(NormParam.SafetyRatio085) {Color = Color.FromArgb(255, 211, 211, 211)},
			new StatsRowOptions(NormParam.Calculated090),
			new StatsRowOptions(NormParam.SafetyRatio090) {Color = Color.FromArgb(255, 211, 211, 211)},
			new StatsRowOptions(NormParam.Calculated095),
			new StatsRowOptions(NormParam.SafetyRatio095) {Color = Color.FromArgb(255, 211, 211, 211)},
			new StatsRowOptions(NormParam.Calculated0975),
			new StatsRowOptions(NormParam.SafetyRatio0975) {Color = Color.FromArgb(255, 211, 211, 211)},
			new StatsRowOptions(NormParam.Calculated098),
			new StatsRowOptions(NormParam.SafetyRatio098) {Color = Color.FromArgb(255, 211, 211, 211)},
			new StatsRowOptions(NormParam.Calculated099),
			new StatsRowOptions(NormParam.SafetyRatio099) {Color = Color.FromArgb(255, 211, 211, 211)},
		};

		/// <summary>
		/// Gives -1 when no row holds the parameter, which both move methods treat as a failed
		/// move.
		/// </summary>
		private int FindIndex(NormParam param)
			=> Array.FindIndex(_data, item => item.Param == param);

		private static void Swap(ref StatsRowOptions item1, ref StatsRowOptions item2)
		{
			StatsRowOptions tmp = item1;
			item1 = item2;
			item2 = tmp;
		}

		/// <summary>
		/// Moves a row one place toward the front and fails for the first row or an absent one; for
		/// example, Mean at index 1 swaps with Count and ends at 0.
		/// </summary>
		public bool MoveUp(NormParam param)
		{
			int index = FindIndex(param);
			if (index <= 0)
				return false;

			Swap(ref _data[index - 1], ref _data[index]);
			return true;
		}

		public bool MoveDown(NormParam param)
		{
			int index = FindIndex(param);
			// The last row cannot move further down; -1 means the parameter is absent.
			if (index == -1 || index == _data.Length - 1)
				return false;

			Swap(ref _data[index + 1], ref _data[index]);
			return true;
		}

		public StatsRowOptions this[NormParam param]
		{
			get
			{
				// Single throws if no row, or more than one row, holds the parameter.
				return _data.Single(opt => opt.Param == param);
			}
		}

		/// <summary>
		/// Zero-based position in the current order, or -1 if absent.
		/// </summary>
		public int GetOrder(NormParam param)
		{
			return FindIndex(param);
		}

		public IEnumerator<StatsRowOptions> GetEnumerator()
		{
			return ((IEnumerable<StatsRowOptions>)_data).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
