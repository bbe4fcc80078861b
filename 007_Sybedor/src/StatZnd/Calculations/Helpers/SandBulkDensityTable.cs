/*
 * Classifies sand density from qc as loose, medium dense or dense. Two thresholds are chosen by
 * the sand grade found in the soil classification. The method returns null when there is no grade
 * property or the grade has no thresholds.
 */
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;

namespace Sybedor.StatZnd.Calculations.Helpers
{
	public static class SandBulkDensityTable
	{
		private const string Loose = "Рыхлые";
		private const string Dense = "Плотные";
		private const string MediumDense = "Средней плотности";

		public static string GetBulkDedsity(double qc, SoilClassificationObj soilClassification)
		{
			var sbg = soilClassification.GetProperty<SandByGrade>();
			if (sbg == null)
				return null;

			string bulk = null;
			int loose = -1;
			int dense = -1;

			switch (sbg.Type)
			{
				case SandByGrade.Properties.Large:
				case SandByGrade.Properties.MediumSize:
					loose = 5;
					dense = 15;
					break;
				case SandByGrade.Properties.Fine:
					loose = 4;
					dense = 12;
					break;
				case SandByGrade.Properties.Silty:
					var sbsr = soilClassification.GetProperty<SoilBySr>();
					// Only water-saturated silty sand gets the lower 2/7 pair. A missing SoilBySr
					// property falls back to 3/10.
					if (sbsr != null && sbsr.Type == SoilBySr.Properties.WaterSaturated)
					{
						loose = 2;
						dense = 7;
					}
					else
					{
						loose = 3;
						dense = 10;
					}
					break;
			}
			// For grades outside the switch both thresholds stay -1, so the result is null. Both
			// bounds belong to the middle class: fine sand with qc = 4 or 12 is medium dense,
			// while 3.9 is loose.
			if (loose > 0 && dense > 0)
			{
				if (qc < loose)
				{
					bulk = Loose;
				}
				else if (qc > dense)
				{
					bulk = Dense;
				}
				else
				{
					bulk = MediumDense;
				}
			}
			
			return bulk;
		}
	}
}
