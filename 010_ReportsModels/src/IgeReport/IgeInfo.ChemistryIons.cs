using Microsoft.Reporting.WinForms;
using Sybedor.Iges;
using JetBrains.Annotations;
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        #region Нормативные коэфициенты zEfH

        /// <summary>
        /// Нормативный zEfH
        /// </summary>
        public double? NormativeEfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.Normative] * 100;

        /// <summary>
        /// z-EfH, Кол-во
        /// </summary>
        public double? CountEfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.Count];

        /// <summary>
        /// z-EfH, Максимальное значение
        /// </summary>
        public double? MaxEfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.Max] * 100;

        /// <summary>
        /// z-EfH, Минимальное значение
        /// </summary>
        public double? MinEfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.Min] * 100;

        /// <summary>
        /// z-EfH, Cреднее значение
        /// </summary>
        public double? AverageEfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.Average] * 100;

        /// <summary>
        /// z-EfH, Изменчивость, %
        /// </summary>
        public double? VariationEfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.Variation] * 100;

        /// <summary>
        /// z-EfH 0,85, Расчетное
        /// </summary>
        public double? Calced085EfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.Calced085] * 100;

        /// <summary>
        /// z-EfH 0,85, Коэффициент безопасности
        /// </summary>
        public double? SafetyK085EfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.SafetyK085];

        /// <summary>
        /// z-EfH 0,90, Расчетное
        /// </summary>
        public double? Calced090EfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.Calced090] * 100;

        /// <summary>
        /// z-EfH 0,90, Коэффициент безопасности
        /// </summary>
        public double? SafetyK090EfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.SafetyK090];

        /// <summary>
        /// z-EfH 0,95, Расчетное
        /// </summary>
        public double? Calced095EfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.Calced095] * 100;

        /// <summary>
        /// z-EfH 0,95, Коэффициент безопасности
        /// </summary>
        public double? SafetyK095EfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.SafetyK095];

        /// <summary>
        /// z-EfH 0,9Ф, Расчетное
        /// </summary>
        public double? Calced0975EfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.Calced0975] * 100;

        /// <summary>
        /// z-EfH 0,9Ф, Коэффициент безопасности
        /// </summary>
        public double? SafetyK0975EfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.SafetyK0975];

        /// <summary>
        /// z-EfH 0,98, Расчетное
        /// </summary>
        public double? Calced098EfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.Calced098] * 100;

        /// <summary>
        /// z-EfH 0,98, Коэффициент безопасности
        /// </summary>
        public double? SafetyK098EfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.SafetyK098];

        /// <summary>
        /// z-EfH 0,99, Расчетное
        /// </summary>
        public double? Calced099EfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.Calced099] * 100;

        /// <summary>
        /// z-EfH 0,99, Коэффициент безопасности
        /// </summary>
        public double? SafetyK099EfhPercent => _ige?.Normatives[SoilProbeParams.EfH][NormParam.SafetyK099];

        #endregion

        #region Нормативные коэфициенты Ph

        /// <summary>
        /// Нормативный Ph
        /// </summary>
        public double? NormativePh => _ige?.Normatives[SoilProbeParams.Ph][NormParam.Normative];

        /// <summary>
        /// Ph, Кол-во
        /// </summary>
        public double? CountPh => _ige?.Normatives[SoilProbeParams.Ph][NormParam.Count];

        /// <summary>
        /// Ph, Максимальное значение
        /// </summary>
        public double? MaxPh => _ige?.Normatives[SoilProbeParams.Ph][NormParam.Max];

        /// <summary>
        /// Ph, Минимальное значение
        /// </summary>
        public double? MinPh => _ige?.Normatives[SoilProbeParams.Ph][NormParam.Min];

        /// <summary>
        /// Ph, Cреднее значение
        /// </summary>
        public double? AveragePh => _ige?.Normatives[SoilProbeParams.Ph][NormParam.Average];

        /// <summary>
        /// Ph, Изменчивость, %
        /// </summary>
        public double? VariationPh => _ige?.Normatives[SoilProbeParams.Ph][NormParam.Variation];

        /// <summary>
        /// Ph 0,85, Расчетное
        /// </summary>
        public double? Calced085Ph => _ige?.Normatives[SoilProbeParams.Ph][NormParam.Calced085];

        /// <summary>
        /// Ph 0,85, Коэффициент безопасности
        /// </summary>
        public double? SafetyK085Ph => _ige?.Normatives[SoilProbeParams.Ph][NormParam.SafetyK085];

        /// <summary>
        /// Ph 0,90, Расчетное
        /// </summary>
        public double? Calced090Ph => _ige?.Normatives[SoilProbeParams.Ph][NormParam.Calced090];

        /// <summary>
        /// Ph 0,90, Коэффициент безопасности
        /// </summary>
        public double? SafetyK090Ph => _ige?.Normatives[SoilProbeParams.Ph][NormParam.SafetyK090];

        /// <summary>
        /// Ph 0,95, Расчетное
        /// </summary>
        public double? Calced095Ph => _ige?.Normatives[SoilProbeParams.Ph][NormParam.Calced095];

        /// <summary>
        /// Ph 0,95, Коэффициент безопасности
        /// </summary>
        public double? SafetyK095Ph => _ige?.Normatives[SoilProbeParams.Ph][NormParam.SafetyK095];

        /// <summary>
        /// Ph 0,9Ф, Расчетное
        /// </summary>
        public double? Calced0975Ph => _ige?.Normatives[SoilProbeParams.Ph][NormParam.Calced0975];

        /// <summary>
        /// Ph 0,9Ф, Коэффициент безопасности
        /// </summary>
        public double? SafetyK0975Ph => _ige?.Normatives[SoilProbeParams.Ph][NormParam.SafetyK0975];

        /// <summary>
        /// Ph 0,98, Расчетное
        /// </summary>
        public double? Calced098Ph => _ige?.Normatives[SoilProbeParams.Ph][NormParam.Calced098];

        /// <summary>
        /// Ph 0,98, Коэффициент безопасности
        /// </summary>
        public double? SafetyK098Ph => _ige?.Normatives[SoilProbeParams.Ph][NormParam.SafetyK098];

        /// <summary>
        /// Ph 0,99, Расчетное
        /// </summary>
        public double? Calced099Ph => _ige?.Normatives[SoilProbeParams.Ph][NormParam.Calced099];

        /// <summary>
        /// Ph 0,99, Коэффициент безопасности
        /// </summary>
        public double? SafetyK099Ph => _ige?.Normatives[SoilProbeParams.Ph][NormParam.SafetyK099];

        #endregion

        #region Нормативные коэфициенты NaK роб.

        /// <summary>
        /// Нормативный NaK роб.
        /// </summary>
        public double? NormativeNaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.Normative];

        /// <summary>
        /// NaK роб., Кол-во
        /// </summary>
        public double? CountNaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.Count];

        /// <summary>
        /// NaK роб., Максимальное значение
        /// </summary>
        public double? MaxNaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.Max];

        /// <summary>
        /// NaK роб., Минимальное значение
        /// </summary>
        public double? MinNaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.Min];

        /// <summary>
        /// NaK роб., Cреднее значение
        /// </summary>
        public double? AverageNaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.Average];

        /// <summary>
        /// NaK роб., Изменчивость, %
        /// </summary>
        public double? VariationNaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.Variation];

        /// <summary>
        /// NaK роб. 0,85, Расчетное
        /// </summary>
        public double? Calced085NaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.Calced085];

        /// <summary>
        /// NaK роб. 0,85, Коэффициент безопасности
        /// </summary>
        public double? SafetyK085NaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.SafetyK085];

        /// <summary>
        /// NaK роб. 0,90, Расчетное
        /// </summary>
        public double? Calced090NaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.Calced090];

        /// <summary>
        /// NaK роб. 0,90, Коэффициент безопасности
        /// </summary>
        public double? SafetyK090NaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.SafetyK090];

        /// <summary>
        /// NaK роб. 0,95, Расчетное
        /// </summary>
        public double? Calced095NaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.Calced095];

        /// <summary>
        /// NaK роб. 0,95, Коэффициент безопасности
        /// </summary>
        public double? SafetyK095NaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.SafetyK095];

        /// <summary>
        /// NaK роб. 0,9Ф, Расчетное
        /// </summary>
        public double? Calced0975NaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.Calced0975];

        /// <summary>
        /// NaK роб. 0,9Ф, Коэффициент безопасности
        /// </summary>
        public double? SafetyK0975NaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.SafetyK0975];

        /// <summary>
        /// NaK роб. 0,98, Расчетное
        /// </summary>
        public double? Calced098NaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.Calced098];

        /// <summary>
        /// NaK роб. 0,98, Коэффициент безопасности
        /// </summary>
        public double? SafetyK098NaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.SafetyK098];

        /// <summary>
        /// NaK роб. 0,99, Расчетное
        /// </summary>
        public double? Calced099NaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.Calced099];

        /// <summary>
        /// NaK роб. 0,99, Коэффициент безопасности
        /// </summary>
        public double? SafetyK099NaKSum => _ige?.Normatives[SoilProbeParams.NaKSum][NormParam.SafetyK099];

        #endregion

        #region Нормативные коэфициенты Ca2+

        /// <summary>
        /// Нормативный Ca2+
        /// </summary>
        public double? NormativeCa2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.Normative];

        /// <summary>
        /// Ca2+, Кол-во
        /// </summary>
        public double? CountCa2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.Count];

        /// <summary>
        /// Ca2+, Максимальное значение
        /// </summary>
        public double? MaxCa2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.Max];

        /// <summary>
        /// Ca2+, Минимальное значение
        /// </summary>
        public double? MinCa2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.Min];

        /// <summary>
        /// Ca2+, Cреднее значение
        /// </summary>
        public double? AverageCa2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.Average];

        /// <summary>
        /// Ca2+, Изменчивость, %
        /// </summary>
        public double? VariationCa2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.Variation];

        /// <summary>
        /// Ca2+ 0,85, Расчетное
        /// </summary>
        public double? Calced085Ca2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.Calced085];

        /// <summary>
        /// Ca2+ 0,85, Коэффициент безопасности
        /// </summary>
        public double? SafetyK085Ca2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.SafetyK085];

        /// <summary>
        /// Ca2+ 0,90, Расчетное
        /// </summary>
        public double? Calced090Ca2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.Calced090];

        /// <summary>
        /// Ca2+ 0,90, Коэффициент безопасности
        /// </summary>
        public double? SafetyK090Ca2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.SafetyK090];

        /// <summary>
        /// Ca2+ 0,95, Расчетное
        /// </summary>
        public double? Calced095Ca2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.Calced095];

        /// <summary>
        /// Ca2+ 0,95, Коэффициент безопасности
        /// </summary>
        public double? SafetyK095Ca2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.SafetyK095];

        /// <summary>
        /// Ca2+ 0,9Ф, Расчетное
        /// </summary>
        public double? Calced0975Ca2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.Calced0975];

        /// <summary>
        /// Ca2+ 0,9Ф, Коэффициент безопасности
        /// </summary>
        public double? SafetyK0975Ca2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.SafetyK0975];

        /// <summary>
        /// Ca2+ 0,98, Расчетное
        /// </summary>
        public double? Calced098Ca2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.Calced098];

        /// <summary>
        /// Ca2+ 0,98, Коэффициент безопасности
        /// </summary>
        public double? SafetyK098Ca2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.SafetyK098];

        /// <summary>
        /// Ca2+ 0,99, Расчетное
        /// </summary>
        public double? Calced099Ca2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.Calced099];

        /// <summary>
        /// Ca2+ 0,99, Коэффициент безопасности
        /// </summary>
        public double? SafetyK099Ca2 => _ige?.Normatives[SoilProbeParams.Ca2][NormParam.SafetyK099];

        #endregion

        #region Нормативные коэфициенты Mg2+

        /// <summary>
        /// Нормативный Mg2+
        /// </summary>
        public double? NormativeMg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.Normative];

        /// <summary>
        /// Mg2+, Кол-во
        /// </summary>
        public double? CountMg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.Count];

        /// <summary>
        /// Mg2+, Максимальное значение
        /// </summary>
        public double? MaxMg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.Max];

        /// <summary>
        /// Mg2+, Минимальное значение
        /// </summary>
        public double? MinMg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.Min];

        /// <summary>
        /// Mg2+, Cреднее значение
        /// </summary>
        public double? AverageMg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.Average];

        /// <summary>
        /// Mg2+, Изменчивость, %
        /// </summary>
        public double? VariationMg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.Variation];

        /// <summary>
        /// Mg2+ 0,85, Расчетное
        /// </summary>
        public double? Calced085Mg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.Calced085];

        /// <summary>
        /// Mg2+ 0,85, Коэффициент безопасности
        /// </summary>
        public double? SafetyK085Mg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.SafetyK085];

        /// <summary>
        /// Mg2+ 0,90, Расчетное
        /// </summary>
        public double? Calced090Mg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.Calced090];

        /// <summary>
        /// Mg2+ 0,90, Коэффициент безопасности
        /// </summary>
        public double? SafetyK090Mg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.SafetyK090];

        /// <summary>
        /// Mg2+ 0,95, Расчетное
        /// </summary>
        public double? Calced095Mg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.Calced095];

        /// <summary>
        /// Mg2+ 0,95, Коэффициент безопасности
        /// </summary>
        public double? SafetyK095Mg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.SafetyK095];

        /// <summary>
        /// Mg2+ 0,9Ф, Расчетное
        /// </summary>
        public double? Calced0975Mg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.Calced0975];

        /// <summary>
        /// Mg2+ 0,9Ф, Коэффициент безопасности
        /// </summary>
        public double? SafetyK0975Mg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.SafetyK0975];

        /// <summary>
        /// Mg2+ 0,98, Расчетное
        /// </summary>
        public double? Calced098Mg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.Calced098];

        /// <summary>
        /// Mg2+ 0,98, Коэффициент безопасности
        /// </summary>
        public double? SafetyK098Mg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.SafetyK098];

        /// <summary>
        /// Mg2+ 0,99, Расчетное
        /// </summary>
        public double? Calced099Mg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.Calced099];

        /// <summary>
        /// Mg2+ 0,99, Коэффициент безопасности
        /// </summary>
        public double? SafetyK099Mg2 => _ige?.Normatives[SoilProbeParams.Mg2][NormParam.SafetyK099];

        #endregion

        #region Нормативные коэфициенты Fe

        /// <summary>
        /// Нормативный Fe
        /// </summary>
        public double? NormativeFe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.Normative];

        /// <summary>
        /// Fe, Кол-во
        /// </summary>
        public double? CountFe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.Count];

        /// <summary>
        /// Fe, Максимальное значение
        /// </summary>
        public double? MaxFe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.Max];

        /// <summary>
        /// Fe, Минимальное значение
        /// </summary>
        public double? MinFe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.Min];

        /// <summary>
        /// Fe, Cреднее значение
        /// </summary>
        public double? AverageFe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.Average];

        /// <summary>
        /// Fe, Изменчивость, %
        /// </summary>
        public double? VariationFe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.Variation];

        /// <summary>
        /// Fe 0,85, Расчетное
        /// </summary>
        public double? Calced085Fe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.Calced085];

        /// <summary>
        /// Fe 0,85, Коэффициент безопасности
        /// </summary>
        public double? SafetyK085Fe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.SafetyK085];

        /// <summary>
        /// Fe 0,90, Расчетное
        /// </summary>
        public double? Calced090Fe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.Calced090];

        /// <summary>
        /// Fe 0,90, Коэффициент безопасности
        /// </summary>
        public double? SafetyK090Fe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.SafetyK090];

        /// <summary>
        /// Fe 0,95, Расчетное
        /// </summary>
        public double? Calced095Fe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.Calced095];

        /// <summary>
        /// Fe 0,95, Коэффициент безопасности
        /// </summary>
        public double? SafetyK095Fe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.SafetyK095];

        /// <summary>
        /// Fe 0,9Ф, Расчетное
        /// </summary>
        public double? Calced0975Fe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.Calced0975];

        /// <summary>
        /// Fe 0,9Ф, Коэффициент безопасности
        /// </summary>
        public double? SafetyK0975Fe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.SafetyK0975];

        /// <summary>
        /// Fe 0,98, Расчетное
        /// </summary>
        public double? Calced098Fe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.Calced098];

        /// <summary>
        /// Fe 0,98, Коэффициент безопасности
        /// </summary>
        public double? SafetyK098Fe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.SafetyK098];

        /// <summary>
        /// Fe 0,99, Расчетное
        /// </summary>
        public double? Calced099Fe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.Calced099];

        /// <summary>
        /// Fe 0,99, Коэффициент безопасности
        /// </summary>
        public double? SafetyK099Fe => _ige?.Normatives[SoilProbeParams.Fe][NormParam.SafetyK099];

        #endregion

        #region Нормативные коэфициенты K+Na

        /// <summary>
        /// Нормативный K+Na
        /// </summary>
        public double? NormativeKatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.Normative];

        /// <summary>
        /// K+Na, Кол-во
        /// </summary>
        public double? CountKatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.Count];

        /// <summary>
        /// K+Na, Максимальное значение
        /// </summary>
        public double? MaxKatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.Max];

        /// <summary>
        /// K+Na, Минимальное значение
        /// </summary>
        public double? MinKatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.Min];

        /// <summary>
        /// K+Na, Cреднее значение
        /// </summary>
        public double? AverageKatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.Average];

        /// <summary>
        /// K+Na, Изменчивость, %
        /// </summary>
        public double? VariationKatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.Variation];

        /// <summary>
        /// K+Na 0,85, Расчетное
        /// </summary>
        public double? Calced085KatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.Calced085];

        /// <summary>
        /// K+Na 0,85, Коэффициент безопасности
        /// </summary>
        public double? SafetyK085KatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.SafetyK085];

        /// <summary>
        /// K+Na 0,90, Расчетное
        /// </summary>
        public double? Calced090KatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.Calced090];

        /// <summary>
        /// K+Na 0,90, Коэффициент безопасности
        /// </summary>
        public double? SafetyK090KatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.SafetyK090];

        /// <summary>
        /// K+Na 0,95, Расчетное
        /// </summary>
        public double? Calced095KatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.Calced095];

        /// <summary>
        /// K+Na 0,95, Коэффициент безопасности
        /// </summary>
        public double? SafetyK095KatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.SafetyK095];

        /// <summary>
        /// K+Na 0,9Ф, Расчетное
        /// </summary>
        public double? Calced0975KatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.Calced0975];

        /// <summary>
        /// K+Na 0,9Ф, Коэффициент безопасности
        /// </summary>
        public double? SafetyK0975KatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.SafetyK0975];

        /// <summary>
        /// K+Na 0,98, Расчетное
        /// </summary>
        public double? Calced098KatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.Calced098];

        /// <summary>
        /// K+Na 0,98, Коэффициент безопасности
        /// </summary>
        public double? SafetyK098KatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.SafetyK098];

        /// <summary>
        /// K+Na 0,99, Расчетное
        /// </summary>
        public double? Calced099KatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.Calced099];

        /// <summary>
        /// K+Na 0,99, Коэффициент безопасности
        /// </summary>
        public double? SafetyK099KatSum => _ige?.Normatives[SoilProbeParams.KatSum][NormParam.SafetyK099];

        #endregion

        #region Нормативные коэфициенты CO3 2-

        /// <summary>
        /// Нормативный CO3 2-
        /// </summary>
        public double? NormativeCo32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.Normative];

        /// <summary>
        /// CO3 2-, Кол-во
        /// </summary>
        public double? CountCo32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.Count];

        /// <summary>
        /// CO3 2-, Максимальное значение
        /// </summary>
        public double? MaxCo32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.Max];

        /// <summary>
        /// CO3 2-, Минимальное значение
        /// </summary>
        public double? MinCo32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.Min];

        /// <summary>
        /// CO3 2-, Cреднее значение
        /// </summary>
        public double? AverageCo32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.Average];

        /// <summary>
        /// CO3 2-, Изменчивость, %
        /// </summary>
        public double? VariationCo32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.Variation];

        /// <summary>
        /// CO3 2- 0,85, Расчетное
        /// </summary>
        public double? Calced085Co32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.Calced085];

        /// <summary>
        /// CO3 2- 0,85, Коэффициент безопасности
        /// </summary>
        public double? SafetyK085Co32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.SafetyK085];

        /// <summary>
        /// CO3 2- 0,90, Расчетное
        /// </summary>
        public double? Calced090Co32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.Calced090];

        /// <summary>
        /// CO3 2- 0,90, Коэффициент безопасности
        /// </summary>
        public double? SafetyK090Co32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.SafetyK090];

        /// <summary>
        /// CO3 2- 0,95, Расчетное
        /// </summary>
        public double? Calced095Co32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.Calced095];

        /// <summary>
        /// CO3 2- 0,95, Коэффициент безопасности
        /// </summary>
        public double? SafetyK095Co32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.SafetyK095];

        /// <summary>
        /// CO3 2- 0,9Ф, Расчетное
        /// </summary>
        public double? Calced0975Co32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.Calced0975];

        /// <summary>
        /// CO3 2- 0,9Ф, Коэффициент безопасности
        /// </summary>
        public double? SafetyK0975Co32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.SafetyK0975];

        /// <summary>
        /// CO3 2- 0,98, Расчетное
        /// </summary>
        public double? Calced098Co32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.Calced098];

        /// <summary>
        /// CO3 2- 0,98, Коэффициент безопасности
        /// </summary>
        public double? SafetyK098Co32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.SafetyK098];

        /// <summary>
        /// CO3 2- 0,99, Расчетное
        /// </summary>
        public double? Calced099Co32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.Calced099];

        /// <summary>
        /// CO3 2- 0,99, Коэффициент безопасности
        /// </summary>
        public double? SafetyK099Co32 => _ige?.Normatives[SoilProbeParams.Co32][NormParam.SafetyK099];

        #endregion

        #region Нормативные коэфициенты НCO3 -

        /// <summary>
        /// Нормативный НCO3 -
        /// </summary>
        public double? NormativeHco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.Normative];

        /// <summary>
        /// НCO3 -, Кол-во
        /// </summary>
        public double? CountHco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.Count];

        /// <summary>
        /// НCO3 -, Максимальное значение
        /// </summary>
        public double? MaxHco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.Max];

        /// <summary>
        /// НCO3 -, Минимальное значение
        /// </summary>
        public double? MinHco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.Min];

        /// <summary>
        /// НCO3 -, Cреднее значение
        /// </summary>
        public double? AverageHco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.Average];

        /// <summary>
        /// НCO3 -, Изменчивость, %
        /// </summary>
        public double? VariationHco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.Variation];

        /// <summary>
        /// НCO3 - 0,85, Расчетное
        /// </summary>
        public double? Calced085Hco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.Calced085];

        /// <summary>
        /// НCO3 - 0,85, Коэффициент безопасности
        /// </summary>
        public double? SafetyK085Hco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.SafetyK085];

        /// <summary>
        /// НCO3 - 0,90, Расчетное
        /// </summary>
        public double? Calced090Hco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.Calced090];

        #endregion

    }
}
