/*
 * Supplies the report with nullable values read from the normative table of the wrapped _ige
 * object, one property per measured quantity. Every property runs the same priority ladder over
 * six valid-sample counts: Kp, then Kv, Kzv, Np, Nv and Nzv. It reads the table row that belongs
 * to the first count above zero, so the row depends on which group comes first with usable data,
 * not on which group has the most. The first eleven properties read column NormParam.C2 and the
 * other eighteen read NormParam.C4. Nothing is cached: each read re-tests the counts and repeats
 * the lookup, and the result is null when no count is positive or _ige is null.
 */
using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport;

public partial class IgeInfo
{
    /// <summary>
    /// Reads column C2 of the T032 row that belongs to the first group with a positive valid count.
    /// For example, with Kp = 0, Kv = 0, Kzv = 4 and Nv = 7 it returns T032Zv, even though Nv is
    /// larger. When _ige is null, the ?. operator short-circuits both indexers and the property
    /// yields null.
    /// </summary>
    public double? Calced090ShiftT032 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T032][NormParam.C2]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T032V][NormParam.C2]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T032Zv][NormParam.C2]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T032N][NormParam.C2]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T032NV][NormParam.C2]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T032Nzv][NormParam.C2]
                            : null;
        
    /// <summary>
    /// Same ladder over the T052 family. The Kp branch uses the bare key, and the other branches
    /// append the suffix paired with their count: V for Kv, Zv for Kzv, N for Np, NV for Nv and Nzv
    /// for Nzv. A count of zero or below skips its branch, because each test is strictly greater
    /// than zero.
    /// </summary>
    public double? Calced090ShiftT052 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T052][NormParam.C2]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T052V][NormParam.C2]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T052Zv][NormParam.C2]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T052N][NormParam.C2]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T052NV][NormParam.C2]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T052Nzv][NormParam.C2]
                            : null;

    /// <summary>
    /// T00253 family, column C2. A conditional evaluates only the chosen branch, so just one row
    /// key is looked up per read. When every count is zero, the final null is returned without
    /// reading _ige at all.
    /// </summary>
    public double? Calced090ShiftT00253 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T00253][NormParam.C2]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T00253V][NormParam.C2]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T00253Zv][NormParam.C2]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T00253N][NormParam.C2]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T00253NV][NormParam.C2]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T00253Nzv][NormParam.C2]
                            : null;

    /// <summary>
    /// T0053 family, column C2. The order of the tests is what resolves ties between groups: if
    /// both Kv and Np have data, the Kv row wins. Reordering the ladder here but not in its
    /// siblings would make properties of one report draw on different sample groups.
    /// </summary>
    public double? Calced090ShiftT0053 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T0053][NormParam.C2]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T0053V][NormParam.C2]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T0053Zv][NormParam.C2]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T0053N][NormParam.C2]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T0053NV][NormParam.C2]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T0053Nzv][NormParam.C2]
                            : null;

    /// <summary>
    /// T00753 family, column C2. As an expression-bodied property it recomputes on every access.
    /// Two reads can therefore disagree if the counts or _ige change between them.
    /// </summary>
    public double? Calced090ShiftT00753 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T00753][NormParam.C2]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T00753V][NormParam.C2]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T00753Zv][NormParam.C2]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T00753N][NormParam.C2]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T00753NV][NormParam.C2]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T00753Nzv][NormParam.C2]
                            : null;

    /// <summary>
    /// T013 family, column C2. The six counts are tested in sequence before any table access, so
    /// the counts decide the row, and _ige only matters once a row has been chosen.
    /// </summary>
    public double? Calced090ShiftT013 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T013][NormParam.C2]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T013V][NormParam.C2]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T013Zv][NormParam.C2]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T013N][NormParam.C2]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T013NV][NormParam.C2]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T013Nzv][NormParam.C2]
                            : null;

    /// <summary>
    /// T01253 family, column C2. Adding a sample group means inserting a matching branch at the
    /// same ladder position in every property of this class, so that they keep choosing groups the
    /// same way.
    /// </summary>
    public double? Calced090ShiftT01253 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T01253][NormParam.C2]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T01253V][NormParam.C2]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T01253Zv][NormParam.C2]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T01253N][NormParam.C2]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T01253NV][NormParam.C2]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T01253Nzv][NormParam.C2]
                            : null;

    /// <summary>
    /// T0153 family, column C2, using the same Kp-first precedence. For example, Kp = 1 selects
    /// T0153 even when all five other counts are larger.
    /// </summary>
    public double? Calced090ShiftT0153 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T0153][NormParam.C2]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T0153V][NormParam.C2]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T0153Zv][NormParam.C2]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T0153N][NormParam.C2]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T0153NV][NormParam.C2]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T0153Nzv][NormParam.C2]
                            : null;

    /// <summary>
    /// T023 family, column C2. If only Nzv has valid data, the ladder falls through the five
    /// earlier tests and reads T023Nzv. If Nzv is also zero, the result is null.
    /// </summary>
    public double? Calced090ShiftT023 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T023][NormParam.C2]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T023V][NormParam.C2]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T023Zv][NormParam.C2]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T023N][NormParam.C2]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T023NV][NormParam.C2]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T023Nzv][NormParam.C2]
                            : null;

    /// <summary>
    /// T033 family, column C2. The value passes through unchanged from the normative table; no
    /// rounding or unit conversion happens here.
    /// </summary>
    public double? Calced090ShiftT033 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T033][NormParam.C2]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T033V][NormParam.C2]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T033Zv][NormParam.C2]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T033N][NormParam.C2]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T033NV][NormParam.C2]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T033Nzv][NormParam.C2]
                            : null;

    /// <summary>
    /// T053 family, the last property that reads column C2. Every property below reads NormParam.C4
    /// instead, so moving a property between the two groups changes which column it reports.
    /// </summary>
    public double? Calced090ShiftT053 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T053][NormParam.C2]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T053V][NormParam.C2]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T053Zv][NormParam.C2]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T053N][NormParam.C2]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T053NV][NormParam.C2]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T053Nzv][NormParam.C2]
                            : null;

    /// <summary>
    /// Reads column C4 for the C1 quantity. Here the Kp branch uses the key ShiftCKp1 rather than a
    /// C1-prefixed key, while the other five branches use C1V through C1Nzv. For example, Kp = 2
    /// picks ShiftCKp1 regardless of the other counts.
    /// </summary>
    public double? Calced095ShiftC1 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.C1V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.C1Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.C1N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.C1NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.C1Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// The C2 in this property's name and in its row keys names a row, not a column: the value
    /// still comes from column NormParam.C4. The Kp row is ShiftCKp2, and the other rows are C2V
    /// through C2Nzv.
    /// </summary>
    public double? Calced095ShiftC2 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.C2V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.C2Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.C2N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.C2NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.C2Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// C3 quantity, column C4. Kp reads ShiftCKp3, and the remaining groups read C3V, C3Zv, C3N,
    /// C3NV and C3Nzv in that order.
    /// </summary>
    public double? Calced095ShiftC3 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.C3V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.C3Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.C3N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.C3NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.C3Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// Fi1 quantity, column C4. As with the C rows, the Kp branch uses a Shift-prefixed key,
    /// ShiftFiKp1, while the other groups use Fi1 plus the group suffix.
    /// </summary>
    public double? Calced095ShiftFi1 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.ShiftFiKp1][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.Fi1V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.Fi1Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.Fi1N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.Fi1NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.Fi1Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// Fi2 quantity, column C4. The Kp row is ShiftFiKp2 and the other groups read Fi2V through
    /// Fi2Nzv, following the same precedence as every sibling.
    /// </summary>
    public double? Calced095ShiftFi2 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.ShiftFiKp2][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.Fi2V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.Fi2Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.Fi2N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.Fi2NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.Fi2Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// Fi3 quantity, column C4. The Kp row is ShiftFiKp3, and the fallback order runs Fi3V, Fi3Zv,
    /// Fi3N, Fi3NV, Fi3Nzv.
    /// </summary>
    public double? Calced095ShiftFi3 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.ShiftFiKp3][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.Fi3V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.Fi3Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.Fi3N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.Fi3NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.Fi3Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// TanFi1 quantity, column C4. The Kp branch reads ShiftTanFiKp1, and the other groups read
    /// TanFi1 with their suffix. The result comes straight from the table; no tangent is computed
    /// here.
    /// </summary>
    public double? Calced095ShiftTanFi1 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.ShiftTanFiKp1][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.TanFi1V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.TanFi1Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.TanFi1N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.TanFi1NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.TanFi1Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// TanFi2 quantity, column C4. Kp reads ShiftTanFiKp2, and the others fall back through TanFi2V
    /// to TanFi2Nzv.
    /// </summary>
    public double? Calced095ShiftTanFi2 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.ShiftTanFiKp2][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.TanFi2V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.TanFi2Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.TanFi2N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.TanFi2NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.TanFi2Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// TanFi3 quantity, column C4. Kp reads ShiftTanFiKp3. The result is null when all six counts
    /// are zero or below.
    /// </summary>
    public double? Calced095ShiftTanFi3 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.ShiftTanFiKp3][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.TanFi3V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.TanFi3Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.TanFi3N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.TanFi3NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.TanFi3Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// T00251 family, column C4. Unlike the C, Fi and TanFi rows, the Kp branch here uses the bare
    /// T00251 key with no Shift prefix. The suffix pattern for the other groups matches the
    /// column-C2 T families.
    /// </summary>
    public double? Calced095ShiftT00251 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T00251][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T00251V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T00251Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T00251N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T00251NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T00251Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// T0051 family, column C4. For example, Kp = 0 and Kv = 3 select T0051V, and the Kzv, Np, Nv
    /// and Nzv keys are never looked up.
    /// </summary>
    public double? Calced095ShiftT0051 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T0051][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T0051V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T0051Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T0051N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T0051NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T0051Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// T00751 family, column C4, using the same six-step precedence.
    /// </summary>
    public double? Calced095ShiftT00751 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T00751][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T00751V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T00751Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T00751N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T00751NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T00751Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// T011 family, column C4. A null _ige yields null only once some count is positive; with all
    /// counts zero the null comes from the final branch instead.
    /// </summary>
    public double? Calced095ShiftT011 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T011][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T011V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T011Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T011N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T011NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T011Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// T01251 family, column C4. The row key and column for each group are fixed in this
    /// expression, so changing a column means editing every branch.
    /// </summary>
    public double? Calced095ShiftT01251 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T01251][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T01251V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T01251Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T01251N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T01251NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T01251Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// T0151 family, column C4. The Kp branch reads the unsuffixed T0151 row.
    /// </summary>
    public double? Calced095ShiftT0151 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T0151][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T0151V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T0151Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T0151N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T0151NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T0151Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// T021 family, column C4. The fallback runs T021V, T021Zv, T021N, T021NV, T021Nzv.
    /// </summary>
    public double? Calced095ShiftT021 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T021][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T021V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T021Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T021N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T021NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T021Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// T031 family, column C4, with the same precedence and the same null result when no group has
    /// valid data.
    /// </summary>
    public double? Calced095ShiftT031 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T031][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T031V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T031Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T031N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T031NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T031Nzv][NormParam.C4]
                            : null;

    /// <summary>
    /// T051 family, column C4, the last property of the ladder. It reads T051 for Kp and the
    /// suffixed T051 rows for the remaining groups.
    /// </summary>
    public double? Calced095ShiftT051 => ValidCountKp > 0
        ? _ige?.Normatives[SoilProbeParams.T051][NormParam.C4]
        : ValidCountKv > 0
            ? _ige?.Normatives[SoilProbeParams.T051V][NormParam.C4]
            : ValidCountKzv > 0
                ? _ige?.Normatives[SoilProbeParams.T051Zv][NormParam.C4]
                : ValidCountNp > 0
                    ? _ige?.Normatives[SoilProbeParams.T051N][NormParam.C4]
                    : ValidCountNv > 0
                        ? _ige?.Normatives[SoilProbeParams.T051NV][NormParam.C4]
                        : ValidCountNzv > 0
                            ? _ige?.Normatives[SoilProbeParams.T051Nzv][NormParam.C4]
                            : null;
}
