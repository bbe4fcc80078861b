/*
 * Adapts one ChemistryWaterExperiment to IChemistryWaterFormula so that ChemistryWaterFormula and
 * ChemistryWaterClassification can describe it. Ion getters return each result in the EqvPerc unit
 * through GetResultInUnit, M is derived from the ion sum in mg/l, and CO₂, pH, O, T and hardness
 * are passed through as stored. Thresholds come from the project's WaterFormulaTable settings,
 * reached through the experiment's Probe.
 */
using Common;

namespace Sybedor.Experiments.Chemistry
{
	public class ChemistryWaterFormulaForExp : IChemistryWaterFormula
	{
		private readonly ChemistryWaterExperiment _parent;

		public ChemistryWaterFormulaForExp(ChemistryWaterExperiment exp)
		{
			_parent = exp;
		}

		/// <summary>
		/// With no Probe both thresholds are 0, so in the formula every positive ion is listed and
		/// none is bracketed.
		/// </summary>
		public double UseBracketsMinConcentration
		{
			get
			{
				return _parent.Probe != null ? _parent.Probe.Model.Project.Settings.WaterFormulaTable.UseBracketsMinConcentration : 0;
			}
		}

		public double MinConcentration
		{
			get
			{
				return _parent.Probe != null ? _parent.Probe.Model.Project.Settings.WaterFormulaTable.MinConcentration : 0;
			}
		}

		public double? HCO3
		{
			get
			{
				return _parent.Hco3Co3.Hco3Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		public double? CO3
		{
			get
			{
				return _parent.Hco3Co3.Co3Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		public double? Cl
		{
			get
			{
				return _parent.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		public double? SO4
		{
			get
			{
				return _parent.So42.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		public double? NO3
		{
			get
			{
				return _parent.No3.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		public double? NO2
		{
			get
			{
				return _parent.No2.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		public double? F
		{
			get
			{
				return _parent.F.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		public double? PO4
		{
			get
			{
				return _parent.Po43.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		public double? Ca
		{
			get
			{
				return _parent.Ca2Mg2.Ca2Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		public double? Mg
		{
			get
			{
				return _parent.Ca2Mg2.Mg2Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		public double? Fe
		{
			get
			{
				return _parent.Fe.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		public double? Nh4
		{
			get
			{
				return _parent.Nh4.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		/// <summary>
		/// When Na has no value, NaKSum's result is returned instead, and the denominator then
		/// labels it Na. Na therefore has a value whenever NaKSum does, so the NaKSum branch in
		/// ChemistryWaterClassification.CollectKations adds nothing for this source.
		/// </summary>
		public double? Na
		{
			get
			{
				double? result = _parent.Na.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
				return result == null ? _parent.NaKSum.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc) : result;
			}
		}
		public double? K
		{
			get
			{
				return _parent.K.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		public double? NaKSum
		{
			get
			{
				return _parent.NaKSum.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
			}
		}
		/// <summary>
		/// Dividing by 1000 converts the ion sum from mg/l to g/l, so 1500 gives 1.5; a null sum
		/// stays null through the lifted division.
		/// </summary>
		public double? M
		{
			get
			{
				double? result = _parent.CalcIonSumInUnit(ChemistryResult.Units.MgLitr);
				double param = 1000;
				return result / param;
			}
		}
		public double? Co2
		{
			get
			{
				return _parent.Co2Aggr.Result.Value;
			}
		}
		public double? Ph
		{
			get
			{
				return _parent.Ph.Value;
			}
		}
		public double? O
		{
			get
			{
				return _parent.Oxidability.Result.Value;
			}
		}
		public double? T
		{
			get
			{
				return _parent.T;
			}
		}
		public double? HardnessTemporary
		{
			get
			{
				return _parent.Hardness.TemporaryResult;
			}
		}
		public double? HardnessPermanent
		{
			get
			{
				return _parent.Hardness.PermanentResult;
			}
		}
	}
}
