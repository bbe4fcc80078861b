namespace Sybedor.Probes.ExperimentsHelper
{
    /// <summary>
    /// Sealed with a private constructor, so the only instance is the one Instance creates on first
    /// access.
    /// </summary>
    public sealed class WaterProbeExperimentsHelper : ProbeExperimentsHelper
    {
        #region Singleton

        //The instance that this Singleton class holds:
        //null if the class instance has not been set yet.
        private static WaterProbeExperimentsHelper _instance;

        //Standard Singleton property - you should know how these work
        public static WaterProbeExperimentsHelper Instance =>
            _instance ?? (_instance = new WaterProbeExperimentsHelper());

        /// <summary>
        /// Prevent any external code from instantiating this .. * exactly as required
        /// * ..   for the Singleton pattern
        /// </summary>
        private WaterProbeExperimentsHelper()
        {
            // Holds one adapter: a water probe reads and sets its chemistry experiment through
            // this getter and setter pair.
            ExperimentsAdapters = new IProbeExperimentAdapter[]
                                  {
                                          new ProbeExperimentAdapter<Experiments.Chemistry.ChemistryWaterExperiment,
                                                                     WaterProbe>(probe => probe.ChemistryWaterExperiment,
                                                                                 (probe, exp) =>
                                                                                 {
                                                                                     probe.ChemistryWaterExperiment =
                                                                                             exp;
                                                                                     // Sets the back link so the experiment and probe
                                                                                     // refer to each other; a null exp throws here after
                                                                                     // the probe field is already assigned.
                                                                                     exp.Probe = probe;
                                                                                 })
                                  };
        }

        #endregion
    }
}
