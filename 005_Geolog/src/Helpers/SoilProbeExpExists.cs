/*
 * Answers, for one SoilProbeVM, whether any experiment in a given group has data: each method ORs
 * the IsExist flags of that group's members, so a single set flag makes the result true.
 * SoilProbePropertyTabExtensions creates one instance per check and picks the method by the tab's
 * experiment type.
 */
using Geolog.ViewModels.Probes;

namespace Geolog.Helpers;

internal class SoilProbeExpExists
{
    /// <summary>
    /// Stored as given; every method dereferences it, so it must be non-null by the time a method
    /// is called.
    /// </summary>
    private SoilProbeVM Probe { get; }

    public SoilProbeExpExists(SoilProbeVM probe)
    {
        Probe = probe;
    }

    /// <summary>
    /// Wl, Wp and PsExp also count toward PhisicalFrozenExists, so data in any of them marks both
    /// the unfrozen and the frozen physical groups.
    /// </summary>
    public bool PhisicalExists()
    {
        return Probe.WExp.IsExist ||
            Probe.Wl.IsExist ||
            Probe.Wp.IsExist ||
            Probe.Pr.IsExist ||
            Probe.PsExp.IsExist ||
            Probe.Pp.IsExist ||
            Probe.Wh.IsExist ||
            Probe.WLess2.IsExist ||
            Probe.WMore2.IsExist ||
            Probe.Cb.IsExist ||
            Probe.CbBroken.IsExist;
    }

    public bool OrganicExists()
    {
        return Probe.Ir.IsExist ||
            Probe.Ddp.IsExist ||
            Probe.Humus.IsExist ||
            Probe.Das.IsExist ||
            Probe.J.IsExist;
    }

    public bool GranExists()
    {
        return Probe.Gran.IsExist ||
            Probe.Pmin.IsExist ||
            Probe.Pmax.IsExist ||
            Probe.Kfr.IsExist ||
            Probe.Kf.IsExist ||
            Probe.Kfmin.IsExist ||
            Probe.Kfmax.IsExist ||
            Probe.Ad.IsExist ||
            Probe.Aw.IsExist ||
            Probe.Kwrt.IsExist ||
            Probe.Wadm.IsExist;
    }

    /// <summary>
    /// Shares Wl, Wp and PsExp with PhisicalExists; the other flags belong to the frozen group
    /// alone.
    /// </summary>
    public bool PhisicalFrozenExists()
    {
        return Probe.WtotFrozen.IsExist ||
            Probe.Wl.IsExist ||
            Probe.Wp.IsExist ||
            Probe.WmFrozen.IsExist ||
            Probe.PrFrozen.IsExist ||
            Probe.PsExp.IsExist ||
            Probe.PaFrozen.IsExist ||
            Probe.PmFrozen.IsExist ||
            Probe.WwFrozenExp.IsExist ||
            Probe.TbFrozenExp.IsExist ||
            Probe.CfExp.IsExist ||
            Probe.CthExp.IsExist ||
            Probe.LambdafExp.IsExist ||
            Probe.LambdaThExp.IsExist ||
            Probe.LvExp.IsExist;
    }

    /// <summary>
    /// Compression and the other single-flag groups reflect just one member each.
    /// </summary>
    public bool CompressionExists()
    {
        return Probe.Compression.IsExist;
    }

    public bool ConsolidationExists()
    {
        return Probe.Consolidation.IsExist;
    }

    /// <summary>
    /// True when any one of the six Shift flags is set.
    /// </summary>
    public bool ShiftExists()
    {
        return Probe.ShiftKp.IsExist || Probe.ShiftKv.IsExist || Probe.ShiftKzv.IsExist || Probe.ShiftNp.IsExist || Probe.ShiftNv.IsExist || Probe.ShiftNzv.IsExist;
    }

    /// <summary>
    /// Any of the three TriaxCompress variants marks the group.
    /// </summary>
    public bool TriaxCompressExists()
    {
        return Probe.TriaxCompressNn.IsExist || Probe.TriaxCompressKn.IsExist || Probe.TriaxCompressKd.IsExist;
    }

    public bool ShrinkExists()
    {
        return Probe.Shrink.IsExist;
    }

    public bool ChemistryExists()
    {
        return Probe.Chemistry.IsExist;
    }

    public bool RockSoilExists()
    {
        return Probe.R.IsExist || Probe.Rw.IsExist ||
            Probe.RcExp.IsExist || Probe.RcWExp.IsExist ||
            Probe.CaCo3.IsExist || Probe.CaMgCO32.IsExist ||
            Probe.HCl.IsExist || Probe.Kwr.IsExist || Probe.Qsr.IsExist;
    }

    public bool MaxDensityWetExists()
    {
        return Probe.MaxDensityWet.IsExist;
    }

    /// <summary>
    /// LoadSwell counts toward this group as well as FreeSwell.
    /// </summary>
    public bool FreeSwellExists()
    {
        return Probe.FreeSwell.IsExist || Probe.LoadSwell.IsExist;
    }

    public bool FrostyHeavingExists()
    {
        return Probe.Efh.IsExist;
    }

    public bool CompressionFrozenExists()
    {
        return Probe.CompressionFrozen.IsExist;
    }

    /// <summary>
    /// Any of the three Freezing flags marks the group.
    /// </summary>
    public bool FreezingExists()
    {
        return Probe.FreezingSm.IsExist || Probe.FreezingSc.IsExist || Probe.FreezingSs.IsExist;
    }
    public bool BallStampsExists()
    {
        return Probe.Ball.IsExist;
    }

    public bool ThawExists()
    {
        return Probe.ThawExperiment.IsExist;
    }
}
