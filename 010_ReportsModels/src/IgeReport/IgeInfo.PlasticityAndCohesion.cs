namespace Reports.Models.IgeReport
{
    /// <summary>
    /// Выборка по НИ
    /// </summary>
    public partial class IgeInfo
    {
        /// <summary>
        /// ω min WL
        /// </summary>
        public double? MinWlPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.Minimum];

        /// <summary>
        /// ω ср WL
        /// </summary>
        public double? AverageWlPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.Average];

        /// <summary>
        /// ω v WL
        /// </summary>
        public double? VariationWlPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.Variation];

        /// <summary>
        /// ω 85% WL
        /// </summary>
        public double? Calced085WlPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.Calced085];

        /// <summary>
        /// ω 85% k WL
        /// </summary>
        public double? SafetyK085WlPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.SafetyK085];

        /// <summary>
        /// ω 90% WL
        /// </summary>
        public double? Calced090WlPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.Calced090];

        /// <summary>
        /// ω 90% k WL
        /// </summary>
        public double? SafetyK090WlPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.SafetyK090];

        /// <summary>
        /// ω 95% WL
        /// </summary>
        public double? Calced095WlPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.Calced095];

        /// <summary>
        /// ω 95% k WL
        /// </summary>
        public double? SafetyK095WlPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.SafetyK095];

        /// <summary>
        /// ω 97.5% WL
        /// </summary>
        public double? Calced0975WlPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.Calced0975];

        /// <summary>
        /// ω 97.5% k WL
        /// </summary>
        public double? SafetyK0975WlPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.SafetyK0975];

        /// <summary>
        /// ω 98% WL
        /// </summary>
        public double? Calced098WlPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.Calced098];

        /// <summary>
        /// ω 98% k WL
        /// </summary>
        public double? SafetyK098WlPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.SafetyK098];

        /// <summary>
        /// ω 99% WL
        /// </summary>
        public double? Calced099WlPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.Calced099];

        /// <summary>
        /// ω 99% k WL
        /// </summary>
        public double? SafetyK099WlPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wl][Common.Data.NormParam.SafetyK099];

        /// <summary>
        /// ω норм WP
        /// </summary>
        public double? NormativeWpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.Normative];

        /// <summary>
        /// ω n WP
        /// </summary>
        public double? CountWpPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.Count];

        /// <summary>
        /// ω max WP
        /// </summary>
        public double? MaxWpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.Maximum];

        /// <summary>
        /// ω min WP
        /// </summary>
        public double? MinWpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.Minimum];

        /// <summary>
        /// ω ср WP
        /// </summary>
        public double? AverageWpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.Average];

        /// <summary>
        /// ω v WP
        /// </summary>
        public double? VariationWpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.Variation];

        /// <summary>
        /// ω 85% WP
        /// </summary>
        public double? Calced085WpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.Calced085];

        /// <summary>
        /// ω 85% k WP
        /// </summary>
        public double? SafetyK085WpPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.SafetyK085];

        /// <summary>
        /// ω 90% WP
        /// </summary>
        public double? Calced090WpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.Calced090];

        /// <summary>
        /// ω 90% k WP
        /// </summary>
        public double? SafetyK090WpPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.SafetyK090];

        /// <summary>
        /// ω 95% WP
        /// </summary>
        public double? Calced095WpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.Calced095];

        /// <summary>
        /// ω 95% k WP
        /// </summary>
        public double? SafetyK095WpPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.SafetyK095];

        /// <summary>
        /// ω 97.5% WP
        /// </summary>
        public double? Calced0975WpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.Calced0975];

        /// <summary>
        /// ω 97.5% k WP
        /// </summary>
        public double? SafetyK0975WpPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.SafetyK0975];

        /// <summary>
        /// ω 98% WP
        /// </summary>
        public double? Calced098WpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.Calced098];

        /// <summary>
        /// ω 98% k WP
        /// </summary>
        public double? SafetyK098WpPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.SafetyK098];

        /// <summary>
        /// ω 99% WP
        /// </summary>
        public double? Calced099WpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.Calced099];

        /// <summary>
        /// ω 99% k WP
        /// </summary>
        public double? SafetyK099WpPercent => _ige?.Normatives[Common.Data.SoilProbeParams.Wp][Common.Data.NormParam.SafetyK099];

        /// <summary>
        /// ω норм Wh
        /// </summary>
        public double? NormativeWh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.Normative];

        /// <summary>
        /// ω n Wh
        /// </summary>
        public double? CountWh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.Count];

        /// <summary>
        /// ω max Wh
        /// </summary>
        public double? MaxWh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.Maximum];

        /// <summary>
        /// ω min Wh
        /// </summary>
        public double? MinWh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.Minimum];

        /// <summary>
        /// ω ср Wh
        /// </summary>
        public double? AverageWh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.Average];

        /// <summary>
        /// ω v Wh
        /// </summary>
        public double? VariationWh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.Variation];

        /// <summary>
        /// ω 85% Wh
        /// </summary>
        public double? Calced085Wh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.Calced085];

        /// <summary>
        /// ω 85% k Wh
        /// </summary>
        public double? SafetyK085Wh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.SafetyK085];

        /// <summary>
        /// ω 90% Wh
        /// </summary>
        public double? Calced090Wh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.Calced090];

        /// <summary>
        /// ω 90% k Wh
        /// </summary>
        public double? SafetyK090Wh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.SafetyK090];

        /// <summary>
        /// ω 95% Wh
        /// </summary>
        public double? Calced095Wh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.Calced095];

        /// <summary>
        /// ω 95% k Wh
        /// </summary>
        public double? SafetyK095Wh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.SafetyK095];

        /// <summary>
        /// ω 97.5% Wh
        /// </summary>
        public double? Calced0975Wh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.Calced0975];

        /// <summary>
        /// ω 97.5% k Wh
        /// </summary>
        public double? SafetyK0975Wh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.SafetyK0975];

        /// <summary>
        /// ω 98% Wh
        /// </summary>
        public double? Calced098Wh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.Calced098];

        /// <summary>
        /// ω 98% k Wh
        /// </summary>
        public double? SafetyK098Wh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.SafetyK098];

        /// <summary>
        /// ω 99% Wh
        /// </summary>
        public double? Calced099Wh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.Calced099];

        /// <summary>
        /// ω 99% k Wh
        /// </summary>
        public double? SafetyK099Wh => _ige?.Normatives[Common.Data.SoilProbeParams.PlasticityIndex][Common.Data.NormParam.SafetyK099];

        /// <summary>
        /// c цел норм
        /// </summary>
        public double? NormativeCb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.Normative];

        /// <summary>
        /// c цел n
        /// </summary>
        public double? CountCb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.Count];

        /// <summary>
        /// c цел max
        /// </summary>
        public double? MaxCb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.Maximum];

        /// <summary>
        /// c цел min
        /// </summary>
        public double? MinCb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.Minimum];

        /// <summary>
        /// c цел ср
        /// </summary>
        public double? AverageCb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.Average];

        /// <summary>
        /// c цел v
        /// </summary>
        public double? VariationCb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.Variation];

        /// <summary>
        /// c цел 85%
        /// </summary>
        public double? Calced085Cb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.Calced085];

        /// <summary>
        /// c цел 85% k
        /// </summary>
        public double? SafetyK085Cb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.SafetyK085];

        /// <summary>
        /// c цел 90%
        /// </summary>
        public double? Calced090Cb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.Calced090];

        /// <summary>
        /// c цел 90% k
        /// </summary>
        public double? SafetyK090Cb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.SafetyK090];

        /// <summary>
        /// c цел 95%
        /// </summary>
        public double? Calced095Cb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.Calced095];

        /// <summary>
        /// c цел 95% k
        /// </summary>
        public double? SafetyK095Cb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.SafetyK095];

        /// <summary>
        /// c цел 97.5%
        /// </summary>
        public double? Calced0975Cb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.Calced0975];

        /// <summary>
        /// c цел 97.5% k
        /// </summary>
        public double? SafetyK0975Cb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.SafetyK0975];

        /// <summary>
        /// c цел 98%
        /// </summary>
        public double? Calced098Cb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.Calced098];

        /// <summary>
        /// c цел 98% k
        /// </summary>
        public double? SafetyK098Cb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.SafetyK098];

        /// <summary>
        /// c цел 99%
        /// </summary>
        public double? Calced099Cb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.Calced099];

        /// <summary>
        /// c цел 99% k
        /// </summary>
        public double? SafetyK099Cb => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionFragments][Common.Data.NormParam.SafetyK099];

        /// <summary>
        /// c норм
        /// </summary>
        public double? NormativeCbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.Normative];

        /// <summary>
        /// c n
        /// </summary>
        public double? CountCbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.Count];

        /// <summary>
        /// c max
        /// </summary>
        public double? MaxCbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.Maximum];

        /// <summary>
        /// c min
        /// </summary>
        public double? MinCbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.Minimum];

        /// <summary>
        /// c ср
        /// </summary>
        public double? AverageCbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.Average];

        /// <summary>
        /// c v
        /// </summary>
        public double? VariationCbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.Variation];

        /// <summary>
        /// c 85%
        /// </summary>
        public double? Calced085CbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.Calced085];

        /// <summary>
        /// c 85% k
        /// </summary>
        public double? SafetyK085CbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.SafetyK085];

        /// <summary>
        /// c 90%
        /// </summary>
        public double? Calced090CbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.Calced090];

        /// <summary>
        /// c 90% k
        /// </summary>
        public double? SafetyK090CbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.SafetyK090];

        /// <summary>
        /// c 95%
        /// </summary>
        public double? Calced095CbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.Calced095];

        /// <summary>
        /// c 95% k
        /// </summary>
        public double? SafetyK095CbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.SafetyK095];

        /// <summary>
        /// c 97.5%
        /// </summary>
        public double? Calced0975CbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.Calced0975];

        /// <summary>
        /// c 97.5% k
        /// </summary>
        public double? SafetyK0975CbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.SafetyK0975];

        /// <summary>
        /// c 98%
        /// </summary>
        public double? Calced098CbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.Calced098];

        /// <summary>
        /// c 98% k
        /// </summary>
        public double? SafetyK098CbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.SafetyK098];

        /// <summary>
        /// c 99%
        /// </summary>
        public double? Calced099CbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.Calced099];

        /// <summary>
        /// c 99% k
        /// </summary>
        public double? SafetyK099CbBroken => _ige?.Normatives[Common.Data.SoilProbeParams.CohesionBroken][Common.Data.NormParam.SafetyK099];

        /// <summary>
        /// jp норм
        /// </summary>
        public double? NormativeIp => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Normative];

        /// <summary>
        /// jp n
        /// </summary>
        public double? CountIp => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Count];

        /// <summary>
        /// jp max
        /// </summary>
        public double? MaxIp => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Maximum];

        /// <summary>
        /// jp min
        /// </summary>
        public double? MinIp => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Minimum];

        /// <summary>
        /// jp ср
        /// </summary>
        public double? AverageIp => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Average];

        /// <summary>
        /// jp v
        /// </summary>
        public double? VariationIp => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Variation];

        /// <summary>
        /// jp 85%
        /// </summary>
        public double? Calced085Ip => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Calced085];

        /// <summary>
        /// jp 85% k
        /// </summary>
        public double? SafetyK085Ip => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.SafetyK085];

        /// <summary>
        /// jp 90%
        /// </summary>
        public double? Calced090Ip => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Calced090];

        /// <summary>
        /// jp 90% k
        /// </summary>
        public double? SafetyK090Ip => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.SafetyK090];

        /// <summary>
        /// jp 95%
        /// </summary>
        public double? Calced095Ip => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Calced095];

        /// <summary>
        /// jp 95% k
        /// </summary>
        public double? SafetyK095Ip => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.SafetyK095];

        /// <summary>
        /// jp 97.5%
        /// </summary>
        public double? Calced0975Ip => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Calced0975];

        /// <summary>
        /// jp 97.5% k
        /// </summary>
        public double? SafetyK0975Ip => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.SafetyK0975];

        /// <summary>
        /// jp 98%
        /// </summary>
        public double? Calced098Ip => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Calced098];

        /// <summary>
        /// jp 98% k
        /// </summary>
        public double? SafetyK098Ip => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.SafetyK098];

        /// <summary>
        /// jp 99%
        /// </summary>
        public double? Calced099Ip => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Calced099];

        /// <summary>
        /// jp 99% k
        /// </summary>
        public double? SafetyK099Ip => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.SafetyK099];

        /// <summary>
        /// jp% норм
        /// </summary>
        public double? NormativeIpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Normative];

        /// <summary>
        /// jp% n
        /// </summary>
        public double? CountIpPercent => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Count];

        /// <summary>
        /// jp% max
        /// </summary>
        public double? MaxIpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Maximum];

        /// <summary>
        /// jp% min
        /// </summary>
        public double? MinIpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Minimum];

        /// <summary>
        /// jp% ср
        /// </summary>
        public double? AverageIpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Average];

        /// <summary>
        /// jp% v
        /// </summary>
        public double? VariationIpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Variation];

        /// <summary>
        /// jp% 85%
        /// </summary>
        public double? Calced085IpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Calced085];

        /// <summary>
        /// jp% 85% k
        /// </summary>
        public double? SafetyK085IpPercent => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.SafetyK085];

        /// <summary>
        /// jp% 90%
        /// </summary>
        public double? Calced090IpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Calced090];

        /// <summary>
        /// jp% 90% k
        /// </summary>
        public double? SafetyK090IpPercent => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.SafetyK090];

        /// <summary>
        /// jp% 95%
        /// </summary>
        public double? Calced095IpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Calced095];

        /// <summary>
        /// jp% 95% k
        /// </summary>
        public double? SafetyK095IpPercent => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.SafetyK095];

        /// <summary>
        /// jp% 97.5%
        /// </summary>
        public double? Calced0975IpPercent => (100) * _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.Calced0975];

        /// <summary>
        /// jp% 97.5% k
        /// </summary>
        public double? SafetyK0975IpPercent => _ige?.Normatives[Common.Data.SoilProbeParams.LiquidityIndex][Common.Data.NormParam.SafetyK0975];
    }
}
