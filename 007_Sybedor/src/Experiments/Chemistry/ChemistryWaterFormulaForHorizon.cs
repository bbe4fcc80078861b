/*
 * Adapts a WaterHorizon to IChemistryWaterFormula so that the same formula and classification code
 * can describe a whole horizon. Ion values, M and CO₂ come from the horizon's EqvPercNormCalc
 * statistics, while pH, O, T and both hardness values are the means of the matching
 * WaterProbeParams statistics. Thresholds come from the project's WaterFormulaTable settings, and
 * each getter reads on demand.
 */
using Common.Data;
using Sybedor.WaterHorizons;

namespace Sybedor.Experiments.Chemistry
{
	public class ChemistryWaterFormulaForHorizon : IChemistryWaterFormula
	{
		private readonly WaterHorizon _parent;

		public ChemistryWaterFormulaForHorizon(WaterHorizon parent)
		{
			_parent = parent;
		}

		/// <summary>
		/// Unlike the experiment adapter, there is no fallback to 0 here; the setting is read
		/// straight through Model.
		/// </summary>
		public double UseBracketsMinConcentration
		{
			get
			{
				return _parent.Model.Project.Settings.WaterFormulaTable.UseBracketsMinConcentration;
			}
		}

		public double MinConcentration
		{
			get
			{
				return _parent.Model.Project.Settings.WaterFormulaTable.MinConcentration;
			}
		}

		public double? HCO3
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.HCo3;
			}
		}
		public double? CO3
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.Co3;
			}
		}
		public double? Cl
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.Cl;
			}
		}
		public double? SO4
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.SO4;
			}
		}
		public double? NO3
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.No3;
			}
		}
		public double? NO2
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.No2;
			}
		}
		public double? F
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.F;
			}
		}
		public double? PO4
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.Po4;
			}
		}
		public double? Ca
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.Ca2;
			}
		}
		public double? Mg
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.Mg2;
			}
		}
		public double? Fe
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.Fe;
			}
		}
		public double? Nh4
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.Nh4;
			}
		}
		/// <summary>
		/// Na is returned as stored, with no NaKSum fallback, so ChemistryWaterClassification can
		/// substitute NaKSum when both Na and K are null.
		/// </summary>
		public double? Na
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.Na;
			}
		}
		public double? K
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.K;
			}
		}
		public double? NaKSum
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.NaKSum;
			}
		}
		/// <summary>
		/// M comes from the same EqvPercNormCalc set as the ions, whereas the experiment adapter
		/// computes it from the mg/l ion sum.
		/// </summary>
		public double? M
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.M;
			}
		}
		public double? Co2
		{
			get
			{
				return _parent.Statistics.EqvPercNormCalc.Co2;
			}
		}
		public double? Ph
		{
			get
			{
				return _parent.Statistics[WaterProbeParams.Ph].StatisticValues.Mean;
			}
		}
		public double? O
		{
			get
			{
				return _parent.Statistics[WaterProbeParams.Oxidability].StatisticValues.Mean;
			}
		}
		public double? T
		{
			get
			{
				return _parent.Statistics[WaterProbeParams.Temperature].StatisticValues.Mean;
			}
		}
		public double? HardnessTemporary
		{
			get
			{
				return _parent.Statistics[WaterProbeParams.HardnessTemporary].StatisticValues.Mean;
			}
		}
		public double? HardnessPermanent
		{
			get
			{
				return _parent.Statistics[WaterProbeParams.HardnessPermanent].StatisticValues.Mean;
			}
		}
	}
}
