/*
 * Extension predicates that classify a SoilProbe by the dispersive soil type its
 * ClassificationHolder reports, plus a helper that derives a peat classification from the probe's
 * Ddp result. Each type predicate queries the holder anew on every call, so its answer follows the
 * probe's current classification.
 */
using JetBrains.Annotations;
using Sybedor.Probes;

namespace Sybedor.Calculates;

[UsedImplicitly]
public static class ProbeClassifyExtensions
{
    /// <summary>Супесь</summary>
    public static bool IsSandyLoam(this SoilProbe probe)
    {
        return probe.ClassificationHolder.GetDispersiveSoilType() ==
               SoilClassification.Types.DispersiveSoil.Types.SandyLoam;
    }

    /// <summary>Любой глинистый (супесь, суглинок, глина)</summary>
    public static bool IsLoamy(this SoilProbe probe)
    {
        // Read once so the three comparisons test the same value.
        SoilClassification.Types.DispersiveSoil.Types type = probe.ClassificationHolder.GetDispersiveSoilType();
        return type == SoilClassification.Types.DispersiveSoil.Types.Clay ||
               type == SoilClassification.Types.DispersiveSoil.Types.Loam ||
               type == SoilClassification.Types.DispersiveSoil.Types.SandyLoam;
    }

    /// <summary>Суглинок</summary>
    public static bool IsLoam(this SoilProbe probe)
    {
        return probe.ClassificationHolder.GetDispersiveSoilType() == SoilClassification.Types.DispersiveSoil.Types.Loam;
    }

    /// <summary>Глина</summary>
    public static bool IsClay(this SoilProbe probe)
    {
        return probe.ClassificationHolder.GetDispersiveSoilType() == SoilClassification.Types.DispersiveSoil.Types.Clay;
    }

    /// <summary>Песок (вид песка не важен)</summary>
    public static bool IsSand(this SoilProbe probe)
    {
        return probe.ClassificationHolder.GetDispersiveSoilType() == SoilClassification.Types.DispersiveSoil.Types.Sand;
    }

    /// <summary>
    /// Returns null when the probe has no Ddp or its Ddp has no result; otherwise builds a new
    /// PeatByDdp from that result alone.
    /// </summary>
    public static SoilClassification.Properties.DispersiveSoils.PeatByDdp? GetPeatByDdp(this SoilProbe probe)
    {
        if (probe.Ddp == null)
        {
            return null;
        }
        if (probe.Ddp.Result == null)
        {
            return null;
        }
        SoilClassification.Properties.DispersiveSoils.PeatByDdp peat = new();
        // Only Ddp is set on the parameters, so the peat calculation sees just that value.
        SoilClassification.SoilParams soilParams = new()
        {
            Ddp = probe.Ddp.Result.Value
        };
        peat.Calculate(soilParams);
        // A fresh object is returned on each call, already calculated.
        return peat;
    }

    /// <summary>Грунт является торфом</summary>
    public static bool IsPeat(this SoilProbe probe)
    {
        return probe.ClassificationHolder.GetDispersiveSoilType() ==
               SoilClassification.Types.DispersiveSoil.Types.Peat;
    }

    /// <summary>Грунт является заторфованным</summary>
    public static bool IsPeaty(this SoilProbe probe)
    {
        // Unlike IsPeat, this reads the probe's IsPeated flag rather than the dispersive soil
        // type.
        return probe.IsPeated;
    }
}
