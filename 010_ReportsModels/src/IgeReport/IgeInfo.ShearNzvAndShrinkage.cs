/*
 * Exposes values held by the object in the _ige field as a flat set of nullable double properties
 * for the report model, covering shear resistance and shrinkage soil parameters. Every property
 * indexes _ige.Normatives twice: first by a SoilProbeParams key naming the soil characteristic,
 * then by a NormParam key naming the statistic, such as count, extremes, mean, variation,
 * normative value, or a calculated value and safety coefficient at a confidence level. The
 * null-conditional operator makes every property return null while _ige is null, without running
 * either indexer. Nothing is cached or written, so each read queries _ige again and reflects what
 * it holds at that moment. Properties ending in Kpa differ only in multiplying the looked-up value
 * by Measure.MPAToKPA.
 */
using System.CodeDom;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Security.AccessControl;
using Sybedor.Iges;
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        #region Сопротивление сдвигу

        #region ndm.tgFi

        /// <summary>
        /// The Nzv1 suffix maps to the _NZv1 keys of SoilProbeParams. In this block the friction
        /// angle exposes only its 0.975 safety coefficient, while the tangent of the angle gets
        /// both its calculated value and its coefficient.
        /// </summary>
        public double? SafetyK0975ShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv1][NormParam.SafetyK0975];
        /// <summary>
        /// Names starting Calced0975 read NormativeValAlpa0975, and names starting SafetyK0975 read
        /// SafetyK0975. Keep this pairing when adding a property, or a report field will show a
        /// value for a different confidence level than its name says.
        /// </summary>
        public double? Calced0975ShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv1][NormParam.NormativeValAlpa0975];
        public double? SafetyK0975ShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv1][NormParam.SafetyK0975];
        #endregion

        #region ndm.c

        /// <summary>
        /// Cohesion for the NZv2 key at the 0.975 level, returned unscaled in whatever unit
        /// Normatives stores it. The Kpa property below performs the same lookup and scales the
        /// result.
        /// </summary>
        public double? Calced0975ShiftCNzv2 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv2][NormParam.NormativeValAlpa0975];
        /// <summary>
        /// The getter repeats the lookup instead of calling Calced0975ShiftCNzv2, so a change to
        /// the key or level must be made in both properties to keep them consistent.
        /// </summary>
        public double? Calced0975ShiftCNzv2Kpa
        {
            get
            {
                // The ?. short-circuits the whole chain, so val is null when _ige is null and
                // neither indexer is evaluated.
                var val = _ige?.Normatives[SoilProbeParams.ShiftC_NZv2][NormParam.NormativeValAlpa0975];
                // This is lifted multiplication on double?. A null val gives null, and any other
                // val is multiplied by Measure.MPAToKPA. For example, when _ige is null the report
                // receives null, not zero.
                return val * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// The safety coefficient is read from its own NormParam entry for the same key and level.
        /// It is not derived from the calculated value above.
        /// </summary>
        public double? SafetyK0975ShiftCNzv2 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv2][NormParam.SafetyK0975];
        public double? Calced0975ShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv2][NormParam.NormativeValAlpa0975];
        public double? SafetyK0975ShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv2][NormParam.SafetyK0975];
        public double? Calced0975ShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv2][NormParam.NormativeValAlpa0975];
        public double? SafetyK0975ShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv2][NormParam.SafetyK0975];
        /// <summary>
        /// The NZv3 group mirrors the NZv2 group property for property. It differs only in the keys
        /// ShiftC_NZv3, ShiftFi_NZv3 and ShiftTanFi_NZv3.
        /// </summary>
        public double? Calced0975ShiftCNzv3 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv3][NormParam.NormativeValAlpa0975];
        /// <summary>
        /// This is the same conversion as the NZv2 cohesion in kPa: null stays null, and any other
        /// value is multiplied by Measure.MPAToKPA each time the property is read.
        /// </summary>
        public double? Calced0975ShiftCNzv3Kpa
        {
            get
            {
                var val = _ige?.Normatives[SoilProbeParams.ShiftC_NZv3][NormParam.NormativeValAlpa0975];
                return val * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// This coefficient pairs with the two NZv3 cohesion properties above through the shared
        /// ShiftC_NZv3 key and 0.975 level.
        /// </summary>
        public double? SafetyK0975ShiftCNzv3 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv3][NormParam.SafetyK0975];
        public double? Calced0975ShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv3][NormParam.NormativeValAlpa0975];
        public double? SafetyK0975ShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv3][NormParam.SafetyK0975];
        public double? Calced0975ShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv3][NormParam.NormativeValAlpa0975];
        public double? SafetyK0975ShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv3][NormParam.SafetyK0975];
        #endregion

        #region cndm.c

        /// <summary>
        /// The 0.98 block covers all three NZv keys. For each it exposes cohesion, friction angle
        /// and tangent, every one as a calculated value from NormativeValAlpa098 plus a safety
        /// coefficient from SafetyK098.
        /// </summary>
        public double? Calced098ShiftCNzv1 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv1][NormParam.NormativeValAlpa098];
        /// <summary>
        /// Converted NZv1 cohesion at 0.98. Like every Kpa getter, it reads Normatives afresh, so
        /// it equals Calced098ShiftCNzv1 times the factor only if Normatives is unchanged between
        /// the two reads.
        /// </summary>
        public double? Calced098ShiftCNzv1Kpa
        {
            get
            {
                var val = _ige?.Normatives[SoilProbeParams.ShiftC_NZv1][NormParam.NormativeValAlpa098];
                return val * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// Reads SafetyK098, which matches the 0.98 level of the cohesion value above.
        /// </summary>
        public double? SafetyK098ShiftCNzv1 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv1][NormParam.SafetyK098];
        public double? Calced098ShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv1][NormParam.NormativeValAlpa098];
        public double? SafetyK098ShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv1][NormParam.SafetyK098];
        public double? Calced098ShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv1][NormParam.NormativeValAlpa098];
        public double? SafetyK098ShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv1][NormParam.SafetyK098];

        /// <summary>
        /// NZv2 at 0.98 repeats the NZv1 layout: cohesion, its kPa twin, cohesion coefficient, then
        /// angle and tangent, each with a coefficient.
        /// </summary>
        public double? Calced098ShiftCNzv2 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv2][NormParam.NormativeValAlpa098];
        public double? Calced098ShiftCNzv2Kpa
        {
            get
            {
                // Same lookup as Calced098ShiftCNzv2. If _ige is null, the null passes through the
                // multiplication below unchanged.
                var val = _ige?.Normatives[SoilProbeParams.ShiftC_NZv2][NormParam.NormativeValAlpa098];
                return val * Measure.MPAToKPA;
            }
        }
        public double? SafetyK098ShiftCNzv2 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv2][NormParam.SafetyK098];
        public double? Calced098ShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv2][NormParam.NormativeValAlpa098];
        public double? SafetyK098ShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv2][NormParam.SafetyK098];
        public double? Calced098ShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv2][NormParam.NormativeValAlpa098];
        public double? SafetyK098ShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv2][NormParam.SafetyK098];

        /// <summary>
        /// NZv3 at 0.98 completes the block and switches only the SoilProbeParams keys to their
        /// _NZv3 forms.
        /// </summary>
        public double? Calced098ShiftCNzv3 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv3][NormParam.NormativeValAlpa098];
        public double? Calced098ShiftCNzv3Kpa
        {
            get
            {
                // The result is null-safe for the same reason as the other Kpa getters: the ?.
                // yields null before any indexing when _ige is null.
                var val = _ige?.Normatives[SoilProbeParams.ShiftC_NZv3][NormParam.NormativeValAlpa098];
                return val * Measure.MPAToKPA;
            }
        }
        public double? SafetyK098ShiftCNzv3 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv3][NormParam.SafetyK098];
        public double? Calced098ShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv3][NormParam.NormativeValAlpa098];
        public double? SafetyK098ShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv3][NormParam.SafetyK098];
        public double? Calced098ShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv3][NormParam.NormativeValAlpa098];
        public double? SafetyK098ShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv3][NormParam.SafetyK098];
        #endregion

        #region ndm.c на 0,99

        /// <summary>
        /// The 0.99 block copies the 0.98 layout for NZv1 through NZv3. It changes only the
        /// NormParam keys, to NormativeValAlpa099 and SafetyK099.
        /// </summary>
        public double? Calced099ShiftCNzv1 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv1][NormParam.NormativeValAlpa099];
        /// <summary>
        /// Converted NZv1 cohesion at 0.99. As with every Kpa property, a null lookup stays null
        /// rather than becoming zero.
        /// </summary>
        public double? Calced099ShiftCNzv1Kpa
        {
            get
            {
                var val = _ige?.Normatives[SoilProbeParams.ShiftC_NZv1][NormParam.NormativeValAlpa099];
                return val * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// The 0.99 safety coefficient for NZv1 cohesion, read independently of the calculated
        /// value.
        /// </summary>
        public double? SafetyK099ShiftCNzv1 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv1][NormParam.SafetyK099];
        public double? Calced099ShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv1][NormParam.NormativeValAlpa099];
        public double? SafetyK099ShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv1][NormParam.SafetyK099];
        public double? Calced099ShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv1][NormParam.NormativeValAlpa099];
        public double? SafetyK099ShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv1][NormParam.SafetyK099];

        /// <summary>
        /// NZv2 at 0.99 has the same six lookups plus the kPa twin. Only the key suffix
        /// distinguishes it from the NZv1 group above.
        /// </summary>
        public double? Calced099ShiftCNzv2 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv2][NormParam.NormativeValAlpa099];
        public double? Calced099ShiftCNzv2Kpa
        {
            get
            {
                var val = _ige?.Normatives[SoilProbeParams.ShiftC_NZv2][NormParam.NormativeValAlpa099];
                return val * Measure.MPAToKPA;
            }
        }
        public double? SafetyK099ShiftCNzv2 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv2][NormParam.SafetyK099];
        public double? Calced099ShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv2][NormParam.NormativeValAlpa099];
        public double? SafetyK099ShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv2][NormParam.SafetyK099];
        public double? Calced099ShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv2][NormParam.NormativeValAlpa099];
        public double? SafetyK099ShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv2][NormParam.SafetyK099];

        /// <summary>
        /// NZv3 at 0.99 is the last shear-resistance group in this part of the class.
        /// </summary>
        public double? Calced099ShiftCNzv3 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv3][NormParam.NormativeValAlpa099];
        public double? Calced099ShiftCNzv3Kpa
        {
            get
            {
                var val = _ige?.Normatives[SoilProbeParams.ShiftC_NZv3][NormParam.NormativeValAlpa099];
                return val * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// The final shear properties read SafetyK099 and NormativeValAlpa099 for the NZv3 keys and
        /// perform no unit conversion.
        /// </summary>
        public double? SafetyK099ShiftCNzv3 => _ige?.Normatives[SoilProbeParams.ShiftC_NZv3][NormParam.SafetyK099];
        public double? Calced099ShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv3][NormParam.NormativeValAlpa099];
        public double? SafetyK099ShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.ShiftFi_NZv3][NormParam.SafetyK099];
        public double? Calced099ShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv3][NormParam.NormativeValAlpa099];
        public double? SafetyK099ShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.ShiftTanFi_NZv3][NormParam.SafetyK099];
        #endregion
        #endregion

        #region Усадка

        #region ndm.ShrinkWp

        /// <summary>
        /// Each shrinkage block exposes the full statistic set for one parameter. The set is the
        /// normative value, count, maximum, minimum, mean, variation, and then a calculated value
        /// and safety coefficient at each of the levels 0.85, 0.90, 0.95, 0.975, 0.98 and 0.99.
        /// </summary>
        public double? NormativeShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.NormativeVal];
        /// <summary>
        /// Count is returned as double? like every other entry, so a consumer that needs an integer
        /// must convert it and handle null itself.
        /// </summary>
        public double? CountShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.Count];
        /// <summary>
        /// Max and Min are read as stored; no check here ensures that Min does not exceed Max.
        /// </summary>
        public double? MaxShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.Max];
        public double? MinShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.Min];
        /// <summary>
        /// The mean is read under the key NormParam.Averag, and every later block uses the same key
        /// for its average.
        /// </summary>
        public double? AverageShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.Averag];
        /// <summary>
        /// Variation is passed through without scaling, so its unit or percent form is whatever
        /// Normatives holds.
        /// </summary>
        public double? VariationShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.Variation];
        /// <summary>
        /// The levels run upward from 0.85. Each Calced property reads the NormativeValAlpa entry
        /// whose digits match its own name, for example Calced085ShrinkWp reads
        /// NormativeValAlpa085.
        /// </summary>
        public double? Calced085ShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.NormativeValAlpa085];
        /// <summary>
        /// Each SafetyK property reads the coefficient for the same level as the Calced property
        /// just above it.
        /// </summary>
        public double? SafetyK085ShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.SafetyK085];
        public double? Calced090ShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.NormativeValAlpa090];
        public double? SafetyK090ShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.SafetyK090];
        public double? Calced095ShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.NormativeValAlpa095];
        public double? SafetyK095ShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.SafetyK095];
        public double? Calced0975ShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.NormativeValAlpa0975];
        public double? SafetyK0975ShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.SafetyK0975];
        public double? Calced098ShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.NormativeValAlpa098];
        public double? SafetyK098ShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.SafetyK098];
        /// <summary>
        /// The 0.99 value and coefficient close the Shrink_Wp block. None of the shrinkage
        /// properties convert units.
        /// </summary>
        public double? Calced099ShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.NormativeValAlpa099];
        public double? SafetyK099ShrinkWp => _ige?.Normatives[SoilProbeParams.Shrink_Wp][NormParam.SafetyK099];
        #endregion

        #region ndm.Shrinkdd

        /// <summary>
        /// The Shrink_Dd block has the same sixteen-property layout as Shrink_Wp, keyed by
        /// SoilProbeParams.Shrink_Dd.
        /// </summary>
        public double? NormativeShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.NormativeVal];
        public double? CountShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.Count];
        public double? MaxShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.Max];
        public double? MinShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.Min];
        public double? AverageShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.Averag];
        public double? VariationShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.Variation];
        /// <summary>
        /// As in the Wp block, Calced085ShrinkDd pairs with NormativeValAlpa085 and the following
        /// SafetyK property pairs with SafetyK085.
        /// </summary>
        public double? Calced085ShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.NormativeValAlpa085];
        public double? SafetyK085ShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.SafetyK085];
        public double? Calced090ShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.NormativeValAlpa090];
        public double? SafetyK090ShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.SafetyK090];
        public double? Calced095ShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.NormativeValAlpa095];
        public double? SafetyK095ShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.SafetyK095];
        public double? Calced0975ShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.NormativeValAlpa0975];
        public double? SafetyK0975ShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.SafetyK0975];
        public double? Calced098ShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.NormativeValAlpa098];
        public double? SafetyK098ShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.SafetyK098];
        /// <summary>
        /// The 0.99 entries close the Dd block, matching the last two Wp properties with only the
        /// parameter key changed.
        /// </summary>
        public double? Calced099ShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.NormativeValAlpa099];
        public double? SafetyK099ShrinkDd => _ige?.Normatives[SoilProbeParams.Shrink_Dd][NormParam.SafetyK099];
        #endregion

        #region ndm.Shrinkdh

        /// <summary>
        /// The Shrink_Dh block repeats the same statistic set under SoilProbeParams.Shrink_Dh.
        /// </summary>
        public double? NormativeShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.NormativeVal];
        public double? CountShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.Count];
        public double? MaxShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.Max];
        public double? MinShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.Min];
        public double? AverageShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.Averag];
        public double? VariationShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.Variation];
        public double? Calced085ShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.NormativeValAlpa085];
        public double? SafetyK085ShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.SafetyK085];
        public double? Calced090ShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.NormativeValAlpa090];
        public double? SafetyK090ShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.SafetyK090];
        public double? Calced095ShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.NormativeValAlpa095];
        public double? SafetyK095ShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.SafetyK095];
        /// <summary>
        /// At the 0.975 level, this block reads NormativeValAlpa0975 and SafetyK0975, the same keys
        /// the shear block uses at that level.
        /// </summary>
        public double? Calced0975ShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.NormativeValAlpa0975];
        public double? SafetyK0975ShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.SafetyK0975];
        public double? Calced098ShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.NormativeValAlpa098];
        public double? SafetyK098ShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.SafetyK098];
        public double? Calced099ShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.NormativeValAlpa099];
        public double? SafetyK099ShrinkDh => _ige?.Normatives[SoilProbeParams.Shrink_Dh][NormParam.SafetyK099];
        #endregion

        #region ndm.Shrinkdv

        /// <summary>
        /// The Shrink_Dv block is the last shrinkage parameter and follows the identical layout
        /// keyed by SoilProbeParams.Shrink_Dv.
        /// </summary>
        public double? NormativeShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.NormativeVal];
        public double? CountShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.Count];
        public double? MaxShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.Max];
        public double? MinShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.Min];
        /// <summary>
        /// The mean here also reads NormParam.Averag. A consumer iterating these blocks can rely on
        /// the same key for each average.
        /// </summary>
        public double? AverageShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.Averag];
        public double? VariationShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.Variation];
        public double? Calced085ShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.NormativeValAlpa085];
        public double? SafetyK085ShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.SafetyK085];
        public double? Calced090ShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.NormativeValAlpa090];
        public double? SafetyK090ShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.SafetyK090];
        public double? Calced095ShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.NormativeValAlpa095];
        public double? SafetyK095ShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.SafetyK095];
        public double? Calced0975ShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.NormativeValAlpa0975];
        public double? SafetyK0975ShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.SafetyK0975];
        public double? Calced098ShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.NormativeValAlpa098];
        public double? SafetyK098ShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.SafetyK098];
        public double? Calced099ShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.NormativeValAlpa099];
        public double? SafetyK099ShrinkDv => _ige?.Normatives[SoilProbeParams.Shrink_Dv][NormParam.SafetyK099];
        #endregion

        #region ndm.Efh

        /// <summary>
        /// Properties named Efh read SoilProbeParams.Eh, not a key named Efh. Search by the key
        /// when tracing where these values are filled.
        /// </summary>
        public double? NormativeEfh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.NormativeVal];
        public double? CountEfh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.Count];
        public double? MaxEfh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.Max];
        public double? MinEfh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.Min];
        public double? AverageEfh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.Averag];
        public double? VariationEfh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.Variation];
        /// <summary>
        /// The Eh block uses the same level sequence as the shrinkage blocks, from 0.85 through
        /// 0.99, each as a calculated value and safety coefficient pair.
        /// </summary>
        public double? Calced085Efh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.NormativeValAlpa085];
        public double? SafetyK085Efh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.SafetyK085];
        public double? Calced090Efh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.NormativeValAlpa090];
        public double? SafetyK090Efh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.SafetyK090];
        public double? Calced095Efh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.NormativeValAlpa095];
        public double? SafetyK095Efh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.SafetyK095];
        public double? Calced0975Efh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.NormativeValAlpa0975];
        public double? SafetyK0975Efh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.SafetyK0975];
        public double? Calced098Efh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.NormativeValAlpa098];
        public double? SafetyK098Efh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.SafetyK098];
        /// <summary>
        /// Calculated value at the 0.99 level for Eh, read from NormativeValAlpa099.
        /// </summary>
        public double? Calced099Efh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.NormativeValAlpa099];
        /// <summary>
        /// This is the last property in the file. Like all the others, it returns null when _ige is
        /// null and applies no conversion.
        /// </summary>
        public double? SafetyK099Efh => _ige?.Normatives[SoilProbeParams.Eh][NormParam.SafetyK099];
        #endregion
        #endregion

    }
}
