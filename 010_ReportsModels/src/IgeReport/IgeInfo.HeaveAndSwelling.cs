/*
 * Exposes statistics held in the _ige object's Normatives table to reports as flat nullable
 * properties, each fixed to one pair of a SoilProbeParams key and a NormParam key. Every property
 * is an expression-bodied getter that indexes Normatives first by soil parameter, then by
 * statistic, and returns the stored double? as is. The exception is the Ir UnitFraction group,
 * which divides some entries by 100. When _ige is null, the null-conditional operator ends the
 * whole chain and the property yields null without reading Normatives. Nothing is cached or
 * written, so each read reflects what _ige holds at that moment.
 */
using Common.Data;

namespace Reports.Models.IgeReport;

public partial class IgeInfo
{
    /// <summary>
    /// The two-step lookup selects the row for the dry-density-with-large-particles parameter and
    /// then its Variate cell. With _ige null the ?. returns null before either indexer runs, so
    /// callers must handle null rather than a default of zero.
    /// </summary>
    public double? VariationMaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Variate];

    /// <summary>
    /// The Calced and SafetyK properties come in pairs with the same numeric suffix: 085 reads
    /// Calc85 and Kg85, 090 reads Calc90 and Kg90, and so on. Keeping each pair on the same suffix
    /// lets a report place a calculated value beside its coefficient.
    /// </summary>
    public double? Calced085MaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Calc85];

    public double? SafetyK085MaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Kg85];

    public double? Calced090MaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Calc90];

    public double? SafetyK090MaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Kg90];

    public double? Calced095MaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Calc95];

    public double? SafetyK095MaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Kg95];

    /// <summary>
    /// The 0975 suffix in the property name maps to the Calc97 key, not to a key spelled with 0975.
    /// Anyone adding a level must match the NormParam member actually used here rather than the
    /// property name.
    /// </summary>
    public double? Calced0975MaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Calc97];

    /// <summary>
    /// Paired with Calced0975MaxDensityDrySoilWithLargeParticles above, so it reads Kg97.
    /// </summary>
    public double? SafetyK0975MaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Kg97];

    public double? Calced098MaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Calc98];

    public double? SafetyK098MaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Kg98];

    public double? Calced099MaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Calc99];

    /// <summary>
    /// Closes the dry-density block at the 099 level. The next parameter repeats the same sequence
    /// of statistics from Result onward.
    /// </summary>
    public double? SafetyK099MaxDensityDrySoilWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.MaxDensityDrySoilWithLargeParticles][NormParam.Kg99];

    /// <summary>
    /// Оптимальная влажность с крупнозернистыми включениями, д.е. - wopt_kr
    /// </summary>
    public double? NormativeOptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Result];

    /// <summary>
    /// The Count statistic shares the table's double? type, so it comes back as a floating value
    /// even though it is a count. Callers formatting it as an integer must convert it and handle
    /// null.
    /// </summary>
    public double? CountOptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Count];

    /// <summary>
    /// Max, Min and Average read separate cells of the same row. The getter does not check that Min
    /// is no greater than Max; it returns whatever the table holds.
    /// </summary>
    public double? MaxOptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Max];

    public double? MinOptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Min];

    public double? AverageOptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Average];

    /// <summary>
    /// Variate for optimal moisture is returned unscaled, like every other Variation property in
    /// this file.
    /// </summary>
    public double? VariationOptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Variate];

    /// <summary>
    /// The suffixed Calced and SafetyK pairs run from 085 to 099. For each one the getter reads the
    /// matching CalcNN or KgNN cell of the OptimalWetWithLargeParticles row.
    /// </summary>
    public double? Calced085OptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Calc85];

    public double? SafetyK085OptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Kg85];

    public double? Calced090OptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Calc90];

    public double? SafetyK090OptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Kg90];

    public double? Calced095OptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Calc95];

    public double? SafetyK095OptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Kg95];

    /// <summary>
    /// As with dry density, 0975 reads Calc97.
    /// </summary>
    public double? Calced0975OptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Calc97];

    /// <summary>
    /// Kg97 partner of the 0975 calculated value above.
    /// </summary>
    public double? SafetyK0975OptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Kg97];

    public double? Calced098OptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Calc98];

    public double? SafetyK098OptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Kg98];

    public double? Calced099OptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Calc99];

    /// <summary>
    /// Last optimal-moisture statistic. The Ir block below follows the same key sequence but uses
    /// single-line getters.
    /// </summary>
    public double? SafetyK099OptimalWetWithLargeParticles =>
        _ige?.Normatives[SoilProbeParams.OptimalWetWithLargeParticles][NormParam.Kg99];

    /// <summary>
    /// Коэффициент пучения Ir, д.е. - Ir
    /// </summary>
    public double? NormativeIr => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Result];

    /// <summary>
    /// The Ir row is read through the same Normatives indexers. These properties return stored
    /// values, and the UnitFraction variants further down rescale some of them.
    /// </summary>
    public double? CountIr => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Count];

    public double? MaxIr => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Max];

    public double? MinIr => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Min];

    public double? AverageIr => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Average];

    public double? VariationIr => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Variate];

    /// <summary>
    /// Calc85 for Ir is returned as stored. Calced085IrUnitFraction reads the same cell and divides
    /// it by 100.
    /// </summary>
    public double? Calced085Ir => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Calc85];

    public double? SafetyK085Ir => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Kg85];

    public double? Calced090Ir => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Calc90];

    public double? SafetyK090Ir => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Kg90];

    public double? Calced095Ir => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Calc95];

    public double? SafetyK095Ir => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Kg95];

    /// <summary>
    /// Again the 0975 name reads the Calc97 cell.
    /// </summary>
    public double? Calced0975Ir => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Calc97];

    public double? SafetyK0975Ir => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Kg97];

    public double? Calced098Ir => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Calc98];

    public double? SafetyK098Ir => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Kg98];

    public double? Calced099Ir => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Calc99];

    /// <summary>
    /// The last raw Ir value. The UnitFraction group that follows re-reads the same Ir row instead
    /// of calling these properties.
    /// </summary>
    public double? SafetyK099Ir => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Kg99];

    /// <summary>
    /// Коэффициент пучения Ir, доля единицы - Ir
    /// </summary>
    public double? NormativeIrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Result] / 100;

    /// <summary>
    /// Count is not divided by 100, so it equals CountIr. For example, 12 samples stay 12, not
    /// 0.12.
    /// </summary>
    public double? CountIrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Count];

    /// <summary>
    /// The division is lifted over double?, so a null cell stays null instead of throwing. A stored
    /// Max of 3.5 gives 0.035.
    /// </summary>
    public double? MaxIrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Max] / 100;

    /// <summary>
    /// Same scaling as Max. A stored Min of 1.2 gives 0.012.
    /// </summary>
    public double? MinIrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Min] / 100;

    /// <summary>
    /// An Average of 2.0 becomes 0.02. Only this value is rescaled here, not the Variate, which is
    /// covered below.
    /// </summary>
    public double? AverageIrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Average] / 100;

    /// <summary>
    /// Variation is a dimensionless ratio, so it is not divided by 100 and matches the unscaled
    /// VariationIr above.
    /// </summary>
    public double? VariationIrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Variate];

    /// <summary>
    /// Calc85 is divided by 100 like the Result, Max, Min and Average entries. A stored 2.8 becomes
    /// 0.028.
    /// </summary>
    public double? Calced085IrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Calc85] / 100;

    /// <summary>
    /// Kg85 is returned without division, so it always equals SafetyK085Ir. Only the Calc cells in
    /// each pair are rescaled.
    /// </summary>
    public double? SafetyK085IrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Kg85];

    /// <summary>
    /// The divide-by-100 rule repeats for each CalcNN cell in this group, through Calc99.
    /// </summary>
    public double? Calced090IrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Calc90] / 100;

    /// <summary>
    /// Like every SafetyK UnitFraction property here, Kg90 is returned without division.
    /// </summary>
    public double? SafetyK090IrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Kg90];

    public double? Calced095IrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Calc95] / 100;

    public double? SafetyK095IrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Kg95];

    /// <summary>
    /// Reads Calc97 under the 0975 name and divides it by 100. For example, 4.0 becomes 0.04.
    /// </summary>
    public double? Calced0975IrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Calc97] / 100;

    /// <summary>
    /// Kg97 stays unscaled, matching SafetyK0975Ir.
    /// </summary>
    public double? SafetyK0975IrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Kg97];

    public double? Calced098IrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Calc98] / 100;

    public double? SafetyK098IrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Kg98];

    public double? Calced099IrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Calc99] / 100;

    /// <summary>
    /// Last UnitFraction property. Kg99 is not divided, so this value and SafetyK099Ir are always
    /// identical.
    /// </summary>
    public double? SafetyK099IrUnitFraction => _ige?.Normatives[SoilProbeParams.Ir][NormParam.Kg99];

    /// <summary>
    /// Давление пучения, кПа - SigPr
    /// </summary>
    public double? NormativeSigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Result];

    /// <summary>
    /// The SigPr row goes through the same Count-to-Kg99 sequence with no rescaling. Values come
    /// back in whatever unit the table stores.
    /// </summary>
    public double? CountSigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Count];

    public double? MaxSigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Max];

    public double? MinSigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Min];

    public double? AverageSigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Average];

    public double? VariationSigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Variate];

    /// <summary>
    /// Calc85 and Kg85 for SigPr, read from the same row as the statistics above.
    /// </summary>
    public double? Calced085SigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Calc85];

    public double? SafetyK085SigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Kg85];

    public double? Calced090SigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Calc90];

    public double? SafetyK090SigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Kg90];

    public double? Calced095SigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Calc95];

    public double? SafetyK095SigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Kg95];

    /// <summary>
    /// The 0975 name reads Calc97 here too.
    /// </summary>
    public double? Calced0975SigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Calc97];

    public double? SafetyK0975SigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Kg97];

    public double? Calced098SigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Calc98];

    public double? SafetyK098SigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Kg98];

    public double? Calced099SigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Calc99];

    public double? SafetyK099SigPr => _ige?.Normatives[SoilProbeParams.SigPr][NormParam.Kg99];

    /// <summary>
    /// Относительная осадка грунта при замачивании под нагрузкой, д.е - Esw
    /// </summary>
    public double? NormativeEsw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Result];

    /// <summary>
    /// The Esw block repeats the SigPr pattern cell for cell, only with the Esw row key.
    /// </summary>
    public double? CountEsw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Count];

    public double? MaxEsw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Max];

    public double? MinEsw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Min];

    public double? AverageEsw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Average];

    public double? VariationEsw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Variate];

    public double? Calced085Esw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Calc85];

    public double? SafetyK085Esw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Kg85];

    public double? Calced090Esw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Calc90];

    public double? SafetyK090Esw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Kg90];

    public double? Calced095Esw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Calc95];

    public double? SafetyK095Esw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Kg95];

    /// <summary>
    /// Calc97 under the 0975 name.
    /// </summary>
    public double? Calced0975Esw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Calc97];

    public double? SafetyK0975Esw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Kg97];

    public double? Calced098Esw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Calc98];

    public double? SafetyK098Esw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Kg98];

    public double? Calced099Esw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Calc99];

    /// <summary>
    /// Closes the Esw row. Psw follows with the same key order.
    /// </summary>
    public double? SafetyK099Esw => _ige?.Normatives[SoilProbeParams.Esw][NormParam.Kg99];

    /// <summary>
    /// Набухание под нагрузкой, д.е. - Psw
    /// </summary>
    public double? NormativePsw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Result];

    /// <summary>
    /// The Psw statistics are read directly from the Psw row with no scaling.
    /// </summary>
    public double? CountPsw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Count];

    public double? MaxPsw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Max];

    public double? MinPsw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Min];

    public double? AveragePsw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Average];

    public double? VariationPsw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Variate];

    public double? Calced085Psw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Calc85];

    public double? SafetyK085Psw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Kg85];

    public double? Calced090Psw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Calc90];

    public double? SafetyK090Psw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Kg90];

    public double? Calced095Psw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Calc95];

    public double? SafetyK095Psw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Kg95];

    /// <summary>
    /// Again 0975 reads Calc97.
    /// </summary>
    public double? Calced0975Psw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Calc97];

    public double? SafetyK0975Psw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Kg97];

    public double? Calced098Psw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Calc98];

    public double? SafetyK098Psw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Kg98];

    public double? Calced099Psw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Calc99];

    public double? SafetyK099Psw => _ige?.Normatives[SoilProbeParams.Psw][NormParam.Kg99];

    /// <summary>
    /// Норматив - Wsw
    /// </summary>
    public double? NormativeWsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Result];

    /// <summary>
    /// The Wsw row follows the same sequence. Any cell left empty in the table comes back as null,
    /// as for every other row.
    /// </summary>
    public double? CountWsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Count];

    public double? MaxWsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Max];

    public double? MinWsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Min];

    public double? AverageWsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Average];

    public double? VariationWsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Variate];

    public double? Calced085Wsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Calc85];

    public double? SafetyK085Wsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Kg85];

    public double? Calced090Wsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Calc90];

    public double? SafetyK090Wsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Kg90];

    public double? Calced095Wsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Calc95];

    public double? SafetyK095Wsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Kg95];

    /// <summary>
    /// As above, 0975 maps to Calc97.
    /// </summary>
    public double? Calced0975Wsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Calc97];

    public double? SafetyK0975Wsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Kg97];

    public double? Calced098Wsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Calc98];

    public double? SafetyK098Wsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Kg98];

    public double? Calced099Wsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Calc99];

    public double? SafetyK099Wsw => _ige?.Normatives[SoilProbeParams.Wsw][NormParam.Kg99];


    /// <summary>
    /// Норматив - Das
    /// </summary>
    public double? NormativeDas => _ige?.Normatives[SoilProbeParams.Das][NormParam.Result];

    /// <summary>
    /// The Das row uses the same lookup. Its properties stop after the 090 level, so there is no
    /// 095 or later property for this row.
    /// </summary>
    public double? CountDas => _ige?.Normatives[SoilProbeParams.Das][NormParam.Count];

    public double? MaxDas => _ige?.Normatives[SoilProbeParams.Das][NormParam.Max];

    public double? MinDas => _ige?.Normatives[SoilProbeParams.Das][NormParam.Min];

    public double? AverageDas => _ige?.Normatives[SoilProbeParams.Das][NormParam.Average];

    public double? VariationDas => _ige?.Normatives[SoilProbeParams.Das][NormParam.Variate];

    public double? Calced085Das => _ige?.Normatives[SoilProbeParams.Das][NormParam.Calc85];

    public double? SafetyK085Das => _ige?.Normatives[SoilProbeParams.Das][NormParam.Kg85];

    /// <summary>
    /// Last property of the partial class. It reads Calc90 from the Das row, and no Kg90 partner
    /// for Das exists in this file.
    /// </summary>
    public double? Calced090Das => _ige?.Normatives[SoilProbeParams.Das][NormParam.Calc90];
}
