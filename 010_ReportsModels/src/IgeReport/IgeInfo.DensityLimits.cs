using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport
{
	public partial class IgeInfo
	{
		/// <summary> SafetyK095GaSum</summary>
		public double? SafetyK095GaSum { get => _ige?.Normatives[SoilProbeParams.GaSum][NormParam.SafetyK095]; }

		/// <summary> Расчетный вероятностный К=0.975 (gsum)</summary>
		public double? Calced0975GaSum { get => _ige?.Normatives[SoilProbeParams.GaSum][NormParam.Calced0975]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.975 (gsum)</summary>
		public double? SafetyK0975GaSum { get => _ige?.Normatives[SoilProbeParams.GaSum][NormParam.SafetyK0975]; }

		/// <summary> Расчетный вероятностный К=0.98 (gsum)</summary>
		public double? Calced098GaSum { get => _ige?.Normatives[SoilProbeParams.GaSum][NormParam.Calced098]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.98 (gsum)</summary>
		public double? SafetyK098GaSum { get => _ige?.Normatives[SoilProbeParams.GaSum][NormParam.SafetyK098]; }

		/// <summary> Расчетный вероятностный К=0.99 (gsum)</summary>
		public double? Calced099GaSum { get => _ige?.Normatives[SoilProbeParams.GaSum][NormParam.Calced099]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.99 (gsum)</summary>
		public double? SafetyK099GaSum { get => _ige?.Normatives[SoilProbeParams.GaSum][NormParam.SafetyK099]; }

		/// <summary> Норматив ga_cu</summary>
		public double? NormativeGaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.Norm]; }

		/// <summary>
		/// Count comes back as a nullable double, not an int. Any whole-number formatting must
		/// therefore happen where the report displays it.
		/// </summary>
		public double? CountGaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.Count]; }

		/// <summary>
		/// The ?. on _ige short-circuits the whole chain. With no layer set, neither indexer runs
		/// and the field is null, which the report shows as empty.
		/// </summary>
		public double? MaxGaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.Max]; }

		/// <summary>
		/// This value is read from stored statistics, not computed here. Each access re-reads
		/// Normatives, so it reflects the layer's data at the moment the report asks.
		/// </summary>
		public double? MinGaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.Min]; }

		/// <summary>
		/// ReportViewer binds object data fields by public property name. Renaming a getter breaks
		/// the matching report field without any compile error.
		/// </summary>
		public double? AverageGaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.Average]; }

		/// <summary>
		/// Variation reads the NormParam.Variance entry, not a key called Variation. If either the
		/// property or the enum member is renamed, keep this pairing so the report column still
		/// shows the same statistic.
		/// </summary>
		public double? VariationGaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.Variance]; }

		/// <summary> Расчетный вероятностный К=0.85 (ga_cu)</summary>
		public double? Calced085GaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.Calced085]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.85 (ga_cu)</summary>
		public double? SafetyK085GaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.SafetyK085]; }

		/// <summary> Расчетный вероятностный К=0.90 (ga_cu)</summary>
		public double? Calced090GaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.Calced090]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.90 (ga_cu)</summary>
		public double? SafetyK090GaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.SafetyK090]; }

		/// <summary> Расчетный вероятностный К=0.95 (ga_cu)</summary>
		public double? Calced095GaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.Calced095]; }

		/// <summary> SafetyK095GaCu</summary>
		public double? SafetyK095GaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.SafetyK095]; }

		/// <summary> Расчетный вероятностный К=0.975 (ga_cu)</summary>
		public double? Calced0975GaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.Calced0975]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.975 (ga_cu)</summary>
		public double? SafetyK0975GaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.SafetyK0975]; }

		/// <summary> Расчетный вероятностный К=0.98 (ga_cu)</summary>
		public double? Calced098GaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.Calced098]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.98 (ga_cu)</summary>
		public double? SafetyK098GaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.SafetyK098]; }

		/// <summary> Расчетный вероятностный К=0.99 (ga_cu)</summary>
		public double? Calced099GaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.Calced099]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.99 (ga_cu)</summary>
		public double? SafetyK099GaCu { get => _ige?.Normatives[SoilProbeParams.GaCu][NormParam.SafetyK099]; }

		/// <summary> Норматив ShellQuantity</summary>
		public double? NormativeShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.Norm]; }

		/// <summary>
		/// The first index picks the soil property (ShellQuantity) and the second picks the figure
		/// (Count).
		/// </summary>
		public double? CountShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.Count]; }

		/// <summary>
		/// This is the largest ShellQuantity value held for the layer. It is null when no layer is
		/// assigned.
		/// </summary>
		public double? MaxShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.Max]; }

		/// <summary>
		/// This is the smallest ShellQuantity value for the layer. It sits next to Max so that the
		/// report's range column reads both from one soil property key.
		/// </summary>
		public double? MinShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.Min]; }

		/// <summary>
		/// This is the mean of the ShellQuantity values, taken as stored. It is not derived from
		/// Min and Max.
		/// </summary>
		public double? AverageShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.Average]; }

		/// <summary>
		/// The ShellQuantity variation figure also comes from the Variance key. The report field
		/// name and the stored statistic's name differ on purpose of this mapping, so look up
		/// Variance, not Variation, when tracing it.
		/// </summary>
		public double? VariationShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.Variance]; }

		/// <summary> Расчетный вероятностный К=0.85 (остатки на ситах)</summary>
		public double? Calced085ShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.Calced085]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.85 (остатки на ситах)</summary>
		public double? SafetyK085ShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.SafetyK085]; }

		/// <summary> Расчетный вероятностный К=0.90 (остатки на ситах)</summary>
		public double? Calced090ShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.Calced090]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.90 (остатки на ситах)</summary>
		public double? SafetyK090ShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.SafetyK090]; }

		/// <summary> Расчетный вероятностный К=0.95 (остатки на ситах)</summary>
		public double? Calced095ShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.Calced095]; }

		/// <summary> SafetyK095ShellQuantity</summary>
		public double? SafetyK095ShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.SafetyK095]; }

		/// <summary> Расчетный вероятностный К=0.975 (остатки на ситах)</summary>
		public double? Calced0975ShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.Calced0975]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.975 (остатки на ситах)</summary>
		public double? SafetyK0975ShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.SafetyK0975]; }

		/// <summary> Расчетный вероятностный К=0.98 (остатки на ситах)</summary>
		public double? Calced098ShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.Calced098]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.98 (остатки на ситах)</summary>
		public double? SafetyK098ShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.SafetyK098]; }

		/// <summary> Расчетный вероятностный К=0.99 (остатки на ситах)</summary>
		public double? Calced099ShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.Calced099]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.99 (остатки на ситах)</summary>
		public double? SafetyK099ShellQuantity { get => _ige?.Normatives[SoilProbeParams.ShellQuantity][NormParam.SafetyK099]; }

		/// <summary> Норматив Pmin</summary>
		public double? NormativePmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.Norm]; }

		/// <summary>
		/// This is the number of Pmin readings in the layer, held as double?.
		/// </summary>
		public double? CountPmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.Count]; }

		/// <summary>
		/// MaxPmin is the largest value of the Pmin series. The prefix names the statistic and the
		/// suffix names the soil property.
		/// </summary>
		public double? MaxPmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.Max]; }

		/// <summary>
		/// MinPmin is the smallest value of the Pmin series, by the same prefix and suffix rule.
		/// </summary>
		public double? MinPmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.Min]; }

		/// <summary>
		/// This is the mean of the Pmin series, read directly from the NormParam.Average entry.
		/// </summary>
		public double? AveragePmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.Average]; }

		/// <summary>
		/// This also reads Variance, here for Pmin. Both indexers must agree with the property
		/// name. A wrong SoilProbeParams key still compiles and would print another soil property's
		/// figure.
		/// </summary>
		public double? VariationPmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.Variance]; }

		/// <summary> Расчетный вероятностный К=0.85 (Минимальное сопротивление грунта статическому погружению (Pmin)</summary>
		public double? Calced085Pmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.Calced085]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.85 (Минимальное сопротивление грунта статическому погружению (Pmin)</summary>
		public double? SafetyK085Pmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.SafetyK085]; }

		/// <summary> Расчетный вероятностный К=0.90 (Минимальное сопротивление грунта статическому погружению (Pmin)</summary>
		public double? Calced090Pmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.Calced090]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.90 (Минимальное сопротивление грунта статическому погружению (Pmin)</summary>
		public double? SafetyK090Pmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.SafetyK090]; }

		/// <summary> Расчетный вероятностный К=0.95 (Минимальное сопротивление грунта статическому погружению (Pmin)</summary>
		public double? Calced095Pmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.Calced095]; }

		/// <summary> SafetyK095Pmin</summary>
		public double? SafetyK095Pmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.SafetyK095]; }

		/// <summary> Расчетный вероятностный К=0.975 (Минимальное сопротивление грунта статическому погружению (Pmin)</summary>
		public double? Calced0975Pmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.Calced0975]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.975 (Минимальное сопротивление грунта статическому погружению (Pmin)</summary>
		public double? SafetyK0975Pmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.SafetyK0975]; }

		/// <summary> Расчетный вероятностный К=0.98 (Минимальное сопротивление грунта статическому погружению (Pmin)</summary>
		public double? Calced098Pmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.Calced098]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.98 (Минимальное сопротивление грунта статическому погружению (Pmin)</summary>
		public double? SafetyK098Pmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.SafetyK098]; }

		/// <summary> Расчетный вероятностный К=0.99 (Минимальное сопротивление грунта статическому погружению (Pmin)</summary>
		public double? Calced099Pmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.Calced099]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.99 (Минимальное сопротивление грунта статическому погружению (Pmin)</summary>
		public double? SafetyK099Pmin { get => _ige?.Normatives[SoilProbeParams.Pmin][NormParam.SafetyK099]; }

		/// <summary> Норматив Pmax</summary>
		public double? NormativePmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.Norm]; }

		/// <summary>
		/// This is the count of Pmax readings. It uses the same statistic key as every other Count
		/// field.
		/// </summary>
		public double? CountPmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.Count]; }

		/// <summary>
		/// MaxPmax is the largest value of the Pmax series, not a second kind of maximum.
		/// </summary>
		public double? MaxPmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.Max]; }

		/// <summary>
		/// MinPmax is the smallest value in the Pmax series. It can be lower than MaxPmin when the
		/// series overlap.
		/// </summary>
		public double? MinPmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.Min]; }

		/// <summary>
		/// This is the mean of the Pmax series. It is null only through _ige here. What the
		/// indexers do for an absent entry is decided by Normatives.
		/// </summary>
		public double? AveragePmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.Average]; }

		/// <summary>
		/// This is the Variance entry for Pmax. A copy-paste edit here needs both the first index
		/// (Pmax) and the second (Variance) changed together.
		/// </summary>
		public double? VariationPmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.Variance]; }

		/// <summary> Расчетный вероятностный К=0.85 (Максимальное сопротивление грунта статическому погружению (Pmax))</summary>
		public double? Calced085Pmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.Calced085]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.85 (Максимальное сопротивление грунта статическому погружению (Pmax))</summary>
		public double? SafetyK085Pmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.SafetyK085]; }

		/// <summary> Расчетный вероятностный К=0.90 (Максимальное сопротивление грунта статическому погружению (Pmax))</summary>
		public double? Calced090Pmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.Calced090]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.90 (Максимальное сопротивление грунта статическому погружению (Pmax))</summary>
		public double? SafetyK090Pmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.SafetyK090]; }

		/// <summary> Расчетный вероятностный К=0.95 (Максимальное сопротивление грунта статическому погружению (Pmax))</summary>
		public double? Calced095Pmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.Calced095]; }

		/// <summary> SafetyK095Pmax</summary>
		public double? SafetyK095Pmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.SafetyK095]; }

		/// <summary> Расчетный вероятностный К=0.975 (Максимальное сопротивление грунта статическому погружению (Pmax))</summary>
		public double? Calced0975Pmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.Calced0975]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.975 (Максимальное сопротивление грунта статическому погружению (Pmax))</summary>
		public double? SafetyK0975Pmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.SafetyK0975]; }

		/// <summary> Расчетный вероятностный К=0.98 (Максимальное сопротивление грунта статическому погружению (Pmax))</summary>
		public double? Calced098Pmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.Calced098]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.98 (Максимальное сопротивление грунта статическому погружению (Pmax))</summary>
		public double? SafetyK098Pmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.SafetyK098]; }

		/// <summary> Расчетный вероятностный К=0.99 (Максимальное сопротивление грунта статическому погружению (Pmax))</summary>
		public double? Calced099Pmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.Calced099]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.99 (Максимальное сопротивление грунта статическому погружению (Pmax))</summary>
		public double? SafetyK099Pmax { get => _ige?.Normatives[SoilProbeParams.Pmax][NormParam.SafetyK099]; }

		/// <summary> Норматив PdMin</summary>
		public double? NormativePdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.Norm]; }

		/// <summary>
		/// This is the count of PdMin readings. Like the others, it is returned as a nullable
		/// double.
		/// </summary>
		public double? CountPdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.Count]; }

		/// <summary>
		/// This is the largest value in the PdMin series, despite the Min in the soil property's
		/// name.
		/// </summary>
		public double? MaxPdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.Max]; }

		/// <summary>
		/// This is the smallest value in the PdMin series.
		/// </summary>
		public double? MinPdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.Min]; }

		/// <summary>
		/// This is the mean of the PdMin series. Each read performs two index lookups and caches
		/// nothing.
		/// </summary>
		public double? AveragePdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.Average]; }

		/// <summary>
		/// This is the Variance entry for PdMin. The statistic key is shared across all Variation
		/// fields. Only the soil property key differs between them.
		/// </summary>
		public double? VariationPdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.Variance]; }

		/// <summary> Расчетный вероятностный К=0.85 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMin))</summary>
		public double? Calced085PdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.Calced085]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.85 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMin))</summary>
		public double? SafetyK085PdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.SafetyK085]; }

		/// <summary> Расчетный вероятностный К=0.90 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMin))</summary>
		public double? Calced090PdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.Calced090]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.90 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMin))</summary>
		public double? SafetyK090PdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.SafetyK090]; }

		/// <summary> Расчетный вероятностный К=0.95 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMin))</summary>
		public double? Calced095PdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.Calced095]; }

		/// <summary> SafetyK095PdMin</summary>
		public double? SafetyK095PdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.SafetyK095]; }

		/// <summary> Расчетный вероятностный К=0.975 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMin))</summary>
		public double? Calced0975PdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.Calced0975]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.975 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMin))</summary>
		public double? SafetyK0975PdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.SafetyK0975]; }

		/// <summary> Расчетный вероятностный К=0.98 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMin))</summary>
		public double? Calced098PdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.Calced098]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.98 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMin))</summary>
		public double? SafetyK098PdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.SafetyK098]; }

		/// <summary> Расчетный вероятностный К=0.99 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMin))</summary>
		public double? Calced099PdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.Calced099]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.99 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMin))</summary>
		public double? SafetyK099PdMin { get => _ige?.Normatives[SoilProbeParams.PdMin][NormParam.SafetyK099]; }

		/// <summary> Норматив PdMax</summary>
		public double? NormativePdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.Norm]; }

		/// <summary>
		/// This is the count of PdMax readings. Its first index is PdMax, not PdMin.
		/// </summary>
		public double? CountPdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.Count]; }

		/// <summary>
		/// This is the largest value in the PdMax series.
		/// </summary>
		public double? MaxPdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.Max]; }

		/// <summary>
		/// This is the smallest value in the PdMax series, despite the Max in the soil property's
		/// name.
		/// </summary>
		public double? MinPdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.Min]; }

		/// <summary>
		/// This is the mean of the PdMax series, read from the Average entry.
		/// </summary>
		public double? AveragePdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.Average]; }

		/// <summary>
		/// This is the Variance entry for PdMax. PdMin and PdMax differ only by the first index, so
		/// it is easy to swap them unnoticed.
		/// </summary>
		public double? VariationPdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.Variance]; }

		/// <summary> Расчетный вероятностный К=0.85 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMax))</summary>
		public double? Calced085PdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.Calced085]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.85 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMax))</summary>
		public double? SafetyK085PdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.SafetyK085]; }

		/// <summary> Расчетный вероятностный К=0.90 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMax))</summary>
		public double? Calced090PdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.Calced090]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.90 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMax))</summary>
		public double? SafetyK090PdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.SafetyK090]; }

		/// <summary> Расчетный вероятностный К=0.95 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMax))</summary>
		public double? Calced095PdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.Calced095]; }

		/// <summary> SafetyK095PdMax</summary>
		public double? SafetyK095PdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.SafetyK095]; }

		/// <summary> Расчетный вероятностный К=0.975 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMax))</summary>
		public double? Calced0975PdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.Calced0975]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.975 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMax))</summary>
		public double? SafetyK0975PdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.SafetyK0975]; }

		/// <summary> Расчетный вероятностный К=0.98 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMax))</summary>
		public double? Calced098PdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.Calced098]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.98 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMax))</summary>
		public double? SafetyK098PdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.SafetyK098]; }

		/// <summary> Расчетный вероятностный К=0.99 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMax))</summary>
		public double? Calced099PdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.Calced099]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.99 (Расчетное сопротивление грунтов под нижним концом сваи при погружении свай в грунт звуковым давлением (PdMax))</summary>
		public double? SafetyK099PdMax { get => _ige?.Normatives[SoilProbeParams.PdMax][NormParam.SafetyK099]; }

		/// <summary> Норматив Emin</summary>
		public double? NormativeEmin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.Norm]; }

		/// <summary>
		/// This is the count of readings under the EMin key. The property spells it Emin, and that
		/// spelling is what the report binds to.
		/// </summary>
		public double? CountEmin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.Count]; }

		/// <summary>
		/// This is the largest value of the EMin series.
		/// </summary>
		public double? MaxEmin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.Max]; }

		/// <summary>
		/// This is the smallest value of the EMin series.
		/// </summary>
		public double? MinEmin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.Min]; }

		/// <summary>
		/// This is the mean of the EMin series.
		/// </summary>
		public double? AverageEmin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.Average]; }

		/// <summary>
		/// This is the Variance entry for the EMin key. Note that the enum member is EMin while the
		/// property suffix is Emin.
		/// </summary>
		public double? VariationEmin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.Variance]; }

		/// <summary> Расчетный вероятностный К=0.85 (Минимальное значение модуля деформации грунта (Emin))</summary>
		public double? Calced085Emin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.Calced085]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.85 (Минимальное значение модуля деформации грунта (Emin))</summary>
		public double? SafetyK085Emin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.SafetyK085]; }

		/// <summary> Расчетный вероятностный К=0.90 (Минимальное значение модуля деформации грунта (Emin))</summary>
		public double? Calced090Emin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.Calced090]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.90 (Минимальное значение модуля деформации грунта (Emin))</summary>
		public double? SafetyK090Emin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.SafetyK090]; }

		/// <summary> Расчетный вероятностный К=0.95 (Минимальное значение модуля деформации грунта (Emin))</summary>
		public double? Calced095Emin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.Calced095]; }

		/// <summary> SafetyK095Emin</summary>
		public double? SafetyK095Emin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.SafetyK095]; }

		/// <summary> Расчетный вероятностный К=0.975 (Минимальное значение модуля деформации грунта (Emin))</summary>
		public double? Calced0975Emin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.Calced0975]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.975 (Минимальное значение модуля деформации грунта (Emin))</summary>
		public double? SafetyK0975Emin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.SafetyK0975]; }

		/// <summary> Расчетный вероятностный К=0.98 (Минимальное значение модуля деформации грунта (Emin))</summary>
		public double? Calced098Emin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.Calced098]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.98 (Минимальное значение модуля деформации грунта (Emin))</summary>
		public double? SafetyK098Emin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.SafetyK098]; }

		/// <summary> Расчетный вероятностный К=0.99 (Минимальное значение модуля деформации грунта (Emin))</summary>
		public double? Calced099Emin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.Calced099]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.99 (Минимальное значение модуля деформации грунта (Emin))</summary>
		public double? SafetyK099Emin { get => _ige?.Normatives[SoilProbeParams.EMin][NormParam.SafetyK099]; }

		/// <summary> Норматив Emax</summary>
		public double? NormativeEmax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.Norm]; }

		/// <summary>
		/// This is the count of readings under the EMax key. As with EMin, the property uses Emax
		/// casing.
		/// </summary>
		public double? CountEmax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.Count]; }

		/// <summary>
		/// This is the largest value of the EMax series.
		/// </summary>
		public double? MaxEmax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.Max]; }

		/// <summary>
		/// This is the smallest value of the EMax series.
		/// </summary>
		public double? MinEmax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.Min]; }

		/// <summary>
		/// This is the mean of the EMax series, taken as stored.
		/// </summary>
		public double? AverageEmax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.Average]; }

		/// <summary>
		/// This is the Variance entry for the EMax key. The property suffix is Emax, and the report
		/// field binds to that spelling.
		/// </summary>
		public double? VariationEmax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.Variance]; }

		/// <summary> Расчетный вероятностный К=0.85 (Максимальное значение модуля деформации грунта (Emax))</summary>
		public double? Calced085Emax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.Calced085]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.85 (Максимальное значение модуля деформации грунта (Emax))</summary>
		public double? SafetyK085Emax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.SafetyK085]; }

		/// <summary> Расчетный вероятностный К=0.90 (Максимальное значение модуля деформации грунта (Emax))</summary>
		public double? Calced090Emax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.Calced090]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.90 (Максимальное значение модуля деформации грунта (Emax))</summary>
		public double? SafetyK090Emax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.SafetyK090]; }

		/// <summary> Расчетный вероятностный К=0.95 (Максимальное значение модуля деформации грунта (Emax))</summary>
		public double? Calced095Emax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.Calced095]; }

		/// <summary> SafetyK095Emax</summary>
		public double? SafetyK095Emax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.SafetyK095]; }

		/// <summary> Расчетный вероятностный К=0.975 (Максимальное значение модуля деформации грунта (Emax))</summary>
		public double? Calced0975Emax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.Calced0975]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.975 (Максимальное значение модуля деформации грунта (Emax))</summary>
		public double? SafetyK0975Emax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.SafetyK0975]; }

		/// <summary> Расчетный вероятностный К=0.98 (Максимальное значение модуля деформации грунта (Emax))</summary>
		public double? Calced098Emax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.Calced098]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.98 (Максимальное значение модуля деформации грунта (Emax))</summary>
		public double? SafetyK098Emax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.SafetyK098]; }

		/// <summary> Расчетный вероятностный К=0.99 (Максимальное значение модуля деформации грунта (Emax))</summary>
		public double? Calced099Emax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.Calced099]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.99 (Максимальное значение модуля деформации грунта (Emax))</summary>
		public double? SafetyK099Emax { get => _ige?.Normatives[SoilProbeParams.EMax][NormParam.SafetyK099]; }

		/// <summary> Норматив Id</summary>
		public double? NormativeId { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.Norm]; }

		/// <summary>
		/// This is the count of readings for the Id soil property. The property name CountId ends
		/// in Id after the statistic prefix and names no identifier.
		/// </summary>
		public double? CountId { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.Count]; }

		/// <summary>
		/// This is the largest value in the Id series.
		/// </summary>
		public double? MaxId { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.Max]; }

		/// <summary>
		/// This is the smallest value in the Id series.
		/// </summary>
		public double? MinId { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.Min]; }

		/// <summary>
		/// This is the mean of the Id series.
		/// </summary>
		public double? AverageId { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.Average]; }

		/// <summary>
		/// This is the Variance entry for the Id soil property. The report sees it as VariationId.
		/// </summary>
		public double? VariationId { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.Variance]; }

		/// <summary> Расчетный вероятностный К=0.85 (Число пластичности (Id))</summary>
		public double? Calced085Id { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.Calced085]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.85 (Число пластичности (Id))</summary>
		public double? SafetyK085Id { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.SafetyK085]; }

		/// <summary> Расчетный вероятностный К=0.90 (Число пластичности (Id))</summary>
		public double? Calced090Id { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.Calced090]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.90 (Число пластичности (Id))</summary>
		public double? SafetyK090Id { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.SafetyK090]; }

		/// <summary> Расчетный вероятностный К=0.95 (Число пластичности (Id))</summary>
		public double? Calced095Id { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.Calced095]; }

		/// <summary> SafetyK095Id</summary>
		public double? SafetyK095Id { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.SafetyK095]; }

		/// <summary> Расчетный вероятностный К=0.975 (Число пластичности (Id))</summary>
		public double? Calced0975Id { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.Calced0975]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.975 (Число пластичности (Id))</summary>
		public double? SafetyK0975Id { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.SafetyK0975]; }

		/// <summary> Расчетный вероятностный К=0.98 (Число пластичности (Id))</summary>
		public double? Calced098Id { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.Calced098]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.98 (Число пластичности (Id))</summary>
		public double? SafetyK098Id { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.SafetyK098]; }

		/// <summary> Расчетный вероятностный К=0.99 (Число пластичности (Id))</summary>
		public double? Calced099Id { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.Calced099]; }

		/// <summary> Коэффициент согласия для расчётного вероятностного K=0.99 (Число пластичности (Id))</summary>
		public double? SafetyK099Id { get => _ige?.Normatives[SoilProbeParams.Id][NormParam.SafetyK099]; }

		/// <summary> Норматив Kfr</summary>
		public double? NormativeKfr { get => _ige?.Normatives[SoilProbeParams.Kfr][NormParam.Norm]; }

		/// <summary>
		/// This is the count of readings for the Kfr soil property, returned as a nullable double.
		/// </summary>
		public double? CountKfr { get => _ige?.Normatives[SoilProbeParams.Kfr][NormParam.Count]; }

		/// <summary>
		/// This is the largest value in the Kfr series.
		/// </summary>
		public double? MaxKfr { get => _ige?.Normatives[SoilProbeParams.Kfr][NormParam.Max]; }

		/// <summary>
		/// This is the smallest value in the Kfr series.
		/// </summary>
		public double? MinKfr { get => _ige?.Normatives[SoilProbeParams.Kfr][NormParam.Min]; }

		/// <summary>
		/// This is the mean of the Kfr series. It is null when no layer is set, and the report then
		/// prints an empty cell.
		/// </summary>
		public double? AverageKfr { get => _ige?.Normatives[SoilProbeParams.Kfr][NormParam.Average]; }
	}
}
