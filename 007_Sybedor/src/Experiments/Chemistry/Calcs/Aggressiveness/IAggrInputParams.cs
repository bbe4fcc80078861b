namespace Sybedor.Experiments.Chemistry.Calcs.Aggressiveness
{
    /// <summary>Интерфейс, описывающий компоненты для агрессивности (воды и грунта)</summary>
    public interface IAggrInputParams
    {
        /// <summary>Взять pH</summary>
        double? GetPh();

        /// <summary>Взять Gумус (на мг/дм3)</summary>
        double? GetHumus();

        /// <summary>Взять ion-NO3 в указанных единиц измерения</summary>
        double? GetNo3(ChemistryResult.Units unit);

        /// <summary>Взять ion-Cl в указанных единиц измерения</summary>
        double? GetCl(ChemistryResult.Units unit);

        /// <summary>Взять ion-So42 в указанных единиц измерения</summary>
        double? GetSo42(ChemistryResult.Units unit);

        /// <summary>Взять ion-Fe в указанных единиц измерения</summary>
        double? GetFe(ChemistryResult.Units unit);
    }
}
