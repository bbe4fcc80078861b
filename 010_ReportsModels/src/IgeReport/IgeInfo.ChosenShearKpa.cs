/*
 * Serves a report with statistics for one soil property, read from the Normatives table of the
 * wrapped _ige: a mean, a variation, a set of level-specific values and matching safety
 * coefficients. Each property picks one probe-type row by a fixed priority: the ShiftCKp1 row
 * (gated by ValidCountKp), then Kv, Kzv, Np, Nv and Nzv, each gated by its own ValidCount. The
 * first count above zero wins, and if none is positive the result is null. Values stored in MPa
 * are multiplied by Measure.MPAToKPA, while ratios and coefficients are returned as stored. No
 * state is kept, so every read re-evaluates the counts and looks up the table again.
 */
using Common.Data;
using Sybedor;
using Sybedor.Iges;
using System;

namespace Reports.Models.IgeReport
{
	public partial class IgeInfo
	{
		/// <summary>
		/// The mean comes from the C1Average entry of the chosen row. Because of the chain, a
		/// positive Kp count hides every other type: with ValidCountKp = 0, ValidCountKv = 2 and
		/// ValidCountKzv = 5, the Kv row is read and Kzv is ignored. If _ige is null, the ?. makes
		/// the lookup null, and the lifted multiplication keeps it null instead of throwing.
		/// </summary>
		public Double? AverageShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1Average] * Measure.MPAToKPA :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1Average] * Measure.MPAToKPA :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1Average] * Measure.MPAToKPA :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1Average] * Measure.MPAToKPA :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1Average] * Measure.MPAToKPA :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1Average] * Measure.MPAToKPA :
			null))))));

		/// <summary>
		/// Variation goes through the same type priority as the mean; as a dimensionless ratio it is not scaled.
		/// </summary>
		public Double? VariationShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1Variation] :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1Variation] :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1Variation] :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1Variation] :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1Variation] :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1Variation] :
			null))))));

		/// <summary>
		/// The same row selection as the mean, reading the C1Pdf085 entry and converting it from
		/// MPa with the same factor. Any new probe type must be added to every chain in this file
		/// in the same position, or the properties will stop agreeing on which row they describe.
		/// </summary>
		public Double? Calced085ShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1Pdf085] * Measure.MPAToKPA :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1Pdf085] * Measure.MPAToKPA :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1Pdf085] * Measure.MPAToKPA :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1Pdf085] * Measure.MPAToKPA :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1Pdf085] * Measure.MPAToKPA :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1Pdf085] * Measure.MPAToKPA :
			null))))));

		/// <summary>
		/// The same row selection, reading the C1Pdf090 entry and scaling it by Measure.MPAToKPA.
		/// </summary>
		public Double? Calced090ShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1Pdf090] * Measure.MPAToKPA :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1Pdf090] * Measure.MPAToKPA :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1Pdf090] * Measure.MPAToKPA :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1Pdf090] * Measure.MPAToKPA :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1Pdf090] * Measure.MPAToKPA :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1Pdf090] * Measure.MPAToKPA :
			null))))));

		/// <summary>
		/// The same row selection, reading the C1Pdf095 entry and scaling it by Measure.MPAToKPA.
		/// </summary>
		public Double? Calced095ShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1Pdf095] * Measure.MPAToKPA :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1Pdf095] * Measure.MPAToKPA :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1Pdf095] * Measure.MPAToKPA :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1Pdf095] * Measure.MPAToKPA :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1Pdf095] * Measure.MPAToKPA :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1Pdf095] * Measure.MPAToKPA :
			null))))));

		/// <summary>
		/// The same row selection, reading the C1Pdf0975 entry and scaling it by Measure.MPAToKPA.
		/// </summary>
		public Double? Calced0975ShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1Pdf0975] * Measure.MPAToKPA :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1Pdf0975] * Measure.MPAToKPA :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1Pdf0975] * Measure.MPAToKPA :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1Pdf0975] * Measure.MPAToKPA :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1Pdf0975] * Measure.MPAToKPA :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1Pdf0975] * Measure.MPAToKPA :
			null))))));

		/// <summary>
		/// The same row selection, reading the C1Pdf098 entry and scaling it by Measure.MPAToKPA.
		/// </summary>
		public Double? Calced098ShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1Pdf098] * Measure.MPAToKPA :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1Pdf098] * Measure.MPAToKPA :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1Pdf098] * Measure.MPAToKPA :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1Pdf098] * Measure.MPAToKPA :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1Pdf098] * Measure.MPAToKPA :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1Pdf098] * Measure.MPAToKPA :
			null))))));

		/// <summary>
		/// The same row selection, reading the C1Pdf099 entry and scaling it by Measure.MPAToKPA.
		/// </summary>
		public Double? Calced099ShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1Pdf099] * Measure.MPAToKPA :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1Pdf099] * Measure.MPAToKPA :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1Pdf099] * Measure.MPAToKPA :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1Pdf099] * Measure.MPAToKPA :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1Pdf099] * Measure.MPAToKPA :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1Pdf099] * Measure.MPAToKPA :
			null))))));

		/// <summary>
		/// The safety coefficients follow the same priority chain but are not multiplied by
		/// Measure.MPAToKPA, so the stored value is returned unchanged despite the Kpa in the name.
		/// Paired with Calced085ShiftC1Kpa, it always describes the same probe-type row, because
		/// both chains test the same counts in the same order.
		/// </summary>
		public Double? SafetyK085ShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1SafetyCoefficientPdf085] :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1SafetyCoefficientPdf085] :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1SafetyCoefficientPdf085] :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1SafetyCoefficientPdf085] :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1SafetyCoefficientPdf085] :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1SafetyCoefficientPdf085] :
			null))))));

		/// <summary>
		/// Reads C1SafetyCoefficientPdf090 from the row chosen by the shared priority, with no unit
		/// scaling.
		/// </summary>
		public Double? SafetyK090ShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1SafetyCoefficientPdf090] :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1SafetyCoefficientPdf090] :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1SafetyCoefficientPdf090] :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1SafetyCoefficientPdf090] :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1SafetyCoefficientPdf090] :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1SafetyCoefficientPdf090] :
			null))))));

		/// <summary>
		/// Reads C1SafetyCoefficientPdf095 from the row chosen by the shared priority, with no unit
		/// scaling.
		/// </summary>
		public Double? SafetyK095ShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1SafetyCoefficientPdf095] :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1SafetyCoefficientPdf095] :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1SafetyCoefficientPdf095] :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1SafetyCoefficientPdf095] :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1SafetyCoefficientPdf095] :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1SafetyCoefficientPdf095] :
			null))))));

		/// <summary>
		/// Reads C1SafetyCoefficientPdf0975 from the row chosen by the shared priority, with no
		/// unit scaling.
		/// </summary>
		public Double? SafetyK0975ShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1SafetyCoefficientPdf0975] :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1SafetyCoefficientPdf0975] :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1SafetyCoefficientPdf0975] :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1SafetyCoefficientPdf0975] :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1SafetyCoefficientPdf0975] :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1SafetyCoefficientPdf0975] :
			null))))));

		/// <summary>
		/// Reads C1SafetyCoefficientPdf098 from the row chosen by the shared priority, with no unit
		/// scaling.
		/// </summary>
		public Double? SafetyK098ShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1SafetyCoefficientPdf098] :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1SafetyCoefficientPdf098] :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1SafetyCoefficientPdf098] :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1SafetyCoefficientPdf098] :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1SafetyCoefficientPdf098] :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1SafetyCoefficientPdf098] :
			null))))));

		/// <summary>
		/// Reads C1SafetyCoefficientPdf099 from the row chosen by the shared priority, with no unit
		/// scaling.
		/// </summary>
		public Double? SafetyK099ShiftC1Kpa => 
			(ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C1SafetyCoefficientPdf099] :
			(ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Kv][NormParam.C1SafetyCoefficientPdf099] :
			(ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Kzv][NormParam.C1SafetyCoefficientPdf099] :
			(ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Np][NormParam.C1SafetyCoefficientPdf099] :
			(ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Nv][NormParam.C1SafetyCoefficientPdf099] :
			(ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Nzv][NormParam.C1SafetyCoefficientPdf099] :
			null))))));

		/// <summary>
		/// Unlike the C1 chains, this considers only two rows, ShiftCKp1 and then Np, and checks
		/// _ige for null up front, so the indexers use _ige directly. The Normative entry is
		/// returned without MPAToKPA scaling. With ValidCountKp = 0, ValidCountNp = 0 and
		/// ValidCountKv = 4, the result is null, while AverageShiftC1Kpa would still read the Kv
		/// row.
		/// </summary>
		public Double? NormativeNaturShiftC => _ige == null ? null : 
			(ValidCountKp > 0 ? _ige.Normatives[SoilProbeParams.ShiftCKp1][NormParam.Normative] :
			(ValidCountNp > 0 ? _ige.Normatives[SoilProbeParams.Np][NormParam.Normative] :
			null));

		/// <summary>
		/// The rows are KpFi and NpFi, but the gates are still ValidCountKp and ValidCountNp, so
		/// the angle row is used exactly when the matching cohesion row in NormativeNaturShiftC is
		/// used. The Normative entry is returned unscaled, and the result is null when _ige is null
		/// or both counts are zero.
		/// </summary>
		public Double? NormativeNaturShiftFi => _ige == null ? null : 
			(ValidCountKp > 0 ? _ige.Normatives[SoilProbeParams.KpFi][NormParam.Normative] :
			(ValidCountNp > 0 ? _ige.Normatives[SoilProbeParams.NpFi][NormParam.Normative] :
			null));
	}
}
