using Sybedor.Iges;
using JetBrains.Annotations;
using System.ComponentModel;
using Common.Data;

namespace Reports.Models.IgeReport
{
    /// <summary>
    /// Описание ИГЭ, в том числе в рамках проектов
    /// </summary>
    public partial class IgeInfo
    {
        #region НП1
        #region 0.98-е сдвиги для грунтов
        /// <summary>
        /// с для НП1, кН/м2
        /// </summary>
        [Article("1.6.12.1", NameKind.Sign),
        Description("с, кН/м2") ]
        public double? Calced098ShiftCNp1Kpa => _ige?.Normatives[SoilProbeParams.Np1Shift][NormParam.Avg098Value] * Measure.MPAToKPA;
        /// <summary>
        /// Коэффициент надежности для с, кН/м2 для НП1
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для с, кН/м2 для НП1")]
        public double? SafetyK098ShiftCNp1 => _ige?.Normatives[SoilProbeParams.Np1Shift][NormParam.Avg098Safety];
        /// <summary>
        /// φ для НП1, °
        /// </summary>
        [Article("1.6.12.3", NameKind.Sign),
        Description("φ, °")]
        public double? Calced098ShiftFiNp1 => _ige?.Normatives[SoilProbeParams.FiNp1Shift][NormParam.Avg098Value];
        /// <summary>
        /// Коэффициент надежности для φ, ° для НП1
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для φ, ° для НП1")]
        public double? SafetyK098ShiftFiNp1 => _ige?.Normatives[SoilProbeParams.FiNp1Shift][NormParam.Avg098Safety];
        /// <summary>
        /// tgφ для НП1
        /// </summary>
        [Article("1.6.12.2", NameKind.Sign),
        Description("tgφ")]
        public double? Calced098ShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFiNp1Shift][NormParam.Avg098Value];
        /// <summary>
        /// Коэффициент надежности для tgφ для НП1
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для tgφ для НП1")]
        public double? SafetyK098ShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFiNp1Shift][NormParam.Avg098Safety];
        #endregion
        #endregion
        #region НП2
        #region 0.98-е сдвиги для грунтов
        /// <summary>
        /// с для НП2, тс/м2
        /// </summary>
        [Article("1.6.12.1", NameKind.Sign),
        Description("с, тс/м2")]
        public double? Calced098ShiftCNp2 => _ige?.Normatives[SoilProbeParams.Np2Shift][NormParam.Avg098Value];
        /// <summary>
        /// с для НП2, кН/м2
        /// </summary>
        [Article("1.6.12.1", NameKind.Sign),
        Description("с, кН/м2")]
        public double? Calced098ShiftCNp2Kpa => _ige?.Normatives[SoilProbeParams.Np2Shift][NormParam.Avg098Value] * Measure.MPAToKPA;
        /// <summary>
        /// Коэффициент надежности для с, тс/м2 для НП2
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для с, тс/м2 для НП2")]
        public double? SafetyK098ShiftCNp2 => _ige?.Normatives[SoilProbeParams.Np2Shift][NormParam.Avg098Safety];
        /// <summary>
        /// φ для НП2, °
        /// </summary>
        [Article("1.6.12.3", NameKind.Sign),
        Description("φ, °")]
        public double? Calced098ShiftFiNp2 => _ige?.Normatives[SoilProbeParams.FiNp2Shift][NormParam.Avg098Value];
        /// <summary>
        /// Коэффициент надежности для φ, ° для НП2
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для φ, ° для НП2")]
        public double? SafetyK098ShiftFiNp2 => _ige?.Normatives[SoilProbeParams.FiNp2Shift][NormParam.Avg098Safety];
        /// <summary>
        /// tgφ для НП2
        /// </summary>
        [Article("1.6.12.2", NameKind.Sign),
        Description("tgφ")]
        public double? Calced098ShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFiNp2Shift][NormParam.Avg098Value];
        /// <summary>
        /// Коэффициент надежности для tgφ для НП2
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для tgφ для НП2")]
        public double? SafetyK098ShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFiNp2Shift][NormParam.Avg098Safety];
        #endregion
        #endregion
        #region НП3
        #region 0.98-е сдвиги для грунтов
        /// <summary>
        /// с для НП3, тс/м2
        /// </summary>
        [Article("1.6.12.1", NameKind.Sign),
        Description("с, тс/м2")]
        public double? Calced098ShiftCNp3 => _ige?.Normatives[SoilProbeParams.Np3Shift][NormParam.Avg098Value];
        /// <summary>
        /// с для НП3, кН/м2
        /// </summary>
        [Article("1.6.12.1", NameKind.Sign),
        Description("с, кН/м2")]
        public double? Calced098ShiftCNp3Kpa => _ige?.Normatives[SoilProbeParams.Np3Shift][NormParam.Avg098Value] * Measure.MPAToKPA;
        /// <summary>
        /// Коэффициент надежности для с, тс/м2 для НП3
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для с, тс/м2 для НП3")]
        public double? SafetyK098ShiftCNp3 => _ige?.Normatives[SoilProbeParams.Np3Shift][NormParam.Avg098Safety];
        /// <summary>
        /// φ для НП3, °
        /// </summary>
        [Article("1.6.12.3", NameKind.Sign),
        Description("φ, °")]
        public double? Calced098ShiftFiNp3 => _ige?.Normatives[SoilProbeParams.FiNp3Shift][NormParam.Avg098Value];
        /// <summary>
        /// Коэффициент надежности для φ, ° для НП3
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для φ, ° для НП3")]
        public double? SafetyK098ShiftFiNp3 => _ige?.Normatives[SoilProbeParams.FiNp3Shift][NormParam.Avg098Safety];
        /// <summary>
        /// tgφ для НП3
        /// </summary>
        [Article("1.6.12.2", NameKind.Sign),
        Description("tgφ")]
        public double? Calced098ShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiNp3Shift][NormParam.Avg098Value];
        /// <summary>
        /// Коэффициент надежности для tgφ для НП3
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для tgφ для НП3")]
        public double? SafetyK098ShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiNp3Shift][NormParam.Avg098Safety];
        #endregion
        #endregion
        #region НП1
        #region 0.99-е сдвиги для грунтов
        /// <summary>
        /// 1.6.13.1 с для НП1, тс/м2
        /// </summary>  
        [Article("1.6.13.1", NameKind.Sign),
        Description("с, тс/м2")]
        public double? Calced099ShiftCNp1 => _ige?.Normatives[SoilProbeParams.Np1Shift][NormParam.Avg099Value];
        /// <summary>
        /// 1.6.13.1 с для НП1, кН/м2
        /// </summary>
        [Article("1.6.13.1", NameKind.Sign),
        Description("с, кН/м2") ]
        public double? Calced099ShiftCNp1Kpa => _ige?.Normatives[SoilProbeParams.Np1Shift][NormParam.Avg099Value] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.13.4 Коэффициент надежности для с, тс/м2 для НП1
        /// </summary>
        [Article("1.6.13.4", NameKind.Sign),
         Description("Коэффициент надежности для с, тс/м2 для НП1")]
        public double? SafetyK099ShiftCNp1 => _ige?.Normatives[SoilProbeParams.Np1Shift][NormParam.Avg099Safety];
        /// <summary>
        /// 1.6.13.3 φ для НП1, °
        /// </summary>
        [Article("1.6.13.3", NameKind.Sign),
        Description("φ, °")]
        public double? Calced099ShiftFiNp1 => _ige?.Normatives[SoilProbeParams.FiNp1Shift][NormParam.Avg099Value];
        /// <summary>
        /// 1.6.13.4 Коэффициент надежности для φ, ° для НП1
        /// </summary>
        [Article("1.6.13.4", NameKind.Sign),
         Description("Коэффициент надежности для φ, ° для НП1")]
        public double? SafetyK099ShiftFiNp1 => _ige?.Normatives[SoilProbeParams.FiNp1Shift][NormParam.Avg099Safety];
        /// <summary>
        /// 1.6.13.2 tgφ для НП1
        /// </summary>
        [Article("1.6.13.2", NameKind.Sign),
        Description("tgφ")]
        public double? Calced099ShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFiNp1Shift][NormParam.Avg099Value];
        /// <summary>
        /// 1.6.13.4 Коэффициент надежности для tgφ для НП1
        /// </summary>
        [Article("1.6.13.4", NameKind.Sign),
         Description("Коэффициент надежности для tgφ для НП1")]
        public double? SafetyK099ShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFiNp1Shift][NormParam.Avg099Safety];
        #endregion
        #endregion
        #region НП2
        #region 0.99-е сдвиги для грунтов
        /// <summary>
        /// 1.6.13.1 с для НП2, тс/м2
        /// </summary>  
        [Article("1.6.13.1", NameKind.Sign),
        Description("с, тс/м2")]
        public double? Calced099ShiftCNp2 => _ige?.Normatives[SoilProbeParams.Np2Shift][NormParam.Avg099Value];
        /// <summary>
        /// 1.6.13.1 с для НП2, кН/м2
        /// </summary>
        [Article("1.6.13.1", NameKind.Sign),
        Description("с, кН/м2")]
        public double? Calced099ShiftCNp2Kpa => _ige?.Normatives[SoilProbeParams.Np2Shift][NormParam.Avg099Value] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.13.4 Коэффициент надежности для с, тс/м2 для НП2
        /// </summary>
        [Article("1.6.13.4", NameKind.Sign),
         Description("Коэффициент надежности для с, тс/м2 для НП2")]
        public double? SafetyK099ShiftCNp2 => _ige?.Normatives[SoilProbeParams.Np2Shift][NormParam.Avg099Safety];
        /// <summary>
        /// 1.6.13.3 φ для НП2, °
        /// </summary>
        [Article("1.6.13.3", NameKind.Sign),
        Description("φ, °")]
        public double? Calced099ShiftFiNp2 => _ige?.Normatives[SoilProbeParams.FiNp2Shift][NormParam.Avg099Value];
        /// <summary>
        /// 1.6.13.4 Коэффициент надежности для φ, ° для НП2
        /// </summary>
        [Article("1.6.13.4", NameKind.Sign),
         Description("Коэффициент надежности для φ, ° для НП2")]
        public double? SafetyK099ShiftFiNp2 => _ige?.Normatives[SoilProbeParams.FiNp2Shift][NormParam.Avg099Safety];
        /// <summary>
        /// 1.6.13.2 tgφ для НП2
        /// </summary>
        [Article("1.6.13.2", NameKind.Sign),
        Description("tgφ")]
        public double? Calced099ShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFiNp2Shift][NormParam.Avg099Value];
        /// <summary>
        /// 1.6.13.4 Коэффициент надежности для tgφ для НП2
        /// </summary>
        [Article("1.6.13.4", NameKind.Sign),
         Description("Коэффициент надежности для tgφ для НП2")]
        public double? SafetyK099ShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFiNp2Shift][NormParam.Avg099Safety];
        #endregion
        #endregion
        #region НП3
        #region 0.99-е сдвиги для грунтов
        /// <summary>
        /// 1.6.13.1 с для НП3, тс/м2
        /// </summary>      
        [Article("1.6.13.1", NameKind.Sign),
        Description("с, тс/м2")]
        public double? Calced099ShiftCNp3 => _ige?.Normatives[SoilProbeParams.Np3Shift][NormParam.Avg099Value];
        /// <summary>
        /// 1.6.13.1 с для НП3, кН/м2
        /// </summary>
        [Article("1.6.13.1", NameKind.Sign),
        Description("с, кН/м2")]
        public double? Calced099ShiftCNp3Kpa => _ige?.Normatives[SoilProbeParams.Np3Shift][NormParam.Avg099Value] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.13.4 Коэффициент надежности для с, тс/м2 для НП3
        /// </summary>
        [Article("1.6.13.4", NameKind.Sign),
         Description("Коэффициент надежности для с, тс/м2 для НП3")]
        public double? SafetyK099ShiftCNp3 => _ige?.Normatives[SoilProbeParams.Np3Shift][NormParam.Avg099Safety];
        /// <summary>
        ///  1.6.13.3 φ для НП3, °
        /// </summary>
        [Article("1.6.13.3", NameKind.Sign),
        Description("φ, °")]
        public double? Calced099ShiftFiNp3 => _ige?.Normatives[SoilProbeParams.FiNp3Shift][NormParam.Avg099Value];
        /// <summary>
        /// 1.6.13.4 Коэффициент надежности для φ, ° для НП3
        /// </summary>
        [Article("1.6.13.4", NameKind.Sign),
         Description("Коэффициент надежности для φ, ° для НП3")]
        public double? SafetyK099ShiftFiNp3 => _ige?.Normatives[SoilProbeParams.FiNp3Shift][NormParam.Avg099Safety];
        /// <summary>
        /// 1.6.13.2 tgφ для НП3
        /// </summary>
        [Article("1.6.13.2", NameKind.Sign),
        Description("tgφ")]
        public double? Calced099ShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiNp3Shift][NormParam.Avg099Value];
        /// <summary>
        /// 1.6.13.4 Коэффициент надежности для tgφ для НП3
        /// </summary>
        [Article("1.6.13.4", NameKind.Sign),
         Description("Коэффициент надежности для tgφ для НП3")]
        public double? SafetyK099ShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiNp3Shift][NormParam.Avg099Safety];
        #endregion
        #endregion
        #region ПН1
        /// <summary>
        /// 1.6.1	с для ПН1, тс/м2
        /// </summary>
        [Article("1.6.1", NameKind.Sign),
        Description("с, тс/м2"),
        Cached]
        public double? NormativeShiftCNv1 => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Value];
        /// <summary>
        /// 1.6.1	с для ПН1, кН/м2
        /// </summary>
        [Article("1.6.1", NameKind.Sign),
        Description("с, кН/м2"),
        Cached]
        public double? NormativeShiftCNv1Kpa => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Value] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.1	φ для ПН1, °
        /// </summary>
        [Article("1.6.1", NameKind.Sign),
        Description("φ, °"),
        Cached]
        public double? NormativeShiftFiNv1 => _ige?.Normatives[SoilProbeParams.Fi1Shift][NormParam.Value];
        /// <summary>
        /// 1.6.1	tgφ для ПН1
        /// </summary>
        [Article("1.6.1", NameKind.Sign),
        Description("tgφ"),
        Cached]
        public double? NormativeShiftTanFiNv1 => _ige?.Normatives[SoilProbeParams.TanFi1Shift][NormParam.Value];
        /// <summary>
        ///  1.6.2	Кол-во совокупностей для ПН1
        /// </summary>
        [Article("1.6.2", NameKind.Sign),
        Description("Кол-во совокупностей"),
        Cached]
        public double? CountShiftCNv1 => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Count];
        /// <summary>
        /// 1.6.2	Кол-во совокупностей для ПН1
        /// </summary>
        [Article("1.6.2", NameKind.Sign),
        Description("Кол-во совокупностей"),
        Cached]
        public double? CountShiftFiNv1 => _ige?.Normatives[SoilProbeParams.Fi1Shift][NormParam.Count];
        /// <summary>
        ///  1.6.2	Кол-во совокупностей для ПН1
        /// </summary>
        [Article("1.6.2", NameKind.Sign),
        Description("Кол-во совокупностей"),
        Cached]
        public double? CountShiftTanFiNv1 => _ige?.Normatives[SoilProbeParams.TanFi1Shift][NormParam.Count];
        /// <summary>
        /// 1.6.3	Максимальный с для ПН1, тс/м2
        /// </summary>
        [Article("1.6.3", NameKind.Sign),
        Description("Максимальный с, тс/м2"),
        Cached]
        public double? MaxShiftCNv1 => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Max];
        /// <summary>
        /// 1.6.3	Максимальный с для ПН1, кН/м2
        /// </summary>
        [Article("1.6.3", NameKind.Sign),
        Description("Максимальный с, кН/м2"),
        Cached]
        public double? MaxShiftCNv1Kpa => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Max] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.3	Максимальный φ для ПН1, °
        /// </summary>
        [Article("1.6.3", NameKind.Sign),
        Description("Максимальный φ, °"),
        Cached]
        public double? MaxShiftFiNv1 => _ige?.Normatives[SoilProbeParams.Fi1Shift][NormParam.Max];
        /// <summary>
        /// 1.6.3	Максимальный tgφ для ПН1
        /// </summary>
        [Article("1.6.3", NameKind.Sign),
        Description("Максимальный tgφ"),
        Cached]
        public double? MaxShiftTanFiNv1 => _ige?.Normatives[SoilProbeParams.TanFi1Shift][NormParam.Max];
        /// <summary>
        /// 1.6.4	Минимальный с для ПН1, тс/м2
        /// </summary>
        [Article("1.6.4", NameKind.Sign),
        Description("Минимальный с, тс/м2"),
        Cached]
        public double? MinShiftCNv1 => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Min];
        /// <summary>
        /// 1.6.4	Минимальный с для ПН1, кН/м2
        /// </summary>
        [Article("1.6.4", NameKind.Sign),
        Description("Минимальный с, кН/м2"),
        Cached]
        public double? MinShiftCNv1Kpa => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Min] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.4	Минимальный φ для ПН1, °
        /// </summary>
        [Article("1.6.4", NameKind.Sign),
        Description("Минимальный φ, °"),
        Cached]
        public double? MinShiftFiNv1 => _ige?.Normatives[SoilProbeParams.Fi1Shift][NormParam.Min];
        /// <summary>
        /// 1.6.4	Минимальный tgφ для ПН1
        /// </summary>
        [Article("1.6.4", NameKind.Sign),
        Description("Минимальный tgφ"),
        Cached]
        public double? MinShiftTanFiNv1 => _ige?.Normatives[SoilProbeParams.TanFi1Shift][NormParam.Min];
        /// <summary>
        /// 1.6.5	Средний c для ПН1, тс/м2
        /// </summary>
        [Article("1.6.5", NameKind.Sign),
        Description("Средний с, тс/м2"),
        Cached]
        public double? AverageShiftCNv1 => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Avg];
        /// <summary>
        /// 1.6.5	Средний c для ПН1, кН/м2
        /// </summary>
        [Article("1.6.5", NameKind.Sign),
        Description("Средний с, кН/м2"),
        Cached]
        public double? AverageShiftCNv1Kpa => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Avg] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.5	Средний φ для ПН1, °
        /// </summary>
        [Article("1.6.5", NameKind.Sign),
        Description("Средний φ, °"),
        Cached]
        public double? AverageShiftFiNv1 => _ige?.Normatives[SoilProbeParams.Fi1Shift][NormParam.Avg];
        /// <summary>
        /// 1.6.5	Средний tgφ для ПН1
        /// </summary>
        [Article("1.6.5", NameKind.Sign),
        Description("Средний tgφ"),
        Cached]
        public double? AverageShiftTanFiNv1 => _ige?.Normatives[SoilProbeParams.TanFi1Shift][NormParam.Avg];
        /// <summary>
        /// 1.6.6	Коэффициент вариации c для ПН1, тс/м2
        /// </summary>
        [Article("1.6.6", NameKind.Sign),
        Description("Коэффициент вариации с, тс/м2"),
        Cached]
        public double? VariationShiftCNv1 => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Var];
        /// <summary>
        /// 1.6.6	Коэффициент вариации c для ПН1, кН/м2
        /// </summary>
        [Article("1.6.6", NameKind.Sign),
        Description("Коэффициент вариации с, кН/м2"),
        Cached]
        public double? VariationShiftCNv1Kpa => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Var];
        /// <summary>
        /// 1.6.6	Коэффициент вариации φ для ПН1, °
        /// </summary>
        [Article("1.6.6", NameKind.Sign),
        Description("Коэффициент вариации φ, °"),
        Cached]
        public double? VariationShiftFiNv1 => _ige?.Normatives[SoilProbeParams.Fi1Shift][NormParam.Var];
        /// <summary>
        /// 1.6.6	Коэффициент вариации tgφ для ПН1
        /// </summary>
        [Article("1.6.6", NameKind.Sign),
        Description("Коэффициент вариации tgφ"),
        Cached]
        public double? VariationShiftTanFiNv1 => _ige?.Normatives[SoilProbeParams.TanFi1Shift][NormParam.Var];
        /// <summary>
        /// 1.6.12.1 с для ПН1 (для НП1), тс/м2
        /// </summary>
        [Article("1.6.12.1", NameKind.Sign),
        Description("с, тс/м2"),
        Cached]
        public double? Calced085ShiftCNv1 => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Avg085Value];
        /// <summary>
        /// 1.6.12.1 с для ПН1 (для НП1), кН/м2
        /// </summary>
        [Article("1.6.12.1", NameKind.Sign),
        Description("с, кН/м2") ,
        Cached]
        public double? Calced085ShiftCNv1Kpa => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Avg085Value] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.12.4 Коэффициент надежности для с, тс/м2 для ПН1 (для НП1)
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для с, тс/м2 для ПН1 (для НП1)"),
        Cached]
        public double? SafetyK085ShiftCNv1 => _ige?.Normatives[SoilProbeParams.Pn1Shift][NormParam.Avg085Safety];
        /// <summary>
        /// 1.6.12.3 φ для ПН1 (для НП1), °
        /// </summary>
        [Article("1.6.12.3", NameKind.Sign),
        Description("φ, °"),
        Cached]
        public double? Calced085ShiftFiNv1 => _ige?.Normatives[SoilProbeParams.Fi1Shift][NormParam.Avg085Value];
        /// <summary>
        ///  1.6.12.4 Коэффициент надежности для φ, ° для ПН1 (для НП1)
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для φ, ° для ПН1 (для НП1)"),
        Cached]
        public double? SafetyK085ShiftFiNv1 => _ige?.Normatives[SoilProbeParams.Fi1Shift][NormParam.Avg085Safety];
        /// <summary>
        /// 1.6.12.2 tgφ для ПН1 (для НП1)
        /// </summary>
        [Article("1.6.12.2", NameKind.Sign),
        Description("tgφ"),
        Cached]
        public double? Calced085ShiftTanFiNv1 => _ige?.Normatives[SoilProbeParams.TanFi1Shift][NormParam.Avg085Value];
        /// <summary>
        /// 1.6.12.4 Коэффициент надежности для tgφ для ПН1 (для НП1)
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для tgφ для ПН1 (для НП1)"),
        Cached]
        public double? SafetyK085ShiftTanFiNv1 => _ige?.Normatives[SoilProbeParams.TanFi1Shift][NormParam.Avg085Safety];
        #endregion
        #region ПН2
        /// <summary>
        /// 1.6.1	с для ПН2, тс/м2
        /// </summary>
        [Article("1.6.1", NameKind.Sign),
        Description("с, тс/м2"),
        Cached]
        public double? NormativeShiftCNv2 => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Value];
        /// <summary>
        /// 1.6.1	с для ПН2, кН/м2
        /// </summary>
        [Article("1.6.1", NameKind.Sign),
        Description("с, кН/м2"),
        Cached]
        public double? NormativeShiftCNv2Kpa => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Value] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.1	φ для ПН2, °
        /// </summary>
        [Article("1.6.1", NameKind.Sign),
        Description("φ, °"),
        Cached]
        public double? NormativeShiftFiNv2 => _ige?.Normatives[SoilProbeParams.Fi2Shift][NormParam.Value];
        /// <summary>
        /// 1.6.1	tgφ для ПН2
        /// </summary>
        [Article("1.6.1", NameKind.Sign),
        Description("tgφ"),
        Cached]
        public double? NormativeShiftTanFiNv2 => _ige?.Normatives[SoilProbeParams.TanFi2Shift][NormParam.Value];
        /// <summary>
        ///  1.6.2	Кол-во совокупностей для ПН2
        /// </summary>
        [Article("1.6.2", NameKind.Sign),
        Description("Кол-во совокупностей"),
        Cached]
        public double? CountShiftCNv2 => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Count];
        /// <summary>
        /// 1.6.2	Кол-во совокупностей для ПН2
        /// </summary>
        [Article("1.6.2", NameKind.Sign),
        Description("Кол-во совокупностей"),
        Cached]
        public double? CountShiftFiNv2 => _ige?.Normatives[SoilProbeParams.Fi2Shift][NormParam.Count];
        /// <summary>
        ///  1.6.2	Кол-во совокупностей для ПН2
        /// </summary>
        [Article("1.6.2", NameKind.Sign),
        Description("Кол-во совокупностей"),
        Cached]
        public double? CountShiftTanFiNv2 => _ige?.Normatives[SoilProbeParams.TanFi2Shift][NormParam.Count];
        /// <summary>
        /// 1.6.3	Максимальный с для ПН2, тс/м2
        /// </summary>
        [Article("1.6.3", NameKind.Sign),
        Description("Максимальный с, тс/м2"),
        Cached]
        public double? MaxShiftCNv2 => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Max];
        /// <summary>
        /// 1.6.3	Максимальный с для ПН2, кН/м2
        /// </summary>
        [Article("1.6.3", NameKind.Sign),
        Description("Максимальный с, кН/м2"),
        Cached]
        public double? MaxShiftCNv2Kpa => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Max] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.3	Максимальный φ для ПН2, °
        /// </summary>
        [Article("1.6.3", NameKind.Sign),
        Description("Максимальный φ, °"),
        Cached]
        public double? MaxShiftFiNv2 => _ige?.Normatives[SoilProbeParams.Fi2Shift][NormParam.Max];
        /// <summary>
        /// 1.6.3	Максимальный tgφ для ПН2
        /// </summary>
        [Article("1.6.3", NameKind.Sign),
        Description("Максимальный tgφ"),
        Cached]
        public double? MaxShiftTanFiNv2 => _ige?.Normatives[SoilProbeParams.TanFi2Shift][NormParam.Max];
        /// <summary>
        /// 1.6.4	Минимальный с для ПН2, тс/м2
        /// </summary>
        [Article("1.6.4", NameKind.Sign),
        Description("Минимальный с, тс/м2"),
        Cached]
        public double? MinShiftCNv2 => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Min];
        /// <summary>
        /// 1.6.4	Минимальный с для ПН2, кН/м2
        /// </summary>
        [Article("1.6.4", NameKind.Sign),
        Description("Минимальный с, кН/м2"),
        Cached]
        public double? MinShiftCNv2Kpa => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Min] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.4	Минимальный φ для ПН2, °
        /// </summary>
        [Article("1.6.4", NameKind.Sign),
        Description("Минимальный φ, °"),
        Cached]
        public double? MinShiftFiNv2 => _ige?.Normatives[SoilProbeParams.Fi2Shift][NormParam.Min];
        /// <summary>
        /// 1.6.4	Минимальный tgφ для ПН2
        /// </summary>
        [Article("1.6.4", NameKind.Sign),
        Description("Минимальный tgφ"),
        Cached]
        public double? MinShiftTanFiNv2 => _ige?.Normatives[SoilProbeParams.TanFi2Shift][NormParam.Min];
        /// <summary>
        /// 1.6.5	Средний c для ПН2, тс/м2
        /// </summary>
        [Article("1.6.5", NameKind.Sign),
        Description("Средний с, тс/м2"),
        Cached]
        public double? AverageShiftCNv2 => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Avg];
        /// <summary>
        /// 1.6.5	Средний c для ПН2, кН/м2
        /// </summary>
        [Article("1.6.5", NameKind.Sign),
        Description("Средний с, кН/м2"),
        Cached]
        public double? AverageShiftCNv2Kpa => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Avg] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.5	Средний φ для ПН2, °
        /// </summary>
        [Article("1.6.5", NameKind.Sign),
        Description("Средний φ, °"),
        Cached]
        public double? AverageShiftFiNv2 => _ige?.Normatives[SoilProbeParams.Fi2Shift][NormParam.Avg];
        /// <summary>
        /// 1.6.5	Средний tgφ для ПН2
        /// </summary>
        [Article("1.6.5", NameKind.Sign),
        Description("Средний tgφ"),
        Cached]
        public double? AverageShiftTanFiNv2 => _ige?.Normatives[SoilProbeParams.TanFi2Shift][NormParam.Avg];
        /// <summary>
        /// 1.6.6	Коэффициент вариации c для ПН2, тс/м2
        /// </summary>
        [Article("1.6.6", NameKind.Sign),
        Description("Коэффициент вариации с, тс/м2"),
        Cached]
        public double? VariationShiftCNv2 => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Var];
        /// <summary>
        /// 1.6.6	Коэффициент вариации c для ПН2, кН/м2
        /// </summary>
        [Article("1.6.6", NameKind.Sign),
        Description("Коэффициент вариации с, кН/м2"),
        Cached]
        public double? VariationShiftCNv2Kpa => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Var];
        /// <summary>
        /// 1.6.6	Коэффициент вариации φ для ПН2, °
        /// </summary>
        [Article("1.6.6", NameKind.Sign),
        Description("Коэффициент вариации φ, °"),
        Cached]
        public double? VariationShiftFiNv2 => _ige?.Normatives[SoilProbeParams.Fi2Shift][NormParam.Var];
        /// <summary>
        /// 1.6.6	Коэффициент вариации tgφ для ПН2
        /// </summary>
        [Article("1.6.6", NameKind.Sign),
        Description("Коэффициент вариации tgφ"),
        Cached]
        public double? VariationShiftTanFiNv2 => _ige?.Normatives[SoilProbeParams.TanFi2Shift][NormParam.Var];
        /// <summary>
        /// 1.6.12.1 с для ПН2 (для НП2), тс/м2
        /// </summary>
        [Article("1.6.12.1", NameKind.Sign),
        Description("с, тс/м2"),
        Cached]
        public double? Calced085ShiftCNv2 => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Avg085Value];
        /// <summary>
        /// 1.6.12.1 с для ПН2 (для НП2), кН/м2
        /// </summary>
        [Article("1.6.12.1", NameKind.Sign),
        Description("с, кН/м2"),
        Cached]
        public double? Calced085ShiftCNv2Kpa => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Avg085Value] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.12.4 Коэффициент надежности для с, тс/м2 для ПН2 (для НП2)
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для с, тс/м2 для ПН2 (для НП2)"),
        Cached]
        public double? SafetyK085ShiftCNv2 => _ige?.Normatives[SoilProbeParams.Pn2Shift][NormParam.Avg085Safety];
        /// <summary>
        /// 1.6.12.3 φ для ПН2 (для НП2), °
        /// </summary>
        [Article("1.6.12.3", NameKind.Sign),
        Description("φ, °"),
        Cached]
        public double? Calced085ShiftFiNv2 => _ige?.Normatives[SoilProbeParams.Fi2Shift][NormParam.Avg085Value];
        /// <summary>
        /// 1.6.12.4 Коэффициент надежности для φ, ° для ПН2 (для НП2)
        /// </summary>
        [Article("1.6.12.4", NameKind.Sign),
         Description("Коэффициент надежности для φ, ° для ПН2 (для НП2)"),
        Cached]
        public double? SafetyK085ShiftFiNv2 => _ige?.Normatives[SoilProbeParams.Fi2Shift][NormParam.Avg085Safety];
        /// <summary>
        /// 1.6.12.2 tgφ для ПН2 (для НП2)
        /// </summary>
        [Article("1.6.12.2", NameKind.Sign),
        Description("tgφ"),
        Cached]
        public double? Calced085ShiftTanFiNv2 => _ige?.Normatives[SoilProbeParams.TanFi2Shift][NormParam.Avg085Value];
        #endregion
        #region ПН3
        /// <summary>
        /// 1.6.1	с для ПН3, тс/м2
        /// </summary>
        [Article("1.6.1", NameKind.Sign),
        Description("с, тс/м2"),
        Cached]
        public double? NormativeShiftCNv3 => _ige?.Normatives[SoilProbeParams.Pn3Shift][NormParam.Value];
        /// <summary>
        /// 1.6.1	с для ПН3, кН/м2
        /// </summary>
        [Article("1.6.1", NameKind.Sign),
        Description("с, кН/м2"),
        Cached]
        public double? NormativeShiftCNv3Kpa => _ige?.Normatives[SoilProbeParams.Pn3Shift][NormParam.Value] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.1	φ для ПН3, °
        /// </summary>
        [Article("1.6.1", NameKind.Sign),
        Description("φ, °"),
        Cached]
        public double? NormativeShiftFiNv3 => _ige?.Normatives[SoilProbeParams.Fi3Shift][NormParam.Value];
        /// <summary>
        /// 1.6.1	tgφ для ПН3
        /// </summary>
        [Article("1.6.1", NameKind.Sign),
        Description("tgφ"),
        Cached]
        public double? NormativeShiftTanFiNv3 => _ige?.Normatives[SoilProbeParams.TanFi3Shift][NormParam.Value];
        /// <summary>
        ///  1.6.2	Кол-во совокупностей для ПН3
        /// </summary>
        [Article("1.6.2", NameKind.Sign),
        Description("Кол-во совокупностей"),
        Cached]
        public double? CountShiftCNv3 => _ige?.Normatives[SoilProbeParams.Pn3Shift][NormParam.Count];
        /// <summary>
        /// 1.6.2	Кол-во совокупностей для ПН3
        /// </summary>
        [Article("1.6.2", NameKind.Sign),
        Description("Кол-во совокупностей"),
        Cached]
        public double? CountShiftFiNv3 => _ige?.Normatives[SoilProbeParams.Fi3Shift][NormParam.Count];
        /// <summary>
        ///  1.6.2	Кол-во совокупностей для ПН3
        /// </summary>
        [Article("1.6.2", NameKind.Sign),
        Description("Кол-во совокупностей"),
        Cached]
        public double? CountShiftTanFiNv3 => _ige?.Normatives[SoilProbeParams.TanFi3Shift][NormParam.Count];
        /// <summary>
        /// 1.6.3	Максимальный с для ПН3, тс/м2
        /// </summary>
        [Article("1.6.3", NameKind.Sign),
        Description("Максимальный с, тс/м2"),
        Cached]
        public double? MaxShiftCNv3 => _ige?.Normatives[SoilProbeParams.Pn3Shift][NormParam.Max];
        /// <summary>
        /// 1.6.3	Максимальный с для ПН3, кН/м2
        /// </summary>
        [Article("1.6.3", NameKind.Sign),
        Description("Максимальный с, кН/м2"),
        Cached]
        public double? MaxShiftCNv3Kpa => _ige?.Normatives[SoilProbeParams.Pn3Shift][NormParam.Max] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.3	Максимальный φ для ПН3, °
        /// </summary>
        [Article("1.6.3", NameKind.Sign),
        Description("Максимальный φ, °"),
        Cached]
        public double? MaxShiftFiNv3 => _ige?.Normatives[SoilProbeParams.Fi3Shift][NormParam.Max];
        /// <summary>
        /// 1.6.3	Максимальный tgφ для ПН3
        /// </summary>
        [Article("1.6.3", NameKind.Sign),
        Description("Максимальный tgφ"),
        Cached]
        public double? MaxShiftTanFiNv3 => _ige?.Normatives[SoilProbeParams.TanFi3Shift][NormParam.Max];
        /// <summary>
        /// 1.6.4	Минимальный с для ПН3, тс/м2
        /// </summary>
        [Article("1.6.4", NameKind.Sign),
        Description("Минимальный с, тс/м2"),
        Cached]
        public double? MinShiftCNv3 => _ige?.Normatives[SoilProbeParams.Pn3Shift][NormParam.Min];
        /// <summary>
        /// 1.6.4	Минимальный с для ПН3, кН/м2
        /// </summary>
        [Article("1.6.4", NameKind.Sign),
        Description("Минимальный с, кН/м2"),
        Cached]
        public double? MinShiftCNv3Kpa => _ige?.Normatives[SoilProbeParams.Pn3Shift][NormParam.Min] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.4	Минимальный φ для ПН3, °
        /// </summary>
        [Article("1.6.4", NameKind.Sign),
        Description("Минимальный φ, °"),
        Cached]
        public double? MinShiftFiNv3 => _ige?.Normatives[SoilProbeParams.Fi3Shift][NormParam.Min];
        /// <summary>
        /// 1.6.4	Минимальный tgφ для ПН3
        /// </summary>
        [Article("1.6.4", NameKind.Sign),
        Description("Минимальный tgφ"),
        Cached]
        public double? MinShiftTanFiNv3 => _ige?.Normatives[SoilProbeParams.TanFi3Shift][NormParam.Min];
        /// <summary>
        /// 1.6.5	Средний c для ПН3, тс/м2
        /// </summary>
        [Article("1.6.5", NameKind.Sign),
        Description("Средний с, тс/м2"),
        Cached]
        public double? AverageShiftCNv3 => _ige?.Normatives[SoilProbeParams.Pn3Shift][NormParam.Avg];
        /// <summary>
        /// 1.6.5	Средний c для ПН3, кН/м2
        /// </summary>
        [Article("1.6.5", NameKind.Sign),
        Description("Средний с, кН/м2"),
        Cached]
        public double? AverageShiftCNv3Kpa => _ige?.Normatives[SoilProbeParams.Pn3Shift][NormParam.Avg] * Measure.MPAToKPA;
        /// <summary>
        /// 1.6.5	Средний φ для ПН3, °
        /// </summary>
        [Article("1.6.5", NameKind.Sign),
        Description("Средний φ, °"),
        Cached]
        public double? AverageShiftFiNv3 => _ige?.Normatives[SoilProbeParams.Fi3Shift][NormParam.Avg];
        /// <summary>
        /// 1.6.5	Средний tgφ для ПН3
        /// </summary>
        [Article("1.6.5", NameKind.Sign),
        Description("Средний tgφ"),
        Cached]
        public double? AverageShiftTanFiNv3 => _ige?.Normatives[SoilProbeParams.TanFi3Shift][NormParam.Avg];
        /// <summary>
        /// 1.6.6	Коэффициент вариации c для ПН3, тс/м2
        /// </summary>
        [Article("1.6.6", NameKind.Sign),
        Description("Коэффициент вариации с, тс/м2"),
        Cached]
        public double? VariationShiftCNv3 => _ige?.Normatives[SoilProbeParams.Pn3Shift][NormParam.Var];
        /// <summary>
        /// 1.6.6	Коэффициент вариации c для ПН3, кН/м2
        /// </summary>
        [Article("1.6.6", NameKind.Sign),
        Description("Коэффициент вариации с, кН/м2"),
        Cached]
        public double? VariationShiftCNv3Kpa => _ige?.Normatives[SoilProbeParams.Pn3Shift][NormParam.Var];
        /// <summary>
        /// 1.6.6	Коэффициент вариации φ для ПН3, °
        /// </summary>
        [Article("1.6.6", NameKind.Sign),
        Description("Коэффициент вариации φ, °"),
        Cached]
        public double? VariationShiftFiNv3 => _ige?.Normatives[SoilProbeParams.Fi3Shift][NormParam.Var];
        /// <summary>
        /// 1.6.6	Коэффициент вариации tgφ для ПН3
        /// </summary>
        [Article("1.6.6", NameKind.Sign),
        Description("Коэффициент вариации tgφ"),
        Cached]
        public double? VariationShiftTanFiNv3 => _ige?.Normatives[SoilProbeParams.TanFi3Shift][NormParam.Var];
        #endregion
    }
}
