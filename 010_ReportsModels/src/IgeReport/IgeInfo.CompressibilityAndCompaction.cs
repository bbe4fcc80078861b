using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        //А18 Нормативное – Еk_0.98 (Ек є константа)
        public double? Calced098Ek => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Calced098];

        //А19 Коэффициент запаса – Еk_0.98 (Ек є константа)
        public double? SafetyK098Ek => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Safety098];

        //А20 Нормативное – Еk_0.99 (Ек є константа)
        public double? Calced099Ek => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Calced099];

        //А21 Коэффициент запаса – Еk_0.99 (Ек є константа)
        public double? SafetyK099Ek => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Safety099];

        //A12 Еk,W, МПа, Нормативное
        public double? NormativeEkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Normative];

        //A1. Еk,W, МПа, Количество определений
        public double? CountEkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Count];

        //A2. Еk,W, МПа, Макс.
        public double? MaxEkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Max];

        //A3. Еk,W, МПа, Мин.
        public double? MinEkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Min];

        //A4. Еk,W, МПа, Средн.
        public double? AverageEkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Average];

        //A5. Еk,W, МПа, Вариации, %
        public double? VariationEkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Variation];

        //A6. Еk,W, МПа, Рассчетные при доверительной вероятности 0.85
        public double? Calced085EkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Calced085];

        //A7. Еk,W, МПа, Коэффициент запаса по доверительной вероятности 0.85
        public double? SafetyK085EkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Safety085];

        //A8. Еk,W, МПа, Рассчетные при доверительной вероятности 0.90
        public double? Calced090EkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Calced090];

        //A9. Еk,W, МПа, Коэффициент запаса по доверительной вероятности 0.90
        public double? SafetyK090EkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Safety090];

        //A10. Еk,W, МПа, Рассчетные при доверительной вероятности 0.95
        public double? Calced095EkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Calced095];

        //A11. Еk,W, МПа, Коэффициент запаса по доверительной вероятности 0.95
        public double? SafetyK095EkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Safety095];

        //A12. Еk,W, МПа, Рассчетные при доверительной вероятности 0.975
        public double? Calced0975EkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Calced0975];

        //A13. Еk,W, МПа, Коэффициент запаса по доверительной вероятности 0.975
        public double? SafetyK0975EkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Safety0975];

        //A14. Еk,W, МПа, Рассчетные при доверительной вероятности 0.98
        public double? Calced098EkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Calced098];

        //A15. Еk,W, МПа, Коэффициент запаса по доверительной вероятности 0.98
        public double? SafetyK098EkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Safety098];

        //A16. Еk,W, МПа, Рассчетные при доверительной вероятности 0.99
        public double? Calced099EkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Calced099];

        //A17. Еk,W, МПа, Коэффициент запаса по доверительной вероятности 0.99
        public double? SafetyK099EkW => _ige?.Normatives[SoilProbeParams.EkW][NormParam.Safety099];

        //A12 Ек,Мк, МПа, Нормативное
        public double? NormativeEkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Normative];

        //A1. Нормативное значение, количество определений
        public double? CountEkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Count];

        //A2. Ек,Мк, МПа, Макс.
        public double? MaxEkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Max];

        //A3. Ек,Мк, МПа, Мин.
        public double? MinEkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Min];

        //A4. Ек,Мк, МПа, Средн.
        public double? AverageEkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Average];

        //A5. Ек,Мк, МПа, Вариации, %
        public double? VariationEkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Variation];

        //A6. Ек,Мк, МПа, Рассчетные при доверительной вероятности 0.85
        public double? Calced085EkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Calced085];

        //A7. Ек,Мк, МПа, Коэффициент запаса по доверительной вероятности 0.85
        public double? SafetyK085EkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Safety085];

        //A8. Ек,Мк, МПа, Рассчетные при доверительной вероятности 0.90
        public double? Calced090EkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Calced090];

        //A9. Ек,Мк, МПа, Коэффициент запаса по доверительной вероятности 0.90
        public double? SafetyK090EkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Safety090];

        //A10. Ек,Мк, МПа, Рассчетные при доверительной вероятности 0.95
        public double? Calced095EkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Calced095];

        //A11. Ек,Мк, МПа, Коэффициент запаса по доверительной вероятности 0.95
        public double? SafetyK095EkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Safety095];

        //A12. Ек,Мк, МПа, Рассчетные при доверительной вероятности 0.975
        public double? Calced0975EkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Calced0975];

        //A13. Ек,Мк, МПа, Коэффициент запаса по доверительной вероятности 0.975
        public double? SafetyK0975EkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Safety0975];

        //A14. Ек,Мк, МПа, Рассчетные при доверительной вероятности 0.98
        public double? Calced098EkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Calced098];

        //A15. Ек,Мк, МПа, Коэффициент запаса по доверительной вероятности 0.98
        public double? SafetyK098EkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Safety098];

        //A16. Ек,Мк, МПа, Рассчетные при доверительной вероятности 0.99
        public double? Calced099EkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Calced099];

        //A17. Ек,Мк, МПа, Коэффициент запаса по доверительной вероятности 0.99
        public double? SafetyK099EkMk => _ige?.Normatives[SoilProbeParams.EkMk][NormParam.Safety099];

        //A12 ЕUW, МПа, Нормативное
        public double? NormativeEkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Normative];

        //A1. ЕUW, МПа, Количество определений
        public double? CountEkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Count];

        //A2. ЕUW, МПа, Макс.
        public double? MaxEkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Max];

        //A3. ЕUW, МПа, Мин.
        public double? MinEkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Min];

        //A4. ЕUW, МПа, Средн.
        public double? AverageEkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Average];

        //A5. ЕUW, МПа, Вариации, %
        public double? VariationEkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Variation];

        //A6. ЕUW, МПа, Рассчетные при доверительной вероятности 0.85
        public double? Calced085EkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Calced085];

        //A7. ЕUW, МПа, Коэффициент запаса по доверительной вероятности 0.85
        public double? SafetyK085EkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Safety085];

        //A8. ЕUW, МПа, Рассчетные при доверительной вероятности 0.90
        public double? Calced090EkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Calced090];

        //A9. ЕUW, МПа, Коэффициент запаса по доверительной вероятности 0.90
        public double? SafetyK090EkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Safety090];

        //A10. ЕUW, МПа, Рассчетные при доверительной вероятности 0.95
        public double? Calced095EkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Calced095];

        //A11. ЕUW, МПа, Коэффициент запаса по доверительной вероятности 0.95
        public double? SafetyK095EkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Safety095];

        //A12. ЕUW, МПа, Рассчетные при доверительной вероятности 0.975
        public double? Calced0975EkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Calced0975];

        //A13. ЕUW, МПа, Коэффициент запаса по доверительной вероятности 0.975
        public double? SafetyK0975EkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Safety0975];

        //A14. ЕUW, МПа, Рассчетные при доверительной вероятности 0.98
        public double? Calced098EkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Calced098];

        //A15. ЕUW, МПа, Коэффициент запаса по доверительной вероятности 0.98
        public double? SafetyK098EkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Safety098];

        //A16. ЕUW, МПа, Рассчетные при доверительной вероятности 0.99
        public double? Calced099EkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Calced099];

        //A17. ЕUW, МПа, Коэффициент запаса по доверительной вероятности 0.99
        public double? SafetyK099EkMkW => _ige?.Normatives[SoilProbeParams.EkMkW][NormParam.Safety099];

        //A12 Psigma, МПа, Нормативное
        public double? NormativePsigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Normative];

        //A1. Psigma, МПа, Количество определений
        public double? CountPsigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Count];

        //A2. Psigma, МПа, Макс.
        public double? MaxPsigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Max];

        //A3. Psigma, МПа, Мин.
        public double? MinPsigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Min];

        //A4. Psigma, МПа, Средн.
        public double? AveragePsigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Average];

        //A5. Psigma, МПа, Вариации, %
        public double? VariationPsigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Variation];

        //A6. Psigma, МПа, Рассчетные при доверительной вероятности 0.85
        public double? Calced085Psigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Calced085];

        //A7. Psigma, МПа, Коэффициент запаса по доверительной вероятности 0.85
        public double? SafetyK085Psigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Safety085];

        //A8. Psigma, МПа, Рассчетные при доверительной вероятности 0.90
        public double? Calced090Psigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Calced090];

        //A9. Psigma, МПа, Коэффициент запаса по доверительной вероятности 0.90
        public double? SafetyK090Psigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Safety090];

        //A10. Psigma, МПа, Рассчетные при доверительной вероятности 0.95
        public double? Calced095Psigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Calced095];

        //A11. Psigma, МПа, Коэффициент запаса по доверительной вероятности 0.95
        public double? SafetyK095Psigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Safety095];

        //A12. Psigma, МПа, Рассчетные при доверительной вероятности 0.975
        public double? Calced0975Psigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Calced0975];

        //A13. Psigma, МПа, Коэффициент запаса по доверительной вероятности 0.975
        public double? SafetyK0975Psigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Safety0975];

        //A14. Psigma, МПа, Рассчетные при доверительной вероятности 0.98
        public double? Calced098Psigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Calced098];

        //A15. Psigma, МПа, Коэффициент запаса по доверительной вероятности 0.98
        public double? SafetyK098Psigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Safety098];

        //A16. Psigma, МПа, Рассчетные при доверительной вероятности 0.99
        public double? Calced099Psigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Calced099];

        //A17. Psigma, МПа, Коэффициент запаса по доверительной вероятности 0.99
        public double? SafetyK099Psigma => _ige?.Normatives[SoilProbeParams.Psigma][NormParam.Safety099];

        //A12 Kf_norm,д.е., Нормативное
        public double? NormativeKf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Normative];

        //A1. Kf_norm,д.е.,Количество определений
        public double? CountKf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Count];

        //A2. Kf_norm,д.е., Макс.
        public double? MaxKf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Max];

        //A3. Kf_norm,д.е., Мин.
        public double? MinKf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Min];

        //A4. Kf_norm, д.е., Средн.
        public double? AverageKf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Average];

        //A5. Kf_norm, д.е., Вариации, %
        public double? VariationKf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Variation];

        //A6. Kf_norm,д.е., Рассчетные при доверительной вероятности 0.85
        public double? Calced085Kf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Calced085];

        //A7. Kf_norm,д.е., Коэффициент запаса по доверительной вероятности 0.85
        public double? SafetyK085Kf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Safety085];

        //A8. Kf_norm,д.е., Рассчетные при доверительной вероятности 0.90
        public double? Calced090Kf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Calced090];

        //A9. Kf_norm,д.е., Коэффициент запаса по доверительной вероятности 0.90
        public double? SafetyK090Kf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Safety090];

        //A10. Kf_norm,д.е., Рассчетные при доверительной вероятности 0.95
        public double? Calced095Kf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Calced095];

        //A11. Kf_norm,д.е., Коэффициент запаса по доверительной вероятности 0.95
        public double? SafetyK095Kf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Safety095];

        //A12. Kf_norm,д.е., Рассчетные при доверительной вероятности 0.975
        public double? Calced0975Kf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Calced0975];

        //A13. Kf_norm,д.е.Коэффициент запаса по доверительной вероятности 0.975
        public double? SafetyK0975Kf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Safety0975];

        //A14. Kf_norm, д.е., Рассчетные при доверительной вероятности 0.98
        public double? Calced098Kf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Calced098];

        //A15. Kf_norm, д.е., Коэффициент запаса по доверительной вероятности 0.98
        public double? SafetyK098Kf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Safety098];

        //A16. Kf_norm, д.е., Рассчетные при доверительной вероятности 0.99
        public double? Calced099Kf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Calced099];

        //A17. Kf_norm, д.е., Коэффициент запаса по доверительной вероятности 0.99
        public double? SafetyK099Kf => _ige?.Normatives[SoilProbeParams.Kf_GrandnessOptimum][NormParam.Safety099];

        //A12 Rc, МПа, Нормативное
        public double? NormativeRc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Normative];

        //A1. Rc, МПа, Количество определений
        public double? CountRc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Count];

        //A2. Rc, МПа, Макс.
        public double? MaxRc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Max];

        //A3. Rc, МПа, Мин.
        public double? MinRc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Min];

        //A4. Rc, МПа, Средн.
        public double? AverageRc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Average];

        //A5. Rc, МПа, Вариации, %
        public double? VariationRc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Variation];

        //A6. Rc, МПа, Рассчетные при доверительной вероятности 0.85
        public double? Calced085Rc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Calced085];

        //A7. Rc, МПа, Коэффициент запаса по доверительной вероятности 0.85
        public double? SafetyK085Rc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Safety085];

        //A8. Rc, МПа, Рассчетные при доверительной вероятности 0.90
        public double? Calced090Rc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Calced090];

        //A9. Rc, МПа, Коэффициент запаса по доверительной вероятности 0.90
        public double? SafetyK090Rc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Safety090];

        //A10. Rc, МПа, Рассчетные при доверительной вероятности 0.95
        public double? Calced095Rc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Calced095];

        //A11. Rc, МПа, Коэффициент запаса по доверительной вероятности 0.95
        public double? SafetyK095Rc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Safety095];

        //A12. Rc, МПа, Рассчетные при доверительной вероятности 0.975
        public double? Calced0975Rc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Calced0975];

        //A13. Rc, МПа, Коэффициент запаса по доверительной вероятности 0.975
        public double? SafetyK0975Rc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Safety0975];

        //A14. Rc, МПа, Рассчетные при доверительной вероятности 0.98
        public double? Calced098Rc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Calced098];

        //A15. Rc, МПа, Коэффициент запаса по доверительной вероятности 0.98
        public double? SafetyK098Rc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Safety098];

        //A16. Rc, МПа, Рассчетные при доверительной вероятности 0.99
        public double? Calced099Rc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Calced099];

        //A17. Rc, МПа, Коэффициент запаса по доверительной вероятности 0.99
        public double? SafetyK099Rc => _ige?.Normatives[SoilProbeParams.Rc][NormParam.Safety099];

        //A12 RcW, МПа, Нормативное
        public double? NormativeRcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Normative];

        //A1. RcW, МПа, Количество определений
        public double? CountRcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Count];

        //A2. RcW, МПа, Макс.
        public double? MaxRcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Max];

        //A3. RcW, МПа, Мин.
        public double? MinRcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Min];

        //A4. RcW, МПа, Средн.
        public double? AverageRcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Average];

        //A5. RcW, МПа, Вариации, %
        public double? VariationRcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Variation];

        //A6. RcW, МПа, Рассчетные при доверительной вероятности 0.85
        public double? Calced085RcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Calced085];

        //A7. RcW, МПа, Коэффициент запаса по доверительной вероятности 0.85
        public double? SafetyK085RcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Safety085];

        //A8. RcW, МПа, Рассчетные при доверительной вероятности 0.90
        public double? Calced090RcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Calced090];

        //A9. RcW, МПа, Коэффициент запаса по доверительной вероятности 0.90
        public double? SafetyK090RcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Safety090];

        //A10. RcW, МПа, Рассчетные при доверительной вероятности 0.95
        public double? Calced095RcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Calced095];

        //A11. RcW, МПа, Коэффициент запаса по доверительной вероятности 0.95
        public double? SafetyK095RcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Safety095];

        //A12. RcW, МПа, Рассчетные при доверительной вероятности 0.975
        public double? Calced0975RcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Calced0975];

        //A13. RcW, МПа, Коэффициент запаса по доверительной вероятности 0.975
        public double? SafetyK0975RcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Safety0975];

        //A14. RcW, МПа, Рассчетные при доверительной вероятности 0.98
        public double? Calced098RcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Calced098];

        //A15. RcW, МПа, Коэффициент запаса по доверительной вероятности 0.98
        public double? SafetyK098RcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Safety098];

        //A16. RcW, МПа, Рассчетные при доверительной вероятности 0.99
        public double? Calced099RcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Calced099];

        //A17. RcW, МПа, Коэффициент запаса по доверительной вероятности 0.99
        public double? SafetyK099RcW => _ige?.Normatives[SoilProbeParams.RcW][NormParam.Safety099];

        //A12 w0, %, Нормативное
        public double? NormativeOptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Normative];

        //A1. w0, %, Количество определений
        public double? CountOptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Count];

        //A2. w0, %, Макс.
        public double? MaxOptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Max];

        //A3. w0, %, Мин.
        public double? MinOptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Min];

        //A4. w0, %, Средн.
        public double? AverageOptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Average];

        //A5. w0, %, Вариации, %
        public double? VariationOptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Variation];

        //A6. w0, %, Рассчетные при доверительной вероятности 0.85
        public double? Calced085OptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Calced085];

        //A7. w0, %, Коэффициент запаса по доверительной вероятности 0.85
        public double? SafetyK085OptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Safety085];

        //A8. w0, %, Рассчетные при доверительной вероятности 0.90
        public double? Calced090OptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Calced090];

        //A9. w0, %, Коэффициент запаса по доверительной вероятности 0.90
        public double? SafetyK090OptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Safety090];

        //A10. w0, %, Рассчетные при доверительной вероятности 0.95
        public double? Calced095OptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Calced095];

        //A11. w0, %, Коэффициент запаса по доверительной вероятности 0.95
        public double? SafetyK095OptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Safety095];

        //A12. w0, %, Рассчетные при доверительной вероятности 0.975
        public double? Calced0975OptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Calced0975];

        //A13. w0, %, Коэффициент запаса по доверительной вероятности 0.975
        public double? SafetyK0975OptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Safety0975];

        //A14. w0, %, Рассчетные при доверительной вероятности 0.98
        public double? Calced098OptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Calced098];

        //A15. w0, %, Коэффициент запаса по доверительной вероятности 0.98
        public double? SafetyK098OptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Safety098];

        //A16. w0, %, Рассчетные при доверительной вероятности 0.99
        public double? Calced099OptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Calced099];

        //A17. w0, %, Коэффициент запаса по доверительной вероятности 0.99
        public double? SafetyK099OptimalWet => _ige?.Normatives[SoilProbeParams.OptimalHumidity][NormParam.Safety099];

        //A12 ρdmax , г/см3, Нормативное
        public double? NormativeMaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Normative];

        //A1. ρdmax , г/см3, Количество определений
        public double? CountMaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Count];

        //A2. ρdmax , г/см3, Макс.
        public double? MaxMaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Max];

        //A3. ρdmax , (г/см3), Мин.
        public double? MinMaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Min];

        //A4. ρdmax, г/см3, Средн.
        public double? AverageMaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Average];

        //A5. ρdmax, г/см3, Вариации, %
        public double? VariationMaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Variation];

        //A6. ρdmax, г/см3, Рассчетные при доверительной вероятности 0.85
        public double? Calced085MaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Calced085];

        //A7. ρdmax, г/см3, Коэффициент запаса по доверительной вероятности 0.85
        public double? SafetyK085MaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Safety085];

        //A8. ρdmax, г/см3, Рассчетные при доверительной вероятности 0.90
        public double? Calced090MaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Calced090];

        //A9. ρdmax, г/см3, Коэффициент запаса по доверительной вероятности 0.90
        public double? SafetyK090MaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Safety090];

        //A10. ρdmax, г/см3, Рассчетные при доверительной вероятности 0.95
        public double? Calced095MaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Calced095];

        //A11. ρdmax, г/см3, Коэффициент запаса по доверительной вероятности 0.95
        public double? SafetyK095MaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Safety095];

        //A12. ρdmax, г/см3, Рассчетные при доверительной вероятности 0.975
        public double? Calced0975MaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Calced0975];

        //A13. ρdmax, г/см3, Коэффициент запаса по доверительной вероятности 0.975
        public double? SafetyK0975MaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Safety0975];

        //A14. ρdmax, г/см3, Рассчетные при доверительной вероятности 0.98
        public double? Calced098MaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Calced098];

        //A15. ρdmax, г/см3, Коэффициент запаса по доверительной вероятности 0.98
        public double? SafetyK098MaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Safety098];

        //A16. ρdmax, г/см3, Рассчетные при доверительной вероятности 0.99
        public double? Calced099MaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Calced099];

        //A17. ρdmax, г/см3, Коэффициент запаса по доверительной вероятности 0.99
        public double? SafetyK099MaxDensityDrySoil => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoil][NormParam.Safety099];

        //A12 ρdmax с круп., г/см3, Нормативное
        public double? NormativeMaxDensityDrySoilWithLargeParticles => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Normative];

        //A1. ρdmax с круп., г/см3, Количество определений
        public double? CountMaxDensityDrySoilWithLargeParticles => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Count];

        //A2. ρdmax с круп., г/см3, Макс.
        public double? MaxMaxDensityDrySoilWithLargeParticles => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Max];

        //A3. ρdmax с круп., г/см3, Мин.
        public double? MinMaxDensityDrySoilWithLargeParticles => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Min];

        //A4. ρdmax с круп., г/см3, Средн.
        public double? AverageMaxDensityDrySoilWithLargeParticles => _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Average];
    }
}
