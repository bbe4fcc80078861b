/*
 * Adds a test for whether a water chemistry experiment has any ion result, judged only by whether
 * the ResulMgLitr value of each ion entry is set.
 */
namespace Sybedor.Experiments.Chemistry
{
    internal static class WaterChemistryExtention
    {
        /// <summary>
        /// The ions are checked in a fixed order, and the method returns true at the first one
        /// whose ResulMgLitr has a value. It returns false only when all seventeen entries, from
        /// Ca2 through Po43 including the NaKSum total, are null.
        /// </summary>
        internal static bool HasIonResults(this ChemistryWaterExperiment exp)
        {
            if (exp.Ca2Mg2.Ca2Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Ca2Mg2.Mg2Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Fe.Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Nh4.Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Na.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.K.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.NaKSum.Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Fe2.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Fe3.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Hco3Co3.Hco3Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Hco3Co3.Co3Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Cl.Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.So42.Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.No3.Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.No2.Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.F.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Po43.Value.ResulMgLitr.HasValue)
                return true;
            return false;
        }
    }
}
