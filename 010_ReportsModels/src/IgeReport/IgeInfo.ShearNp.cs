/*
 * Exposes statistics stored in _ige.Normatives as nullable doubles for the report, for three
 * groups of keys named Np1, Np2 and Np3, each with its own C, fi and TanFi keys of
 * SoilProbeParams. Every getter is expression-bodied and indexes Normatives first by a
 * SoilProbeParams key and then by a NormParam slot, so each read looks the value up again and
 * nothing is cached here. The null-conditional on _ige makes a getter yield null rather than throw
 * when _ige is null. The code only reads slots and does no statistics itself, so the values must
 * already sit in Normatives when a report reads them.
 */
using Common.Data;

using Sybedor.Iges;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        #region Максимальное -

        /// <summary>
        /// Only the Np3 keys fiknp3 and TanFiknp3 get a max-slot getter; there is no max getter
        /// here for any C key or for the Np1 and Np2 keys. Because the indexing follows _ige?., a
        /// value-typed slot result is lifted to double?, so the declared type holds either way.
        /// </summary>
        public double? MaxShiftFiNp3 => _ige?.Normatives[SoilProbeParams.fiknp3][NormParam.max];
        public double? MaxShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiknp3][NormParam.max];
        #endregion

        #region Минимальное -

        #region НП-1 -
        /// <summary>
        /// The Np1 group uses the unsuffixed keys C, fi and TanFi, and this block reads the
        /// NormParam.lower slot of each.
        /// </summary>
        public double? MinShiftCNp1 => _ige?.Normatives[SoilProbeParams.C][NormParam.lower];
        /// <summary>
        /// The Kpa form reads the same slot as MinShiftCNp1 and multiplies it by Measure.MPAToKPA.
        /// The multiplication is lifted, so a null read stays null. For example, a stored 0.02
        /// comes out as 0.02 × Measure.MPAToKPA.
        /// </summary>
        public double? MinShiftCNp1Kpa => _ige?.Normatives[SoilProbeParams.C][NormParam.lower] * Measure.MPAToKPA;
        public double? MinShiftFiNp1 => _ige?.Normatives[SoilProbeParams.fi][NormParam.lower];
        /// <summary>
        /// TanFi is read from its own key and is not computed from the fi value above. It is
        /// whatever the TanFi lower slot holds.
        /// </summary>
        public double? MinShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFi][NormParam.lower];
        #endregion

        #region -НП-2
        /// <summary>
        /// The Np2 group swaps in the keys Csand, fisand and TanFisand, and reads the same lower
        /// slot as Np1.
        /// </summary>
        public double? MinShiftCNp2 => _ige?.Normatives[SoilProbeParams.Csand][NormParam.lower];
        /// <summary>
        /// This follows the same lifted scaling as the Np1 Kpa getter, applied to the Csand lower
        /// slot.
        /// </summary>
        public double? MinShiftCNp2Kpa => _ige?.Normatives[SoilProbeParams.Csand][NormParam.lower] * Measure.MPAToKPA;
        public double? MinShiftFiNp2 => _ige?.Normatives[SoilProbeParams.fisand][NormParam.lower];
        public double? MinShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFisand][NormParam.lower];
        #endregion

        #region -НП-3
        /// <summary>
        /// The Np3 keys Cknp3, fiknp3 and TanFiknp3 are the same ones the max getters use.
        /// MinShiftFiNp3 and MaxShiftFiNp3 therefore differ only in the NormParam slot.
        /// </summary>
        public double? MinShiftCNp3 => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.lower];
        /// <summary>
        /// The result is the Cknp3 lower slot times Measure.MPAToKPA, or null when _ige is null.
        /// </summary>
        public double? MinShiftCNp3Kpa => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.lower] * Measure.MPAToKPA;
        public double? MinShiftFiNp3 => _ige?.Normatives[SoilProbeParams.fiknp3][NormParam.lower];
        public double? MinShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiknp3][NormParam.lower];
        #endregion
        #endregion

        #region Средние -

        #region - НП-1
        /// <summary>
        /// This block reads NormParam.middle for each key, with the same key-per-group mapping as
        /// the lower block.
        /// </summary>
        public double? AverageShiftCNp1 => _ige?.Normatives[SoilProbeParams.C][NormParam.middle];
        /// <summary>
        /// The result is the middle slot of C scaled by Measure.MPAToKPA. AverageShiftCNp1 reads
        /// the same number unscaled.
        /// </summary>
        public double? AverageShiftCNp1Kpa => _ige?.Normatives[SoilProbeParams.C][NormParam.middle] * Measure.MPAToKPA;
        public double? AverageShiftFiNp1 => _ige?.Normatives[SoilProbeParams.fi][NormParam.middle];
        public double? AverageShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFi][NormParam.middle];
        #endregion
        #region - НП-2
        /// <summary>
        /// This is the Np2 middle-slot read using the Csand key.
        /// </summary>
        public double? AverageShiftCNp2 => _ige?.Normatives[SoilProbeParams.Csand][NormParam.middle];
        public double? AverageShiftCNp2Kpa => _ige?.Normatives[SoilProbeParams.Csand][NormParam.middle] * Measure.MPAToKPA;
        public double? AverageShiftFiNp2 => _ige?.Normatives[SoilProbeParams.fisand][NormParam.middle];
        public double? AverageShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFisand][NormParam.middle];
        #endregion

        #region - НП-3
        /// <summary>
        /// This is the Np3 middle-slot read using the Cknp3 key. Changing a key here affects only
        /// the average getters, because each getter names its key itself.
        /// </summary>
        public double? AverageShiftCNp3 => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.middle];
        public double? AverageShiftCNp3Kpa => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.middle] * Measure.MPAToKPA;
        public double? AverageShiftFiNp3 => _ige?.Normatives[SoilProbeParams.fiknp3][NormParam.middle];
        public double? AverageShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiknp3][NormParam.middle];
        #endregion
        #endregion

        #region Максимальное-

        #region - НП-1
        /// <summary>
        /// This block reads NormParam.upper for the C, fi and TanFi keys of each group and returns
        /// the stored value as is.
        /// </summary>
        public double? VariationShiftCNp1 => _ige?.Normatives[SoilProbeParams.C][NormParam.upper];
        public double? VariationShiftCNp1Kpa => _ige?.Normatives[SoilProbeParams.C][NormParam.upper];
        public double? VariationShiftFiNp1 => _ige?.Normatives[SoilProbeParams.fi][NormParam.upper];
        public double? VariationShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFi][NormParam.upper];
        #endregion

        #region - НП-2
        /// <summary>
        /// This is the Np2 upper-slot read for the Csand key.
        /// </summary>
        public double? VariationShiftCNp2 => _ige?.Normatives[SoilProbeParams.Csand][NormParam.upper];
        public double? VariationShiftCNp2Kpa => _ige?.Normatives[SoilProbeParams.Csand][NormParam.upper];
        public double? VariationShiftFiNp2 => _ige?.Normatives[SoilProbeParams.fisand][NormParam.upper];
        public double? VariationShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFisand][NormParam.upper];
        #endregion

        #region - НП-3
        /// <summary>
        /// This is the Np3 upper-slot read for the Cknp3 key.
        /// </summary>
        public double? VariationShiftCNp3 => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.upper];
        public double? VariationShiftCNp3Kpa => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.upper];
        public double? VariationShiftFiNp3 => _ige?.Normatives[SoilProbeParams.fiknp3][NormParam.upper];
        public double? VariationShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiknp3][NormParam.upper];
        #endregion
        #endregion

        #region Расчетное 0.85

        #region -НП-1
        /// <summary>
        /// The calc_k85 slot holds the calculated value, and the separate k85 slot is read by
        /// SafetyK085ShiftCNp1. No arithmetic here links the two, so each comes straight from
        /// Normatives.
        /// </summary>
        public double? Calced085ShiftCNp1 => _ige?.Normatives[SoilProbeParams.C][NormParam.calc_k85];
        /// <summary>
        /// Only calculated C values get a Kpa form. The SafetyK getters are never scaled, and
        /// neither are the fi and TanFi calculated getters.
        /// </summary>
        public double? Calced085ShiftCNp1Kpa => _ige?.Normatives[SoilProbeParams.C][NormParam.calc_k85] * Measure.MPAToKPA;
        /// <summary>
        /// The coefficient for the calculated value above is read from the k85 slot of the same C
        /// key.
        /// </summary>
        public double? SafetyK085ShiftCNp1 => _ige?.Normatives[SoilProbeParams.C][NormParam.k85];
        public double? Calced085ShiftFiNp1 => _ige?.Normatives[SoilProbeParams.fi][NormParam.calc_k85];
        public double? SafetyK085ShiftFiNp1 => _ige?.Normatives[SoilProbeParams.fi][NormParam.k85];
        public double? Calced085ShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFi][NormParam.calc_k85];
        public double? SafetyK085ShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFi][NormParam.k85];
        #endregion

        #region - НП-2
        /// <summary>
        /// Each group in this block has seven getters. Each of C, fi and TanFi has a calculated
        /// getter and a coefficient getter, and C also has a Kpa form; Np2 uses the Csand, fisand
        /// and TanFisand keys.
        /// </summary>
        public double? Calced085ShiftCNp2 => _ige?.Normatives[SoilProbeParams.Csand][NormParam.calc_k85];
        /// <summary>
        /// The result is the Csand calc_k85 slot times Measure.MPAToKPA, with null passed through.
        /// </summary>
        public double? Calced085ShiftCNp2Kpa => _ige?.Normatives[SoilProbeParams.Csand][NormParam.calc_k85] * Measure.MPAToKPA;
        public double? SafetyK085ShiftCNp2 => _ige?.Normatives[SoilProbeParams.Csand][NormParam.k85];
        public double? Calced085ShiftFiNp2 => _ige?.Normatives[SoilProbeParams.fisand][NormParam.calc_k85];
        public double? SafetyK085ShiftFiNp2 => _ige?.Normatives[SoilProbeParams.fisand][NormParam.k85];
        public double? Calced085ShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFisand][NormParam.calc_k85];
        public double? SafetyK085ShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFisand][NormParam.k85];
        #endregion

        #region - НП-3
        /// <summary>
        /// This is the Np3 calculated and coefficient pair for level 0.85, using the Cknp3, fiknp3
        /// and TanFiknp3 keys.
        /// </summary>
        public double? Calced085ShiftCNp3 => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.calc_k85];
        public double? Calced085ShiftCNp3Kpa => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.calc_k85] * Measure.MPAToKPA;
        public double? SafetyK085ShiftCNp3 => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.k85];
        public double? Calced085ShiftFiNp3 => _ige?.Normatives[SoilProbeParams.fiknp3][NormParam.calc_k85];
        public double? SafetyK085ShiftFiNp3 => _ige?.Normatives[SoilProbeParams.fiknp3][NormParam.k85];
        public double? Calced085ShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiknp3][NormParam.calc_k85];
        public double? SafetyK085ShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiknp3][NormParam.k85];
        #endregion
        #endregion

        #region Расчетное 0.90

        #region -НП-1
        /// <summary>
        /// The 0.90 block repeats the 0.85 layout with the calc_k90 and k90 slots. A new level
        /// would follow the same seven-getter shape per group.
        /// </summary>
        public double? Calced090ShiftCNp1 => _ige?.Normatives[SoilProbeParams.C][NormParam.calc_k90];
        /// <summary>
        /// The result is the C calc_k90 slot times Measure.MPAToKPA.
        /// </summary>
        public double? Calced090ShiftCNp1Kpa => _ige?.Normatives[SoilProbeParams.C][NormParam.calc_k90] * Measure.MPAToKPA;
        public double? SafetyK090ShiftCNp1 => _ige?.Normatives[SoilProbeParams.C][NormParam.k90];
        public double? Calced090ShiftFiNp1 => _ige?.Normatives[SoilProbeParams.fi][NormParam.calc_k90];
        public double? SafetyK090ShiftFiNp1 => _ige?.Normatives[SoilProbeParams.fi][NormParam.k90];
        public double? Calced090ShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFi][NormParam.calc_k90];
        public double? SafetyK090ShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFi][NormParam.k90];
        #endregion

        #region - НП-2
        /// <summary>
        /// This is the Np2 read of calc_k90 for Csand. The matching coefficient is at
        /// SafetyK090ShiftCNp2.
        /// </summary>
        public double? Calced090ShiftCNp2 => _ige?.Normatives[SoilProbeParams.Csand][NormParam.calc_k90];
        public double? Calced090ShiftCNp2Kpa => _ige?.Normatives[SoilProbeParams.Csand][NormParam.calc_k90] * Measure.MPAToKPA;
        public double? SafetyK090ShiftCNp2 => _ige?.Normatives[SoilProbeParams.Csand][NormParam.k90];
        public double? Calced090ShiftFiNp2 => _ige?.Normatives[SoilProbeParams.fisand][NormParam.calc_k90];
        public double? SafetyK090ShiftFiNp2 => _ige?.Normatives[SoilProbeParams.fisand][NormParam.k90];
        public double? Calced090ShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFisand][NormParam.calc_k90];
        public double? SafetyK090ShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFisand][NormParam.k90];
        #endregion

        #region - НП-3
        /// <summary>
        /// This is the Np3 read of calc_k90 for Cknp3, with its coefficient, fi and TanFi pairs
        /// below.
        /// </summary>
        public double? Calced090ShiftCNp3 => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.calc_k90];
        public double? Calced090ShiftCNp3Kpa => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.calc_k90] * Measure.MPAToKPA;
        public double? SafetyK090ShiftCNp3 => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.k90];
        public double? Calced090ShiftFiNp3 => _ige?.Normatives[SoilProbeParams.fiknp3][NormParam.calc_k90];
        public double? SafetyK090ShiftFiNp3 => _ige?.Normatives[SoilProbeParams.fiknp3][NormParam.k90];
        public double? Calced090ShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiknp3][NormParam.calc_k90];
        public double? SafetyK090ShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiknp3][NormParam.k90];
        #endregion
        #endregion

        #region Расчетное 0.95

        #region -НП-1
        /// <summary>
        /// The 0.95 block reads the calc_k95 and k95 slots with the same key mapping per group.
        /// </summary>
        public double? Calced095ShiftCNp1 => _ige?.Normatives[SoilProbeParams.C][NormParam.calc_k95];
        /// <summary>
        /// The result is the C calc_k95 slot scaled by Measure.MPAToKPA, so a null slot read or a
        /// null _ige gives null.
        /// </summary>
        public double? Calced095ShiftCNp1Kpa => _ige?.Normatives[SoilProbeParams.C][NormParam.calc_k95] * Measure.MPAToKPA;
        public double? SafetyK095ShiftCNp1 => _ige?.Normatives[SoilProbeParams.C][NormParam.k95];
        public double? Calced095ShiftFiNp1 => _ige?.Normatives[SoilProbeParams.fi][NormParam.calc_k95];
        public double? SafetyK095ShiftFiNp1 => _ige?.Normatives[SoilProbeParams.fi][NormParam.k95];
        public double? Calced095ShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFi][NormParam.calc_k95];
        public double? SafetyK095ShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFi][NormParam.k95];
        #endregion

        #region - НП-2
        /// <summary>
        /// This is the Np2 read of calc_k95 for Csand.
        /// </summary>
        public double? Calced095ShiftCNp2 => _ige?.Normatives[SoilProbeParams.Csand][NormParam.calc_k95];
        public double? Calced095ShiftCNp2Kpa => _ige?.Normatives[SoilProbeParams.Csand][NormParam.calc_k95] * Measure.MPAToKPA;
        public double? SafetyK095ShiftCNp2 => _ige?.Normatives[SoilProbeParams.Csand][NormParam.k95];
        public double? Calced095ShiftFiNp2 => _ige?.Normatives[SoilProbeParams.fisand][NormParam.calc_k95];
        public double? SafetyK095ShiftFiNp2 => _ige?.Normatives[SoilProbeParams.fisand][NormParam.k95];
        public double? Calced095ShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFisand][NormParam.calc_k95];
        public double? SafetyK095ShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFisand][NormParam.k95];
        #endregion

        #region - НП-3
        /// <summary>
        /// This is the Np3 read of calc_k95 for Cknp3.
        /// </summary>
        public double? Calced095ShiftCNp3 => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.calc_k95];
        public double? Calced095ShiftCNp3Kpa => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.calc_k95] * Measure.MPAToKPA;
        public double? SafetyK095ShiftCNp3 => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.k95];
        public double? Calced095ShiftFiNp3 => _ige?.Normatives[SoilProbeParams.fiknp3][NormParam.calc_k95];
        public double? SafetyK095ShiftFiNp3 => _ige?.Normatives[SoilProbeParams.fiknp3][NormParam.k95];
        public double? Calced095ShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiknp3][NormParam.calc_k95];
        public double? SafetyK095ShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiknp3][NormParam.k95];
        #endregion
        #endregion

        #region Расчетное 0.975

        #region -НП-1
        /// <summary>
        /// The 0.975 block reads the calc_k975 and k975 slots. The getter names carry 0975 while
        /// the slots are named k975.
        /// </summary>
        public double? Calced0975ShiftCNp1 => _ige?.Normatives[SoilProbeParams.C][NormParam.calc_k975];
        /// <summary>
        /// The result is the C calc_k975 slot times Measure.MPAToKPA.
        /// </summary>
        public double? Calced0975ShiftCNp1Kpa => _ige?.Normatives[SoilProbeParams.C][NormParam.calc_k975] * Measure.MPAToKPA;
        public double? SafetyK0975ShiftCNp1 => _ige?.Normatives[SoilProbeParams.C][NormParam.k975];
        public double? Calced0975ShiftFiNp1 => _ige?.Normatives[SoilProbeParams.fi][NormParam.calc_k975];
        public double? SafetyK0975ShiftFiNp1 => _ige?.Normatives[SoilProbeParams.fi][NormParam.k975];
        public double? Calced0975ShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFi][NormParam.calc_k975];
        public double? SafetyK0975ShiftTanFiNp1 => _ige?.Normatives[SoilProbeParams.TanFi][NormParam.k975];
        #endregion

        #region - НП-2
        /// <summary>
        /// This is the Np2 read of calc_k975 for Csand.
        /// </summary>
        public double? Calced0975ShiftCNp2 => _ige?.Normatives[SoilProbeParams.Csand][NormParam.calc_k975];
        public double? Calced0975ShiftCNp2Kpa => _ige?.Normatives[SoilProbeParams.Csand][NormParam.calc_k975] * Measure.MPAToKPA;
        public double? SafetyK0975ShiftCNp2 => _ige?.Normatives[SoilProbeParams.Csand][NormParam.k975];
        public double? Calced0975ShiftFiNp2 => _ige?.Normatives[SoilProbeParams.fisand][NormParam.calc_k975];
        public double? SafetyK0975ShiftFiNp2 => _ige?.Normatives[SoilProbeParams.fisand][NormParam.k975];
        public double? Calced0975ShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFisand][NormParam.calc_k975];
        public double? SafetyK0975ShiftTanFiNp2 => _ige?.Normatives[SoilProbeParams.TanFisand][NormParam.k975];
        #endregion

        #region - НП-3
        /// <summary>
        /// This is the Np3 read of calc_k975 for Cknp3, with the coefficient read from k975 of the
        /// same key.
        /// </summary>
        public double? Calced0975ShiftCNp3 => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.calc_k975];
        public double? Calced0975ShiftCNp3Kpa => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.calc_k975] * Measure.MPAToKPA;
        public double? SafetyK0975ShiftCNp3 => _ige?.Normatives[SoilProbeParams.Cknp3][NormParam.k975];
        public double? Calced0975ShiftFiNp3 => _ige?.Normatives[SoilProbeParams.fiknp3][NormParam.calc_k975];
        public double? SafetyK0975ShiftFiNp3 => _ige?.Normatives[SoilProbeParams.fiknp3][NormParam.k975];
        public double? Calced0975ShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiknp3][NormParam.calc_k975];
        public double? SafetyK0975ShiftTanFiNp3 => _ige?.Normatives[SoilProbeParams.TanFiknp3][NormParam.k975];
        #endregion
        #endregion

        #region Расчетное 0.98

        #region -НП-1
        /// <summary>
        /// This reads the calc_k98 slot of the Np1 C key, with the same null behaviour as the other
        /// getters.
        /// </summary>
        public double? Calced098ShiftCNp1 => _ige?.Normatives[SoilProbeParams.C][NormParam.calc_k98];
        #endregion
        #endregion
    }
}
