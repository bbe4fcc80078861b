using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        public double? SafetyK090Hco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.SafetyK090];

        public double? Calced095Hco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.Calced095];

        public double? SafetyK095Hco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.SafetyK095];

        public double? Calced0975Hco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.Calced0975];

        public double? SafetyK0975Hco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.SafetyK0975];

        public double? Calced098Hco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.Calced098];

        public double? SafetyK098Hco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.SafetyK098];

        public double? Calced099Hco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.Calced099];

        public double? SafetyK099Hco3 => _ige?.Normatives[SoilProbeParams.Hco3][NormParam.SafetyK099];

        public double? NormativeSo42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.Avg];

        public double? CountSo42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.N];

        public double? MaxSo42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.Max];

        public double? MinSo42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.Min];

        public double? AverageSo42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.X];

        public double? VariationSo42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.S];

        public double? Calced085So42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.Calced085];

        public double? SafetyK085So42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.SafetyK085];

        public double? Calced090So42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.Calced090];

        public double? SafetyK090So42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.SafetyK090];

        public double? Calced095So42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.Calced095];

        public double? SafetyK095So42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.SafetyK095];

        public double? Calced0975So42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.Calced0975];

        public double? SafetyK0975So42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.SafetyK0975];

        public double? Calced098So42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.Calced098];

        public double? SafetyK098So42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.SafetyK098];

        public double? Calced099So42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.Calced099];

        public double? SafetyK099So42 => _ige?.Normatives[SoilProbeParams.So42][NormParam.SafetyK099];

        public double? NormativeCl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.Avg];

        public double? CountCl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.N];

        public double? MaxCl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.Max];

        public double? MinCl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.Min];

        public double? AverageCl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.X];

        public double? VariationCl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.S];

        public double? Calced085Cl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.Calced085];

        public double? SafetyK085Cl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.SafetyK085];

        public double? Calced090Cl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.Calced090];

        public double? SafetyK090Cl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.SafetyK090];

        public double? Calced095Cl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.Calced095];

        public double? SafetyK095Cl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.SafetyK095];

        public double? Calced0975Cl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.Calced0975];

        public double? SafetyK0975Cl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.SafetyK0975];

        public double? Calced098Cl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.Calced098];

        public double? SafetyK098Cl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.SafetyK098];

        public double? Calced099Cl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.Calced099];

        public double? SafetyK099Cl => _ige?.Normatives[SoilProbeParams.Cl][NormParam.SafetyK099];

        public double? NormativeNo3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.Avg];

        public double? CountNo3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.N];

        public double? MaxNo3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.Max];

        public double? MinNo3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.Min];

        public double? AverageNo3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.X];

        public double? VariationNo3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.S];

        public double? Calced085No3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.Calced085];

        public double? SafetyK085No3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.SafetyK085];

        public double? Calced090No3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.Calced090];

        public double? SafetyK090No3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.SafetyK090];

        public double? Calced095No3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.Calced095];

        public double? SafetyK095No3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.SafetyK095];

        public double? Calced0975No3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.Calced0975];

        public double? SafetyK0975No3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.SafetyK0975];

        public double? Calced098No3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.Calced098];

        public double? SafetyK098No3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.SafetyK098];

        public double? Calced099No3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.Calced099];

        public double? SafetyK099No3 => _ige?.Normatives[SoilProbeParams.No3][NormParam.SafetyK099];

        public double? NormativeAnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.Avg];

        public double? CountAnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.N];

        public double? MaxAnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.Max];

        public double? MinAnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.Min];

        public double? AverageAnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.X];

        public double? VariationAnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.S];

        public double? Calced085AnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.Calced085];

        public double? SafetyK085AnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.SafetyK085];

        public double? Calced090AnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.Calced090];

        public double? SafetyK090AnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.SafetyK090];

        public double? Calced095AnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.Calced095];

        public double? SafetyK095AnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.SafetyK095];

        public double? Calced0975AnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.Calced0975];

        public double? SafetyK0975AnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.SafetyK0975];

        public double? Calced098AnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.Calced098];

        public double? SafetyK098AnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.SafetyK098];

        public double? Calced099AnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.Calced099];

        public double? SafetyK099AnSum => _ige?.Normatives[SoilProbeParams.AnSum][NormParam.SafetyK099];

        public double? NormativeIonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.Avg];

        public double? CountIonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.N];

        public double? MaxIonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.Max];

        public double? MinIonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.Min];

        public double? AverageIonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.X];

        public double? VariationIonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.S];

        public double? Calced085IonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.Calced085];

        public double? SafetyK085IonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.SafetyK085];

        public double? Calced090IonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.Calced090];

        public double? SafetyK090IonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.SafetyK090];

        public double? Calced095IonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.Calced095];

        public double? SafetyK095IonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.SafetyK095];

        public double? Calced0975IonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.Calced0975];

        public double? SafetyK0975IonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.SafetyK0975];

        public double? Calced098IonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.Calced098];

        public double? SafetyK098IonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.SafetyK098];

        public double? Calced099IonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.Calced099];

        public double? SafetyK099IonSum => _ige?.Normatives[SoilProbeParams.IonSum][NormParam.SafetyK099];

        public double? NormativeDsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.Avg];

        public double? CountDsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.N];

        public double? MaxDsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.Max];

        public double? MinDsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.Min];

        public double? AverageDsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.X];

        public double? VariationDsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.S];

        public double? Calced085DsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.Calced085];

        public double? SafetyK085DsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.SafetyK085];

        public double? Calced090DsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.Calced090];

        public double? SafetyK090DsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.SafetyK090];

        public double? Calced095DsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.Calced095];

        public double? SafetyK095DsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.SafetyK095];

        public double? Calced0975DsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.Calced0975];

        public double? SafetyK0975DsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.SafetyK0975];

        public double? Calced098DsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.Calced098];

        public double? SafetyK098DsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.SafetyK098];

        public double? Calced099DsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.Calced099];

        public double? SafetyK099DsalCalced => _ige?.Normatives[SoilProbeParams.Dsalc][NormParam.SafetyK099];

        public double? NormativeDsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.Avg];

        public double? CountDsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.N];

        public double? MaxDsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.Max];

        public double? MinDsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.Min];

        public double? AverageDsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.X];

        public double? VariationDsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.S];

        public double? Calced085Dsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.Calced085];

        public double? SafetyK085Dsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.SafetyK085];

        public double? Calced090Dsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.Calced090];

        public double? SafetyK090Dsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.SafetyK090];

        public double? Calced095Dsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.Calced095];

        public double? SafetyK095Dsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.SafetyK095];

        public double? Calced0975Dsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.Calced0975];

        public double? SafetyK0975Dsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.SafetyK0975];

        public double? Calced098Dsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.Calced098];

        public double? SafetyK098Dsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.SafetyK098];

        public double? Calced099Dsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.Calced099];

        public double? SafetyK099Dsal => _ige?.Normatives[SoilProbeParams.Dsal][NormParam.SafetyK099];

        public double? NormativeGypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.Avg];

        public double? CountGypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.N];

        public double? MaxGypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.Max];

        public double? MinGypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.Min];

        public double? AverageGypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.X];

        public double? VariationGypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.S];

        public double? Calced085Gypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.Calced085];

        public double? SafetyK085Gypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.SafetyK085];

        public double? Calced090Gypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.Calced090];

        public double? SafetyK090Gypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.SafetyK090];

        public double? Calced095Gypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.Calced095];

        public double? SafetyK095Gypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.SafetyK095];

        public double? Calced0975Gypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.Calced0975];

        public double? SafetyK0975Gypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.SafetyK0975];

        public double? Calced098Gypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.Calced098];

        public double? SafetyK098Gypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.SafetyK098];

        public double? Calced099Gypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.Calced099];

        public double? SafetyK099Gypsum => _ige?.Normatives[SoilProbeParams.Gyps][NormParam.SafetyK099];

        public double? NormativeElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.Avg];

        public double? CountElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.N];

        public double? MaxElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.Max];

        public double? MinElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.Min];

        public double? AverageElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.X];

        public double? VariationElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.S];

        public double? Calced085ElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.Calced085];

        public double? SafetyK085ElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.SafetyK085];

        public double? Calced090ElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.Calced090];

        public double? SafetyK090ElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.SafetyK090];

        public double? Calced095ElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.Calced095];

        public double? SafetyK095ElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.SafetyK095];

        public double? Calced0975ElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.Calced0975];

        public double? SafetyK0975ElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.SafetyK0975];

        public double? Calced098ElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.Calced098];

        public double? SafetyK098ElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.SafetyK098];

        public double? Calced099ElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.Calced099];

        public double? SafetyK099ElResistance => _ige?.Normatives[SoilProbeParams.ElR][NormParam.SafetyK099];

        public double? NormativeCurrDesity => _ige?.Normatives[SoilProbeParams.CurrD][NormParam.Avg];

        public double? CountCurrDesity => _ige?.Normatives[SoilProbeParams.CurrD][NormParam.N];

    }
}
