/*
 * Exposes, as flat nullable properties for report binding, statistics of the C, Fi and TanFi
 * characteristics of one soil element. Each getter reads one cell of the two-level lookup
 * _ige.Normatives: the first key selects the characteristic row and the second selects the
 * statistic column. The rows form the Kv1, Kv2 and Kv3 sets and the Kzv1, Kzv2 and Kzv3 sets.
 * Every getter uses the null-conditional operator, so a null _ige makes the property return null
 * instead of throwing. Properties ending in Kpa scale C values by Measure.MPAToKPA, except the
 * Variation ones, and nothing is cached, so every read reflects the current contents of
 * _ige.Normatives.
 */
using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport
{
    /// <summary>
    /// Класс описывающий все ИГЭ и его нормативные характеристики
    /// </summary>
    public partial class IgeInfo
    {
        #region public methods

        /// <summary>
        /// The Kv1 set reads the rows ShiftCKv1, ShiftFiKv1 and ShiftTanFiKv1, while the Kv2 and
        /// Kv3 sets below use the rows K4 to K9. The property name, not the key name, ties a value
        /// to its set, so changing a key here silently moves a report column to a different
        /// characteristic.
        /// </summary>
        public double? Calced099ShiftCKv1
        {
            // When _ige is null the chain stops before Normatives is touched and null is returned.
            // Otherwise the result is whatever the indexer holds at the ShiftCKv1 row and the
            // Calced099ShiftC column.
            get { return _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam.Calced099ShiftC]; }
        }

        /// <summary>
        /// Reads the same cell as Calced099ShiftCKv1 and multiplies it by Measure.MPAToKPA. The
        /// lifted multiplication keeps null as null, so a null _ige still yields null here, not
        /// zero.
        /// </summary>
        public double? Calced099ShiftCKv1Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam.Calced099ShiftC] * Measure.MPAToKPA;
        }

        /// <summary>
        /// Reads the SafetyK099ShiftC column of the same row as Calced099ShiftCKv1, so the
        /// calculated value and its coefficient come from one characteristic. If either row key is
        /// edited, keep both on the same key.
        /// </summary>
        public double? SafetyK099ShiftCKv1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam.SafetyK099ShiftC]; }
        }

        /// <summary>
        /// The column keys Calced099ShiftC and SafetyK099ShiftC are shared by the C, Fi and TanFi
        /// rows. Only the row key differs between them, so the Fi value here comes from the
        /// ShiftFiKv1 row.
        /// </summary>
        public double? Calced099ShiftFiKv1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShiftFiKv1][NormParam.Calced099ShiftC]; }
        }

        public double? SafetyK099ShiftFiKv1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShiftFiKv1][NormParam.SafetyK099ShiftC]; }
        }

        /// <summary>
        /// TanFi rows have no Kpa variant. In this file only C-valued properties are also offered
        /// in Kpa form.
        /// </summary>
        public double? Calced099ShiftTanFiKv1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShiftTanFiKv1][NormParam.Calced099ShiftC]; }
        }

        public double? SafetyK099ShiftTanFiKv1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShiftTanFiKv1][NormParam.SafetyK099ShiftC]; }
        }

        /// <summary>
        /// The Kv2 set is read from rows K4, K5 and K6 for C, Fi and TanFi in that order, matching
        /// the Kv1 layout.
        /// </summary>
        public double? Calced099ShiftCKv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K4][NormParam.Calced099ShiftC]; }
        }

        public double? Calced099ShiftCKv2Kpa
        {
            // Same scaling as Calced099ShiftCKv1Kpa, applied to the K4 row. A null cell or a null
            // _ige stays null after the multiplication.
            get => _ige?.Normatives[SoilProbeParams.K4][NormParam.Calced099ShiftC] * Measure.MPAToKPA;
        }

        public double? SafetyK099ShiftCKv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K4][NormParam.SafetyK099ShiftC]; }
        }

        public double? Calced099ShiftFiKv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K5][NormParam.Calced099ShiftC]; }
        }

        public double? SafetyK099ShiftFiKv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K5][NormParam.SafetyK099ShiftC]; }
        }

        public double? Calced099ShiftTanFiKv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K6][NormParam.Calced099ShiftC]; }
        }

        public double? SafetyK099ShiftTanFiKv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K6][NormParam.SafetyK099ShiftC]; }
        }

        /// <summary>
        /// The Kv3 set maps C, Fi and TanFi onto rows K7, K8 and K9. Each row pairs the
        /// Calced099ShiftC value with the SafetyK099ShiftC coefficient.
        /// </summary>
        public double? Calced099ShiftCKv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K7][NormParam.Calced099ShiftC]; }
        }

        public double? Calced099ShiftCKv3Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K7][NormParam.Calced099ShiftC] * Measure.MPAToKPA;
        }

        public double? SafetyK099ShiftCKv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K7][NormParam.SafetyK099ShiftC]; }
        }

        public double? Calced099ShiftFiKv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K8][NormParam.Calced099ShiftC]; }
        }

        public double? SafetyK099ShiftFiKv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K8][NormParam.SafetyK099ShiftC]; }
        }

        public double? Calced099ShiftTanFiKv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K9][NormParam.Calced099ShiftC]; }
        }

        public double? SafetyK099ShiftTanFiKv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K9][NormParam.SafetyK099ShiftC]; }
        }

        /// <summary>
        /// The Kzv sets use composite row keys. The first digit matches the set number and the
        /// second picks C (1), Fi (2) or TanFi (3). For example, K2K3 is TanFi of Kzv2 and K3K1 is
        /// C of Kzv3.
        /// </summary>
        public double? NormativeShiftCKzv1
        {
            // The Kzv rows are read for many columns: NormativeS, Count, Max, Min, Average,
            // Variation, Calced085ShiftC, Calced090ShiftC and their safety coefficients. Every
            // group repeats the same row-to-property mapping.
            get { return _ige?.Normatives[SoilProbeParams.K1K1][NormParam.NormativeS]; }
        }

        public double? NormativeShiftCKzv1Kpa
        {
            // The normative C of Kzv1 is scaled by Measure.MPAToKPA. The unscaled
            // NormativeShiftCKzv1 reads the same cell, so both always come from the same stored
            // value.
            get => _ige?.Normatives[SoilProbeParams.K1K1][NormParam.NormativeS] * Measure.MPAToKPA;
        }

        public double? NormativeShiftFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K2][NormParam.NormativeS]; }
        }

        public double? NormativeShiftTanFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K3][NormParam.NormativeS]; }
        }

        /// <summary>
        /// The Kzv2 normatives read rows K2K1, K2K2 and K2K3. Only the C row gets a Kpa twin.
        /// </summary>
        public double? NormativeShiftCKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K1][NormParam.NormativeS]; }
        }

        public double? NormativeShiftCKzv2Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K2K1][NormParam.NormativeS] * Measure.MPAToKPA;
        }

        public double? NormativeShiftFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K2][NormParam.NormativeS]; }
        }

        public double? NormativeShiftTanFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K3][NormParam.NormativeS]; }
        }

        /// <summary>
        /// The Kzv3 normatives read rows K3K1, K3K2 and K3K3 in the same order as the other sets.
        /// </summary>
        public double? NormativeShiftCKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K1][NormParam.NormativeS]; }
        }

        public double? NormativeShiftCKzv3Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K3K1][NormParam.NormativeS] * Measure.MPAToKPA;
        }

        public double? NormativeShiftFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K2][NormParam.NormativeS]; }
        }

        public double? NormativeShiftTanFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K3][NormParam.NormativeS]; }
        }

        /// <summary>
        /// Count is returned as double?, like every other property here. A report that shows it as
        /// a whole number must format it itself, and no Kpa variant is provided for counts.
        /// </summary>
        public double? CountShiftCKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Count]; }
        }

        public double? CountShiftFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K2][NormParam.Count]; }
        }

        public double? CountShiftTanFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K3][NormParam.Count]; }
        }

        public double? CountShiftCKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Count]; }
        }

        public double? CountShiftFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K2][NormParam.Count]; }
        }

        public double? CountShiftTanFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K3][NormParam.Count]; }
        }

        /// <summary>
        /// Counts for Kzv3 read the Count column of rows K3K1 to K3K3. The result is null when _ige
        /// is null.
        /// </summary>
        public double? CountShiftCKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K1][NormParam.Count]; }
        }

        public double? CountShiftFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K2][NormParam.Count]; }
        }

        public double? CountShiftTanFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K3][NormParam.Count]; }
        }

        /// <summary>
        /// In the Max group only the C rows have Kpa variants. The Fi and TanFi maxima are returned
        /// exactly as stored.
        /// </summary>
        public double? MaxShiftCKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Max]; }
        }

        public double? MaxShiftCKzv1Kpa
        {
            // For example, if _ige holds 0.04 in the K1K1 Max cell, this returns 0.04 ×
            // Measure.MPAToKPA. If _ige is null, it returns null, never 0.
            get => _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Max] * Measure.MPAToKPA;
        }

        public double? MaxShiftFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K2][NormParam.Max]; }
        }

        public double? MaxShiftTanFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K3][NormParam.Max]; }
        }

        public double? MaxShiftCKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Max]; }
        }

        public double? MaxShiftCKzv2Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Max] * Measure.MPAToKPA;
        }

        public double? MaxShiftFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K2][NormParam.Max]; }
        }

        public double? MaxShiftTanFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K3][NormParam.Max]; }
        }

        public double? MaxShiftCKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K1][NormParam.Max]; }
        }

        public double? MaxShiftCKzv3Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K3K1][NormParam.Max] * Measure.MPAToKPA;
        }

        public double? MaxShiftFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K2][NormParam.Max]; }
        }

        public double? MaxShiftTanFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K3][NormParam.Max]; }
        }

        /// <summary>
        /// The Min group follows the Max layout. It reads the Min column with the same rows and the
        /// same C-only Kpa scaling.
        /// </summary>
        public double? MinShiftCKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Min]; }
        }

        public double? MinShiftCKzv1Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Min] * Measure.MPAToKPA;
        }
        public double? MinShiftFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K2][NormParam.Min]; }
        }

        public double? MinShiftTanFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K3][NormParam.Min]; }
        }

        public double? MinShiftCKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Min]; }
        }

        public double? MinShiftCKzv2Kpa
        {
            // Scales the Kzv2 minimum C by Measure.MPAToKPA. MinShiftCKzv2 gives the unscaled
            // value of the same cell.
            get => _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Min] * Measure.MPAToKPA;
        }

        public double? MinShiftFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K2][NormParam.Min]; }
        }

        public double? MinShiftTanFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K3][NormParam.Min]; }
        }

        public double? MinShiftCKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K1][NormParam.Min]; }
        }

        public double? MinShiftCKzv3Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K3K1][NormParam.Min] * Measure.MPAToKPA;
        }

        public double? MinShiftFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K2][NormParam.Min]; }
        }

        public double? MinShiftTanFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K3][NormParam.Min]; }
        }

        /// <summary>
        /// The Average group follows the same layout. The C rows are offered raw and in Kpa form;
        /// the Fi and TanFi rows are offered raw only.
        /// </summary>
        public double? AverageShiftCKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Average]; }
        }

        public double? AverageShiftCKzv1Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Average] * Measure.MPAToKPA;
        }

        public double? AverageShiftFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K2][NormParam.Average]; }
        }

        public double? AverageShiftTanFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K3][NormParam.Average]; }
        }

        public double? AverageShiftCKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Average]; }
        }

        public double? AverageShiftCKzv2Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Average] * Measure.MPAToKPA;
        }

        public double? AverageShiftFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K2][NormParam.Average]; }
        }

        public double? AverageShiftTanFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K3][NormParam.Average]; }
        }

        public double? AverageShiftCKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K1][NormParam.Average]; }
        }
        public double? AverageShiftCKzv3Kpa
        {
            // Scales the Kzv3 average C. It keeps null when either _ige or the stored cell is
            // null.
            get => _ige?.Normatives[SoilProbeParams.K3K1][NormParam.Average] * Measure.MPAToKPA;
        }

        public double? AverageShiftFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K2][NormParam.Average]; }
        }

        public double? AverageShiftTanFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K3][NormParam.Average]; }
        }

        /// <summary>
        /// The Variation column is read for every Kzv row. Its Kpa-named properties stay unscaled,
        /// unlike every other Kpa property in this file.
        /// </summary>
        public double? VariationShiftCKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Variation]; }
        }

        /// <summary>
        /// The variation is a dimensionless ratio, so it is not scaled like the cohesion values.
        /// </summary>
        public double? VariationShiftCKzv1Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Variation];
        }

        public double? VariationShiftFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K2][NormParam.Variation]; }
        }

        public double? VariationShiftTanFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K3][NormParam.Variation]; }
        }

        public double? VariationShiftCKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Variation]; }
        }

        /// <summary>
        /// Returns exactly the same value as VariationShiftCKzv2 and applies no multiplier,
        /// matching its Kzv1 counterpart.
        /// </summary>
        public double? VariationShiftCKzv2Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Variation];
        }

        public double? VariationShiftFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K2][NormParam.Variation]; }
        }

        public double? VariationShiftTanFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K3][NormParam.Variation]; }
        }

        public double? VariationShiftCKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K1][NormParam.Variation]; }
        }
        public double? VariationShiftCKzv3Kpa
        {
            // Returns the same unscaled value as VariationShiftCKzv3, so both names can be bound
            // interchangeably.
            get => _ige?.Normatives[SoilProbeParams.K3K1][NormParam.Variation];
        }

        public double? VariationShiftFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K2][NormParam.Variation]; }
        }

        public double? VariationShiftTanFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K3][NormParam.Variation]; }
        }

        /// <summary>
        /// In the Calced085 group, each row pairs a Calced085ShiftC value with a SafetyK085ShiftC
        /// coefficient read from the same row. The C rows also get a Kpa version of the calculated
        /// value.
        /// </summary>
        public double? Calced085ShiftCKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Calced085ShiftC]; }
        }

        public double? Calced085ShiftCKzv1Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Calced085ShiftC] * Measure.MPAToKPA;
        }

        /// <summary>
        /// The safety coefficient is never scaled by Measure.MPAToKPA, even for the C rows.
        /// </summary>
        public double? SafetyK085ShiftCKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K1][NormParam.SafetyK085ShiftC]; }
        }

        public double? Calced085ShiftFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K2][NormParam.Calced085ShiftC]; }
        }

        public double? SafetyK085ShiftFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K2][NormParam.SafetyK085ShiftC]; }
        }

        public double? Calced085ShiftTanFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K3][NormParam.Calced085ShiftC]; }
        }

        public double? SafetyK085ShiftTanFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K3][NormParam.SafetyK085ShiftC]; }
        }

        /// <summary>
        /// The Kzv2 values for the 0.85 columns read rows K2K1 to K2K3. The row key and the column
        /// pair must stay in step for each characteristic.
        /// </summary>
        public double? Calced085ShiftCKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Calced085ShiftC]; }
        }

        public double? Calced085ShiftCKzv2Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Calced085ShiftC] * Measure.MPAToKPA;
        }

        public double? SafetyK085ShiftCKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K1][NormParam.SafetyK085ShiftC]; }
        }

        public double? Calced085ShiftFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K2][NormParam.Calced085ShiftC]; }
        }

        public double? SafetyK085ShiftFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K2][NormParam.SafetyK085ShiftC]; }
        }

        public double? Calced085ShiftTanFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K3][NormParam.Calced085ShiftC]; }
        }

        public double? SafetyK085ShiftTanFiKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K3][NormParam.SafetyK085ShiftC]; }
        }

        public double? Calced085ShiftCKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K1][NormParam.Calced085ShiftC]; }
        }

        public double? Calced085ShiftCKzv3Kpa
        {
            // Scales the Kzv3 Calced085ShiftC value of row K3K1. SafetyK085ShiftCKzv3 reads the
            // unscaled coefficient from the same row.
            get => _ige?.Normatives[SoilProbeParams.K3K1][NormParam.Calced085ShiftC] * Measure.MPAToKPA;
        }

        public double? SafetyK085ShiftCKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K1][NormParam.SafetyK085ShiftC]; }
        }

        public double? Calced085ShiftFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K2][NormParam.Calced085ShiftC]; }
        }

        public double? SafetyK085ShiftFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K2][NormParam.SafetyK085ShiftC]; }
        }

        public double? Calced085ShiftTanFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K3][NormParam.Calced085ShiftC]; }
        }

        public double? SafetyK085ShiftTanFiKzv3
        {
            get { return _ige?.Normatives[SoilProbeParams.K3K3][NormParam.SafetyK085ShiftC]; }
        }

        /// <summary>
        /// The Calced090 group repeats the Calced085 layout with the Calced090ShiftC and
        /// SafetyK090ShiftC columns, for the Kzv1 set and the Kzv2 C row.
        /// </summary>
        public double? Calced090ShiftCKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Calced090ShiftC]; }
        }

        public double? Calced090ShiftCKzv1Kpa
        {
            // Multiplies the Kzv1 Calced090ShiftC cell by Measure.MPAToKPA. A null _ige gives
            // null.
            get => _ige?.Normatives[SoilProbeParams.K1K1][NormParam.Calced090ShiftC] * Measure.MPAToKPA;
        }

        public double? SafetyK090ShiftCKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K1][NormParam.SafetyK090ShiftC]; }
        }

        public double? Calced090ShiftFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K2][NormParam.Calced090ShiftC]; }
        }

        public double? SafetyK090ShiftFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K2][NormParam.SafetyK090ShiftC]; }
        }

        public double? Calced090ShiftTanFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K3][NormParam.Calced090ShiftC]; }
        }

        public double? SafetyK090ShiftTanFiKzv1
        {
            get { return _ige?.Normatives[SoilProbeParams.K1K3][NormParam.SafetyK090ShiftC]; }
        }

        /// <summary>
        /// The Kzv2 C row for the 0.90 columns is read here as raw, Kpa and coefficient values. All
        /// three read row K2K1.
        /// </summary>
        public double? Calced090ShiftCKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Calced090ShiftC]; }
        }

        public double? Calced090ShiftCKzv2Kpa
        {
            get => _ige?.Normatives[SoilProbeParams.K2K1][NormParam.Calced090ShiftC] * Measure.MPAToKPA;
        }

        /// <summary>
        /// Reads the unscaled SafetyK090ShiftC coefficient of row K2K1, the same row as
        /// Calced090ShiftCKzv2.
        /// </summary>
        public double? SafetyK090ShiftCKzv2
        {
            get { return _ige?.Normatives[SoilProbeParams.K2K1][NormParam.SafetyK090ShiftC]; }
        }
        #endregion
    }
}
