/*
 * Exposes consolidation, thaw and frozen-state statistics of a soil element as read-only nullable
 * doubles, for report consumers. Every property reads a two-level table: `_ige.Normatives` is
 * indexed first by a `SoilProbeParams` key and then by a `NormParam` statistic, and the cell found
 * is returned. Nothing is cached or computed here. Each read repeats both lookups, so values
 * always reflect the current contents of `_ige`. When `_ige` is null, the null-conditional
 * operator ends the whole chain and every property yields null.
 */
namespace Reports.Models.IgeReport;

using Common.Data;

using Sybedor;


public partial class IgeInfo
{

    /// <summary>
    /// The `?.` guards the entire member chain, not just the first access. If `_ige` is null,
    /// neither indexer runs and the result is null, so reports can bind to these properties before
    /// a soil element is attached without catching exceptions. The `ConsolSqrtTimeCnu` block in
    /// this part begins at `Average` and runs through the level-pair properties in the same order
    /// the later blocks use.
    /// </summary>
    public double? AverageConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.Average];
    /// <summary>
    /// `Variation` is read straight from the table like every other statistic. No value in this
    /// part is derived from another property, so changing one getter never affects a neighbour.
    /// </summary>
    public double? VariationConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.Variation];
    /// <summary>
    /// The property's digit group carries a leading zero that the enum member lacks: `Calced085...`
    /// maps to `NormParam.Calced85`, and `SafetyK085...` to `SafetyK85`. A text search for the
    /// property digits will not find the enum member, and the reverse also fails.
    /// </summary>
    public double? Calced085ConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.Calced85];
    public double? SafetyK085ConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.SafetyK85];
    /// <summary>
    /// Each level appears as a `Calced`/`SafetyK` pair with matching digits (`090` with `Calced90`,
    /// then `SafetyK90`). When adding a level, add both properties so every block keeps the same
    /// paired layout.
    /// </summary>
    public double? Calced090ConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.Calced90];
    public double? SafetyK090ConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.SafetyK90];
    public double? Calced095ConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.Calced95];
    public double? SafetyK095ConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.SafetyK95];
    /// <summary>
    /// Four-digit groups follow the same rule. `Calced0975...` drops the leading zero to become
    /// `NormParam.Calced975`, and `SafetyK0975...` becomes `SafetyK975`.
    /// </summary>
    public double? Calced0975ConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.Calced975];
    public double? SafetyK0975ConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.SafetyK975];
    public double? Calced098ConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.Calced98];
    public double? SafetyK098ConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.SafetyK98];
    /// <summary>
    /// The last level in each full block is `099`, which maps to `Calced99` and `SafetyK99`.
    /// </summary>
    public double? Calced099ConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.Calced99];
    public double? SafetyK099ConsolSqrtTimeCnu => _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.SafetyK99];


    /// <summary>
    /// The `ConsolLgCnu` block shows the full column order each later block repeats. It starts with
    /// `Normative`, `Count`, `Max`, `Min`, `Average` and `Variation`, then the level pairs from
    /// `085` to `099`. Keeping this order makes a wrong key or statistic easy to spot by comparing
    /// blocks line by line.
    /// </summary>
    public double? NormativeConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.Normative];

    /// <summary>
    /// `Count` is typed `double?` like every other property here, so a caller that needs an integer
    /// count must convert it itself. A null can mean either that `_ige` is absent or whatever the
    /// table returns for that cell.
    /// </summary>
    public double? CountConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.Count];

    /// <summary>
    /// `Max` and `Min` are separate table cells, not computed from the other statistics here. Their
    /// consistency depends entirely on how `Normatives` was filled.
    /// </summary>
    public double? MaxConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.Max];

    public double? MinConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.Min];

    public double? AverageConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.Average];

    public double? VariationConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.Variation];

    /// <summary>
    /// Inside one block only the second index changes from line to line, while the first index
    /// stays `SoilProbeParams.ConsolLgCnu`. A copied line left with the wrong first key would
    /// silently report another parameter's statistic under this name.
    /// </summary>
    public double? Calced085ConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.Calced85];

    public double? SafetyK085ConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.SafetyK85];

    public double? Calced090ConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.Calced90];

    public double? SafetyK090ConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.SafetyK90];

    public double? Calced095ConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.Calced95];

    public double? SafetyK095ConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.SafetyK95];

    public double? Calced0975ConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.Calced975];

    public double? SafetyK0975ConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.SafetyK975];

    public double? Calced098ConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.Calced98];

    public double? SafetyK098ConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.SafetyK98];

    public double? Calced099ConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.Calced99];

    public double? SafetyK099ConsolLgCnu => _ige?.Normatives[SoilProbeParams.ConsolLgCnu][NormParam.SafetyK99];


    /// <summary>
    /// The `ConsolLgCalpha` block differs from the `ConsolLgCnu` block only in the last segment of
    /// the key and the property suffix. Both must change together on every line when a block is
    /// copied, or the property reads the other parameter's row.
    /// </summary>
    public double? NormativeConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.Normative];

    public double? CountConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.Count];

    public double? MaxConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.Max];

    public double? MinConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.Min];

    public double? AverageConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.Average];

    public double? VariationConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.Variation];

    /// <summary>
    /// The same digit mapping holds here: `Calced085ConsolLgCalpha` reads `NormParam.Calced85`
    /// under the `ConsolLgCalpha` key.
    /// </summary>
    public double? Calced085ConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.Calced85];

    public double? SafetyK085ConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.SafetyK85];

    public double? Calced090ConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.Calced90];

    public double? SafetyK090ConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.SafetyK90];

    public double? Calced095ConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.Calced95];

    public double? SafetyK095ConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.SafetyK95];

    public double? Calced0975ConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.Calced975];

    public double? SafetyK0975ConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.SafetyK975];

    public double? Calced098ConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.Calced98];

    public double? SafetyK098ConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.SafetyK98];

    public double? Calced099ConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.Calced99];

    public double? SafetyK099ConsolLgCalpha => _ige?.Normatives[SoilProbeParams.ConsolLgCalpha][NormParam.SafetyK99];


    /// <summary>
    /// The `Ath` block uses the key name unchanged as the property suffix, so `NormativeAth` reads
    /// `SoilProbeParams.Ath` with `NormParam.Normative`.
    /// </summary>
    public double? NormativeAth => _ige?.Normatives[SoilProbeParams.Ath][NormParam.Normative];

    public double? CountAth => _ige?.Normatives[SoilProbeParams.Ath][NormParam.Count];

    public double? MaxAth => _ige?.Normatives[SoilProbeParams.Ath][NormParam.Max];

    public double? MinAth => _ige?.Normatives[SoilProbeParams.Ath][NormParam.Min];

    public double? AverageAth => _ige?.Normatives[SoilProbeParams.Ath][NormParam.Average];

    public double? VariationAth => _ige?.Normatives[SoilProbeParams.Ath][NormParam.Variation];

    /// <summary>
    /// Level pairs for `Ath` repeat the pattern of the earlier blocks. For example, `Calced085Ath`
    /// reads `NormParam.Calced85` and `SafetyK085Ath` reads `NormParam.SafetyK85`, both under
    /// `SoilProbeParams.Ath`.
    /// </summary>
    public double? Calced085Ath => _ige?.Normatives[SoilProbeParams.Ath][NormParam.Calced85];

    public double? SafetyK085Ath => _ige?.Normatives[SoilProbeParams.Ath][NormParam.SafetyK85];

    public double? Calced090Ath => _ige?.Normatives[SoilProbeParams.Ath][NormParam.Calced90];

    public double? SafetyK090Ath => _ige?.Normatives[SoilProbeParams.Ath][NormParam.SafetyK90];

    public double? Calced095Ath => _ige?.Normatives[SoilProbeParams.Ath][NormParam.Calced95];

    public double? SafetyK095Ath => _ige?.Normatives[SoilProbeParams.Ath][NormParam.SafetyK95];

    public double? Calced0975Ath => _ige?.Normatives[SoilProbeParams.Ath][NormParam.Calced975];

    public double? SafetyK0975Ath => _ige?.Normatives[SoilProbeParams.Ath][NormParam.SafetyK975];

    public double? Calced098Ath => _ige?.Normatives[SoilProbeParams.Ath][NormParam.Calced98];

    public double? SafetyK098Ath => _ige?.Normatives[SoilProbeParams.Ath][NormParam.SafetyK98];

    public double? Calced099Ath => _ige?.Normatives[SoilProbeParams.Ath][NormParam.Calced99];

    public double? SafetyK099Ath => _ige?.Normatives[SoilProbeParams.Ath][NormParam.SafetyK99];


    /// <summary>
    /// The `M` block follows the same layout, with the key name used as the property suffix.
    /// `NormativeM` reads row `SoilProbeParams.M`, column `NormParam.Normative`.
    /// </summary>
    public double? NormativeM => _ige?.Normatives[SoilProbeParams.M][NormParam.Normative];

    public double? CountM => _ige?.Normatives[SoilProbeParams.M][NormParam.Count];

    public double? MaxM => _ige?.Normatives[SoilProbeParams.M][NormParam.Max];

    public double? MinM => _ige?.Normatives[SoilProbeParams.M][NormParam.Min];

    public double? AverageM => _ige?.Normatives[SoilProbeParams.M][NormParam.Average];

    public double? VariationM => _ige?.Normatives[SoilProbeParams.M][NormParam.Variation];

    public double? Calced085M => _ige?.Normatives[SoilProbeParams.M][NormParam.Calced85];

    public double? SafetyK085M => _ige?.Normatives[SoilProbeParams.M][NormParam.SafetyK85];

    public double? Calced090M => _ige?.Normatives[SoilProbeParams.M][NormParam.Calced90];

    public double? SafetyK090M => _ige?.Normatives[SoilProbeParams.M][NormParam.SafetyK90];

    public double? Calced095M => _ige?.Normatives[SoilProbeParams.M][NormParam.Calced95];

    public double? SafetyK095M => _ige?.Normatives[SoilProbeParams.M][NormParam.SafetyK95];

    /// <summary>
    /// `Calced0975M` reads `NormParam.Calced975`. This is the four-digit case of the leading-zero
    /// rule, under the `M` key.
    /// </summary>
    public double? Calced0975M => _ige?.Normatives[SoilProbeParams.M][NormParam.Calced975];

    public double? SafetyK0975M => _ige?.Normatives[SoilProbeParams.M][NormParam.SafetyK975];

    public double? Calced098M => _ige?.Normatives[SoilProbeParams.M][NormParam.Calced98];

    public double? SafetyK098M => _ige?.Normatives[SoilProbeParams.M][NormParam.SafetyK98];

    public double? Calced099M => _ige?.Normatives[SoilProbeParams.M][NormParam.Calced99];

    public double? SafetyK099M => _ige?.Normatives[SoilProbeParams.M][NormParam.SafetyK99];


    /// <summary>
    /// From here on, property suffixes reverse the key's word order. `PThaw` reads
    /// `SoilProbeParams.ThawedP`, so a search for the key name will not match the property names,
    /// and the reverse also fails.
    /// </summary>
    public double? NormativePThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.Normative];

    public double? CountPThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.Count];

    public double? MaxPThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.Max];

    public double? MinPThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.Min];

    /// <summary>
    /// `AveragePThaw` reads the `Average` column of the `ThawedP` row. Like all getters here, it
    /// returns null when `_ige` is null.
    /// </summary>
    public double? AveragePThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.Average];

    public double? VariationPThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.Variation];

    public double? Calced085PThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.Calced85];

    public double? SafetyK085PThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.SafetyK85];

    public double? Calced090PThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.Calced90];

    public double? SafetyK090PThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.SafetyK90];

    public double? Calced095PThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.Calced95];

    public double? SafetyK095PThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.SafetyK95];

    public double? Calced0975PThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.Calced975];

    public double? SafetyK0975PThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.SafetyK975];

    public double? Calced098PThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.Calced98];

    public double? SafetyK098PThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.SafetyK98];

    public double? Calced099PThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.Calced99];

    public double? SafetyK099PThaw => _ige?.Normatives[SoilProbeParams.ThawedP][NormParam.SafetyK99];


    /// <summary>
    /// `PdThaw` properties read `SoilProbeParams.ThawedPd`, not `ThawedP`. The two keys differ by
    /// one letter, so check the first index carefully when editing either block.
    /// </summary>
    public double? NormativePdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.Normative];

    public double? CountPdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.Count];

    public double? MaxPdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.Max];

    public double? MinPdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.Min];

    public double? AveragePdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.Average];

    public double? VariationPdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.Variation];

    /// <summary>
    /// `Calced085PdThaw` reads `NormParam.Calced85` under `ThawedPd`, so the digit mapping and the
    /// reversed suffix apply together.
    /// </summary>
    public double? Calced085PdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.Calced85];

    public double? SafetyK085PdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.SafetyK85];

    public double? Calced090PdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.Calced90];

    public double? SafetyK090PdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.SafetyK90];

    public double? Calced095PdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.Calced95];

    public double? SafetyK095PdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.SafetyK95];

    public double? Calced0975PdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.Calced975];

    public double? SafetyK0975PdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.SafetyK975];

    public double? Calced098PdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.Calced98];

    public double? SafetyK098PdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.SafetyK98];

    public double? Calced099PdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.Calced99];

    public double? SafetyK099PdThaw => _ige?.Normatives[SoilProbeParams.ThawedPd][NormParam.SafetyK99];


    /// <summary>
    /// The reversal also applies to the frozen-state row. `NFrozen` properties read
    /// `SoilProbeParams.FrozenN`, with the state word placed after the letter in the property name
    /// but before it in the key.
    /// </summary>
    public double? NormativeNFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.Normative];

    public double? CountNFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.Count];

    public double? MaxNFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.Max];

    public double? MinNFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.Min];

    public double? AverageNFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.Average];

    public double? VariationNFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.Variation];

    /// <summary>
    /// `Calced085NFrozen` and `SafetyK085NFrozen` form the first level pair for the `FrozenN` row,
    /// read as `Calced85` and `SafetyK85`.
    /// </summary>
    public double? Calced085NFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.Calced85];

    public double? SafetyK085NFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.SafetyK85];

    public double? Calced090NFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.Calced90];

    public double? SafetyK090NFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.SafetyK90];

    public double? Calced095NFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.Calced95];

    public double? SafetyK095NFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.SafetyK95];

    public double? Calced0975NFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.Calced975];

    public double? SafetyK0975NFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.SafetyK975];

    public double? Calced098NFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.Calced98];

    public double? SafetyK098NFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.SafetyK98];

    public double? Calced099NFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.Calced99];

    public double? SafetyK099NFrozen => _ige?.Normatives[SoilProbeParams.FrozenN][NormParam.SafetyK99];


    /// <summary>
    /// `EThaw` properties read `SoilProbeParams.ThawedE`, following the same reversed naming as
    /// `PThaw` and `PdThaw`.
    /// </summary>
    public double? NormativeEThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.Normative];

    public double? CountEThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.Count];

    public double? MaxEThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.Max];

    public double? MinEThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.Min];

    public double? AverageEThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.Average];

    public double? VariationEThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.Variation];

    /// <summary>
    /// The `EThaw` level pairs start at `085`, which maps to `Calced85` and `SafetyK85`, like every
    /// other block.
    /// </summary>
    public double? Calced085EThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.Calced85];

    public double? SafetyK085EThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.SafetyK85];

    public double? Calced090EThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.Calced90];

    public double? SafetyK090EThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.SafetyK90];

    public double? Calced095EThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.Calced95];

    public double? SafetyK095EThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.SafetyK95];

    public double? Calced0975EThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.Calced975];

    public double? SafetyK0975EThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.SafetyK975];

    public double? Calced098EThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.Calced98];

    public double? SafetyK098EThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.SafetyK98];

    public double? Calced099EThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.Calced99];

    public double? SafetyK099EThaw => _ige?.Normatives[SoilProbeParams.ThawedE][NormParam.SafetyK99];


    /// <summary>
    /// `SrThaw` properties read `SoilProbeParams.ThawedSr`. The block keeps the shared order
    /// starting with `Normative`, `Count`, `Max`, `Min`, `Average` and `Variation`.
    /// </summary>
    public double? NormativeSrThaw => _ige?.Normatives[SoilProbeParams.ThawedSr][NormParam.Normative];

    public double? CountSrThaw => _ige?.Normatives[SoilProbeParams.ThawedSr][NormParam.Count];

    public double? MaxSrThaw => _ige?.Normatives[SoilProbeParams.ThawedSr][NormParam.Max];

    public double? MinSrThaw => _ige?.Normatives[SoilProbeParams.ThawedSr][NormParam.Min];

    public double? AverageSrThaw => _ige?.Normatives[SoilProbeParams.ThawedSr][NormParam.Average];

    public double? VariationSrThaw => _ige?.Normatives[SoilProbeParams.ThawedSr][NormParam.Variation];

    /// <summary>
    /// `Calced085SrThaw` reads `NormParam.Calced85` and `SafetyK085SrThaw` reads `SafetyK85`, both
    /// under the `ThawedSr` row.
    /// </summary>
    public double? Calced085SrThaw => _ige?.Normatives[SoilProbeParams.ThawedSr][NormParam.Calced85];

    public double? SafetyK085SrThaw => _ige?.Normatives[SoilProbeParams.ThawedSr][NormParam.SafetyK85];

    public double? Calced090SrThaw => _ige?.Normatives[SoilProbeParams.ThawedSr][NormParam.Calced90];

    public double? SafetyK090SrThaw => _ige?.Normatives[SoilProbeParams.ThawedSr][NormParam.SafetyK90];

    /// <summary>
    /// `Calced095SrThaw` reads `NormParam.Calced95` under `ThawedSr`, following the same
    /// leading-zero mapping as `Calced095` in the other blocks.
    /// </summary>
    public double? Calced095SrThaw => _ige?.Normatives[SoilProbeParams.ThawedSr][NormParam.Calced95];
}
