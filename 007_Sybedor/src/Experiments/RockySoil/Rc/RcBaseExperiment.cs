/*
 * Base for Rc experiments that keep two parallel lists, cubes and cylinders, in RcData alongside a
 * conversion coefficient and a CylinderIsEnabled switch. Both lists are reached through explicit
 * IParallelList implementations and get one empty item on first read. OnCalcExperiment writes the
 * average of the selected list's CalcResult values into Result.Value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Sybedor.Experiments.RockySoil.Rc
{
	public class RcBaseExperiment : SimpleExperiment<RcBaseExperiment.RcData>, IParallelList<RcCubeParallel>, IParallelList<RcCylinderParallel>
	{
		/// <summary> Коэффициент перевода </summary>
		public double? CoefOfConversion
		{
			get { return Data.CoefficientOfConversion; }
			set { Data.CoefficientOfConversion = value; }
		}

		/// <summary>
		/// Chooses which list GetResult averages. The other list stays stored but does not affect
		/// the result.
		/// </summary>
		public bool CylinderIsEnabled
		{
			get { return Data.CylinderIsEnabled; }
			set { Data.CylinderIsEnabled = value; }
		}

		protected override void OnCalcExperiment()
		{
			Result.Value = GetResult();
		}

		private double? GetResult()
		{
			// Averaging double? values skips null results and gives null when none has a value.
			// For example, 10, null and 14 average to 12.
			if (!CylinderIsEnabled)
				return ((IParallelList<RcCubeParallel>)this).ParallelCollection.Average(item => item.CalcResult);

			return ((IParallelList<RcCylinderParallel>)this).ParallelCollection.Average(item => item.CalcResult);
		}

		#region Implementation IParallelList<RcCylinderParallel>
		/// <summary>
		/// The explicit implementations keep the two same-named lists apart, so callers must cast
		/// to the interface to pick one.
		/// </summary>
		List<RcCylinderParallel> IParallelList<RcCylinderParallel>.ParallelCollection => Data.CylinderParallelCollection ??
			(Data.CylinderParallelCollection = new List<RcCylinderParallel> { new RcCylinderParallel() });

		List<RcCubeParallel> IParallelList<RcCubeParallel>.ParallelCollection => Data.CubeParallelCollection ??
			(Data.CubeParallelCollection = new List<RcCubeParallel> { new RcCubeParallel() });
		#endregion

		[XmlType("RcData")]
		public sealed class RcData : SimpleExperimentData
		{
			[XmlArray(ElementName = "RcSExperimentCylinderDataCollection")]
			[XmlArrayItem("RcExperimentCylinderItem")]
			public List<RcCylinderParallel> CylinderParallelCollection { get; set; }

			[XmlArray(ElementName = "RcSExperimentCubeDataCollection")]
			[XmlArrayItem("RcExperimentCubeItem")]
			public List<RcCubeParallel> CubeParallelCollection { get; set; }

			[XmlElement(ElementName = "CoefficientOfConversion")]
			public double? CoefficientOfConversion { get; set; }

			[XmlElement(ElementName = "CylinderIsEnabled")]
			public bool CylinderIsEnabled { get; set; }
		}
	}
}
