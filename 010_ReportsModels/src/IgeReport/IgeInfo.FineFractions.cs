/*
 * Turns a two-level lookup into named read-only properties that a report can bind to one by one.
 * Each property takes a diameter band key from SoilProbeParams and a statistic key from NormParam,
 * and reads _ige?.Normatives[band][statistic]. Nothing is computed or cached here: every read
 * repeats both lookups on the current _ige, so the values always follow what it holds at that
 * moment. When _ige is null, the null-conditional operator short-circuits the whole chain and
 * every property returns null instead of throwing. Properties are grouped by band, then by
 * statistic and by paired Calced/Safety entries per level, and the names drop the decimal points,
 * so From0005To001 is the 0.005 m to 0.01 m band.
 */
using Common.Data;

using Sybedor.Iges;


namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        #region Диаметр от 0,01 м до 0,05 м

        #region 0,98 диапазон

        /// <summary>
        /// Reads the Calced98 entry of the 0.01 m to 0.05 m band, keyed by Diameter001MTo005M. Only
        /// _ige is guarded by ?.; the two indexer results are not, so if the band lookup produced a
        /// null reference, the second indexer would throw NullReferenceException rather than yield
        /// null.
        /// </summary>
        public double? Calced098DiameterFrom001To005 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MTo005M][NormParam.Calced98];
        
        /// <summary>
        /// Pairs with the Calced98 property above. It uses the same band key but a separate lookup,
        /// so the two values are read independently and nothing here ties one to the other.
        /// </summary>
        public double? SafetyK098DiameterFrom001To005 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MTo005M][NormParam.Safety98K];

        #endregion

        #region 0,99 диапазон
        
        /// <summary>
        /// Same band, 0.99 level: the 99 in the name maps directly to the NormParam.Calced99 key.
        /// </summary>
        public double? Calced099DiameterFrom001To005 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MTo005M][NormParam.Calced99];
        
        /// <summary>
        /// Closes the 0.01 m to 0.05 m group. For this band, only the 0.98 and 0.99 levels are
        /// exposed in this region.
        /// </summary>
        public double? SafetyK099DiameterFrom001To005 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MTo005M][NormParam.Safety99K];        

        #endregion

        #endregion

        #region Диаметр от 0,005 до 0,01 м

        /// <summary>
        /// Opens the 0.005 m to 0.01 m band, keyed by Diameter0005MTo001M; the key and the name
        /// follow the same dropped-decimal pattern. Normative is the first of six plain statistics
        /// that every following band repeats in the same order: Normative, Count, Max, Min,
        /// Average, Variation.
        /// </summary>
        public double? NormativeDiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Normative];
        
        /// <summary>
        /// Count comes back as double? like every other entry, so a caller that prints or compares
        /// it as an integer must convert it. For example, twelve samples arrive as 12.0, or as null
        /// when _ige is missing.
        /// </summary>
        public double? CountDiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Count];
        
        /// <summary>
        /// Max and Min are separate lookups. Nothing here checks that Min is not above Max; the
        /// values are passed through exactly as Normatives stores them.
        /// </summary>
        public double? MaxDiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Max];
        
        /// <summary>
        /// Reads NormParam.Min for the same band; the result is null only through the _ige guard,
        /// not through any check made in this class.
        /// </summary>
        public double? MinDiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Min];
        
        /// <summary>
        /// Average is read as stored, not recomputed from Max and Min. With Max 0.8 and Min 0.2,
        /// the average here need not be 0.5.
        /// </summary>
        public double? AverageDiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Average];
        
        /// <summary>
        /// Variation is returned without any scaling or rounding. Whether it is a fraction or a
        /// percentage is decided by whatever fills Normatives, not here.
        /// </summary>
        public double? VariationDiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Variation];        

        #region 0,85 диапазон

        /// <summary>
        /// Start of the per-level pairs for this band. Each level has one Calced entry and one
        /// Safety...K entry, and the digits in the property name match the digits in the NormParam
        /// key (085 to Calced85).
        /// </summary>
        public double? Calced085DiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Calced85];

        /// <summary>
        /// Reads Safety85K for the 0.005 m to 0.01 m band, the partner of Calced085 above.
        /// </summary>
        public double? SafetyK085DiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Safety85K];

        #endregion

        #region 0,90 диапазон

        /// <summary>
        /// At the 0.90 level, the name writes 090 while the key is Calced90. The leading zero
        /// exists only in the property name.
        /// </summary>
        public double? Calced090DiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Calced90];

        public double? SafetyK090DiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Safety90K];

        #endregion

        #region 0,95 диапазон

        /// <summary>
        /// At the 0.95 level, the key is Calced95 and the name is 095. Same band key as the rest of
        /// this group.
        /// </summary>
        public double? Calced095DiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Calced95];

        public double? SafetyK095DiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Safety95K];

        #endregion

        #region 0,975 диапазон

        /// <summary>
        /// At the 0.975 level, the name writes 0975 while the key is Calced975. This is the only
        /// level with three significant digits, so a typo here is easy to miss.
        /// </summary>
        public double? Calced0975DiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Calced975];

        /// <summary>
        /// Partner of Calced0975 for this band; the key is Safety975K.
        /// </summary>
        public double? SafetyK0975DiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Safety975K];

        #endregion

        #region 0,98 диапазон

        /// <summary>
        /// At the 0.98 level, the key is Calced98. The members are the same as in the 0.01 m to
        /// 0.05 m group, but the band key is Diameter0005MTo001M.
        /// </summary>
        public double? Calced098DiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Calced98];
        
        public double? SafetyK098DiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Safety98K];

        #endregion

        #region 0,99 диапазон
        
        /// <summary>
        /// At the 0.99 level, the last pair of the 0.005 m to 0.01 m band. From here on, each band
        /// repeats this same run of six statistics and six level pairs.
        /// </summary>
        public double? Calced099DiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Calced99];
        
        public double? SafetyK099DiameterFrom0005To001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0005MTo001M][NormParam.Safety99K];        

        #endregion

        #endregion

        #region Диаметр от 0,002 м до 0,005 м

        /// <summary>
        /// Opens the 0.002 m to 0.005 m band, keyed by Diameter0002MTo0005M. When a block is copied
        /// to add a band, the key must be changed in every member: one missed key still compiles
        /// and silently reports another band's numbers under this name.
        /// </summary>
        public double? NormativeDiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Normative];
        
        /// <summary>
        /// Reads the Count entry of the 0.002 m to 0.005 m band; for a sample count, a caller still
        /// receives double?.
        /// </summary>
        public double? CountDiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Count];
        
        public double? MaxDiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Max];
        
        public double? MinDiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Min];
        
        public double? AverageDiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Average];
        
        /// <summary>
        /// Reads the Variation entry of this band. Like the Variation properties of the other
        /// bands, it uses no shared helper, so the statistic key is repeated literally in each
        /// member.
        /// </summary>
        public double? VariationDiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Variation];        

        #region 0,85 диапазон

        /// <summary>
        /// The 0.85 pair for the 0.002 m to 0.005 m band; the lookup shape is the same as in the
        /// 0.005 m to 0.01 m group.
        /// </summary>
        public double? Calced085DiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Calced85];

        public double? SafetyK085DiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Safety85K];

        #endregion

        #region 0,90 диапазон

        public double? Calced090DiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Calced90];

        public double? SafetyK090DiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Safety90K];

        #endregion

        #region 0,95 диапазон

        public double? Calced095DiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Calced95];

        public double? SafetyK095DiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Safety95K];

        #endregion

        #region 0,975 диапазон

        /// <summary>
        /// The 0.975 level for this band maps Calced0975 in the name to the Calced975 key.
        /// </summary>
        public double? Calced0975DiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Calced975];

        public double? SafetyK0975DiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Safety975K];

        #endregion

        #region 0,98 диапазон

        public double? Calced098DiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Calced98];
        
        public double? SafetyK098DiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Safety98K];

        #endregion

        #region 0,99 диапазон
        
        /// <summary>
        /// The 0.99 level is the last pair of the 0.002 m to 0.005 m band.
        /// </summary>
        public double? Calced099DiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Calced99];
        
        public double? SafetyK099DiameterFrom0002To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0002MTo0005M][NormParam.Safety99K];        

        #endregion

        #endregion

        #region Диаметр от 0,001 м до 0,002 м

        /// <summary>
        /// Opens the 0.001 m to 0.002 m band, keyed by Diameter0001MTo0002M. Together with the
        /// 0.002 m to 0.005 m band above, it spans the same range as the 0.001 m to 0.005 m band
        /// further down.
        /// </summary>
        public double? NormativeDiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Normative];
        
        /// <summary>
        /// Reads the Count entry for 0.001 m to 0.002 m; it is null whenever _ige is null.
        /// </summary>
        public double? CountDiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Count];
        
        public double? MaxDiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Max];
        
        public double? MinDiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Min];
        
        public double? AverageDiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Average];
        
        public double? VariationDiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Variation];        

        #region 0,85 диапазон

        public double? Calced085DiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Calced85];

        public double? SafetyK085DiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Safety85K];

        #endregion

        #region 0,90 диапазон

        /// <summary>
        /// The 0.90 pair for 0.001 m to 0.002 m reads Calced90 and Safety90K with the same band
        /// key.
        /// </summary>
        public double? Calced090DiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Calced90];

        public double? SafetyK090DiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Safety90K];

        #endregion

        #region 0,95 диапазон

        public double? Calced095DiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Calced95];

        public double? SafetyK095DiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Safety95K];

        #endregion

        #region 0,975 диапазон

        public double? Calced0975DiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Calced975];

        public double? SafetyK0975DiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Safety975K];

        #endregion

        #region 0,98 диапазон

        public double? Calced098DiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Calced98];
        
        public double? SafetyK098DiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Safety98K];

        #endregion

        #region 0,99 диапазон
        
        /// <summary>
        /// The 0.99 level closes the 0.001 m to 0.002 m band.
        /// </summary>
        public double? Calced099DiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Calced99];
        
        public double? SafetyK099DiameterFrom0001To0002 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0002M][NormParam.Safety99K];        

        #endregion

        #endregion

        #region Диаметр меньше 0,001 м

        /// <summary>
        /// Opens the band below 0.001 m. The name says Less, while the key is Diameter0001MOrLess.
        /// This class only passes the key through, so whether 0.001 m itself belongs to the band is
        /// settled where Normatives is filled.
        /// </summary>
        public double? NormativeDiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Normative];
        
        /// <summary>
        /// Reads the Count entry for the below-0.001 m band, returned as double?.
        /// </summary>
        public double? CountDiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Count];
        
        public double? MaxDiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Max];
        
        public double? MinDiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Min];
        
        public double? AverageDiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Average];
        
        public double? VariationDiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Variation];        

        #region 0,85 диапазон

        /// <summary>
        /// The 0.85 pair for the below-0.001 m band.
        /// </summary>
        public double? Calced085DiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Calced85];

        public double? SafetyK085DiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Safety85K];

        #endregion

        #region 0,90 диапазон

        public double? Calced090DiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Calced90];

        public double? SafetyK090DiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Safety90K];

        #endregion

        #region 0,95 диапазон

        public double? Calced095DiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Calced95];

        public double? SafetyK095DiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Safety95K];

        #endregion

        #region 0,975 диапазон

        /// <summary>
        /// The 0.975 level for the below-0.001 m band again maps 0975 in the name to the 975 key.
        /// </summary>
        public double? Calced0975DiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Calced975];

        public double? SafetyK0975DiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Safety975K];

        #endregion

        #region 0,98 диапазон

        public double? Calced098DiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Calced98];
        
        public double? SafetyK098DiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Safety98K];

        #endregion

        #region 0,99 диапазон
        
        public double? Calced099DiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Calced99];
        
        public double? SafetyK099DiameterLess0001 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MOrLess][NormParam.Safety99K];        

        #endregion

        #endregion

        #region Диаметр от 0,001 м до 0,005 м

        /// <summary>
        /// Opens the 0.001 m to 0.005 m band, keyed by its own Diameter0001MTo0005M. The narrower
        /// 0.001 m to 0.002 m and 0.002 m to 0.005 m bands are not summed or combined here. For
        /// example, Count here need not equal the sum of the two narrower counts, since each value
        /// is read independently.
        /// </summary>
        public double? NormativeDiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Normative];
        
        /// <summary>
        /// Reads the Count entry of the combined band directly from Normatives; nothing is derived
        /// from the two narrower bands.
        /// </summary>
        public double? CountDiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Count];
        
        public double? MaxDiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Max];
        
        public double? MinDiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Min];
        
        public double? AverageDiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Average];
        
        public double? VariationDiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Variation];        

        #region 0,85 диапазон

        public double? Calced085DiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Calced85];

        public double? SafetyK085DiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Safety85K];

        #endregion

        #region 0,90 диапазон

        /// <summary>
        /// The 0.90 pair for the 0.001 m to 0.005 m band.
        /// </summary>
        public double? Calced090DiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Calced90];

        public double? SafetyK090DiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Safety90K];

        #endregion

        #region 0,95 диапазон

        public double? Calced095DiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Calced95];

        public double? SafetyK095DiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Safety95K];

        #endregion

        #region 0,975 диапазон

        public double? Calced0975DiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Calced975];

        public double? SafetyK0975DiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Safety975K];

        #endregion

        #region 0,98 диапазон

        public double? Calced098DiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Calced98];
        
        public double? SafetyK098DiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Safety98K];

        #endregion

        #region 0,99 диапазон
        
        /// <summary>
        /// The 0.99 level closes the 0.001 m to 0.005 m band.
        /// </summary>
        public double? Calced099DiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Calced99];
        
        public double? SafetyK099DiameterFrom0001To0005 =>
            _ige?.Normatives[SoilProbeParams.Diameter0001MTo0005M][NormParam.Safety99K];        

        #endregion

        #endregion

        #region Диаметр меньше 0,1 м

        /// <summary>
        /// Opens the band below 0.1 m, keyed by Diameter01MOrLess. Its range covers every finer
        /// band in this class, but its values are looked up under its own key, not built from those
        /// bands.
        /// </summary>
        public double? NormativeDiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Normative];
        
        /// <summary>
        /// Reads the Count entry for the band below 0.1 m.
        /// </summary>
        public double? CountDiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Count];
        
        public double? MaxDiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Max];
        
        public double? MinDiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Min];
        
        public double? AverageDiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Average];
        
        public double? VariationDiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Variation];        

        #region 0,85 диапазон

        public double? Calced085DiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Calced85];

        public double? SafetyK085DiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Safety85K];

        #endregion

        #region 0,90 диапазон

        public double? Calced090DiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Calced90];

        public double? SafetyK090DiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Safety90K];

        #endregion

        #region 0,95 диапазон

        /// <summary>
        /// The 0.95 pair for the band below 0.1 m reads Calced95 and Safety95K.
        /// </summary>
        public double? Calced095DiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Calced95];

        public double? SafetyK095DiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Safety95K];

        #endregion

        #region 0,975 диапазон

        public double? Calced0975DiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Calced975];

        public double? SafetyK0975DiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Safety975K];

        #endregion

        #region 0,98 диапазон

        public double? Calced098DiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Calced98];
        
        public double? SafetyK098DiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Safety98K];

        #endregion

        #region 0,99 диапазон
        
        /// <summary>
        /// The 0.99 level closes the band below 0.1 m.
        /// </summary>
        public double? Calced099DiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Calced99];
        
        public double? SafetyK099DiameterLess01 =>
            _ige?.Normatives[SoilProbeParams.Diameter01MOrLess][NormParam.Safety99K];        

        #endregion

        #endregion

        #region Диаметр меньше 0,01 м

        /// <summary>
        /// Opens the band below 0.01 m, keyed by Diameter001MOrLess. Less001 in the name
        /// corresponds to 0.01 m, while Less0001 above corresponds to 0.001 m; the two differ by a
        /// single zero.
        /// </summary>
        public double? NormativeDiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Normative];

        public double? CountDiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Count];

        public double? MaxDiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Max];

        public double? MinDiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Min];

        /// <summary>
        /// Reads the Average entry for the band below 0.01 m, as stored, with no recomputation
        /// here.
        /// </summary>
        public double? AverageDiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Average];

        public double? VariationDiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Variation];

        #region 0,85 диапазон

        public double? Calced085DiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Calced85];

        public double? SafetyK085DiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Safety85K];

        #endregion

        #region 0,90 диапазон

        public double? Calced090DiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Calced90];

        public double? SafetyK090DiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Safety90K];

        #endregion

        #region 0,95 диапазон

        public double? Calced095DiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Calced95];

        public double? SafetyK095DiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Safety95K];

        #endregion

        #region 0,975 диапазон

        /// <summary>
        /// The 0.975 pair for the band below 0.01 m.
        /// </summary>
        public double? Calced0975DiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Calced975];

        public double? SafetyK0975DiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Safety975K];

        #endregion

        #region 0,98 диапазон

        public double? Calced098DiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Calced98];

        public double? SafetyK098DiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Safety98K];

        #endregion

        #region 0,99 диапазон

        /// <summary>
        /// The 0.99 level closes the band below 0.01 m.
        /// </summary>
        public double? Calced099DiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Calced99];

        public double? SafetyK099DiameterLess001 =>
            _ige?.Normatives[SoilProbeParams.Diameter001MOrLess][NormParam.Safety99K];

        #endregion

        #endregion

        #region Диаметр от 2 м до 10 м

        /// <summary>
        /// Opens the 2 m to 10 m band, keyed by Diameter2MTo10M. Here the numbers in the name are
        /// whole metres, not dropped-decimal fractions: From2To10 means 2 m to 10 m.
        /// </summary>
        public double? NormativeDiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Normative];

        /// <summary>
        /// Reads the Count entry for 2 m to 10 m; it is null when _ige is null.
        /// </summary>
        public double? CountDiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Count];

        public double? MaxDiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Max];

        public double? MinDiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Min];

        public double? AverageDiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Average];

        public double? VariationDiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Variation];

        #region 0,85 диапазон

        public double? Calced085DiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Calced85];

        public double? SafetyK085DiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Safety85K];

        #endregion

        #region 0,90 диапазон

        /// <summary>
        /// The 0.90 pair for the 2 m to 10 m band.
        /// </summary>
        public double? Calced090DiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Calced90];

        public double? SafetyK090DiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Safety90K];

        #endregion

        #region 0,95 диапазон

        public double? Calced095DiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Calced95];

        public double? SafetyK095DiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Safety95K];

        #endregion

        #region 0,975 диапазон

        public double? Calced0975DiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Calced975];

        public double? SafetyK0975DiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Safety975K];

        #endregion

        #region 0,98 диапазон

        public double? Calced098DiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Calced98];

        public double? SafetyK098DiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Safety98K];

        #endregion

        #region 0,99 диапазон

        /// <summary>
        /// The 0.99 level closes the 2 m to 10 m band.
        /// </summary>
        public double? Calced099DiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Calced99];

        public double? SafetyK099DiameterFrom2To10 =>
            _ige?.Normatives[SoilProbeParams.Diameter2MTo10M][NormParam.Safety99K];

        #endregion

        #endregion

        #region Диаметр больше 10 м

        /// <summary>
        /// Opens the band from 10 m up, keyed by Diameter10MOrMore. The name says More, and as with
        /// the OrLess keys, this class does not decide whether the 10 m boundary is included.
        /// </summary>
        public double? NormativeDiameterMore10 =>
            _ige?.Normatives[SoilProbeParams.Diameter10MOrMore][NormParam.Normative];

        /// <summary>
        /// Reads the Count entry for the 10 m-and-up band, returned as double?.
        /// </summary>
        public double? CountDiameterMore10 =>
            _ige?.Normatives[SoilProbeParams.Diameter10MOrMore][NormParam.Count];

        public double? MaxDiameterMore10 =>
            _ige?.Normatives[SoilProbeParams.Diameter10MOrMore][NormParam.Max];

        public double? MinDiameterMore10 =>
            _ige?.Normatives[SoilProbeParams.Diameter10MOrMore][NormParam.Min];

        public double? AverageDiameterMore10 =>
            _ige?.Normatives[SoilProbeParams.Diameter10MOrMore][NormParam.Average];

        public double? VariationDiameterMore10 =>
            _ige?.Normatives[SoilProbeParams.Diameter10MOrMore][NormParam.Variation];

        #region 0,85 диапазон

        /// <summary>
        /// The 0.85 pair for the 10 m-and-up band.
        /// </summary>
        public double? Calced085DiameterMore10 =>
            _ige?.Normatives[SoilProbeParams.Diameter10MOrMore][NormParam.Calced85];

        public double? SafetyK085DiameterMore10 =>
            _ige?.Normatives[SoilProbeParams.Diameter10MOrMore][NormParam.Safety85K];

        #endregion

        #region 0,90 диапазон

        /// <summary>
        /// The 0.90 pair for the 10 m-and-up band reads Calced90 and Safety90K.
        /// </summary>
        public double? Calced090DiameterMore10 =>
            _ige?.Normatives[SoilProbeParams.Diameter10MOrMore][NormParam.Calced90];

        public double? SafetyK090DiameterMore10 =>
            _ige?.Normatives[SoilProbeParams.Diameter10MOrMore][NormParam.Safety90K];

        #endregion

        #region 0,95 диапазон

        /// <summary>
        /// Reads the Calced95 entry for the 10 m-and-up band, using the same null-conditional
        /// lookup as every property above.
        /// </summary>
        public double? Calced095DiameterMore10 =>
            _ige?.Normatives[SoilProbeParams.Diameter10MOrMore][NormParam.Calced95];

        #endregion

        #endregion
    }
}
