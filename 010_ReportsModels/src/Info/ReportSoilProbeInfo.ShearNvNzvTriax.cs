/*
 * Exposes the soil probe's shear-test and triaxial-compression results as flat nullable properties
 * that a report can bind to directly. The shear properties read two result sets, ShiftNv and
 * ShiftNzv. For indices 1 to 3 they take cohesion, angle and tangent values, and they fetch T
 * values by calling GetTValue with a pressure constant and a ShiftType. Every property is
 * recomputed on each read, so nothing is cached and values follow the current state of _soilProbe.
 * The triaxial properties take each value from the first experiment present, checked in the order
 * Kd, Kn, Nn.
 */
using Sybedor.Experiments.Mechanical.Shift;
using JetBrains.Annotations;
using Sybedor.Probes;
using Reports.Models.IgeReport;
using Common.Data;
using Sybedor.Experiments; // <-- для ExperimentResult<T>

namespace Reports.Models.Info
{
    public sealed partial class ReportSoilProbeInfo : IgeInfo
    {
        #region Shift
        #region Main Nv
                /// <summary>
                /// The null-conditional operator short-circuits the whole chain, including the
                /// trailing .Value, so the property yields null when ShiftNv is absent rather than
                /// throwing on it.
                /// </summary>
                public double? ShiftFiNv1 => _soilProbe.ShiftNv?.Fi1.Value;
        
        /// <summary>
        /// Reads cohesion for index 2 in its stored unit; the Kpa variant below is derived from the
        /// same value.
        /// </summary>
        public double? ShiftCNv2 => _soilProbe.ShiftNv?.C2.Value;

        /// <summary>
        /// Multiplies the stored cohesion by 1000: a stored 0.025 reads as 25. When ShiftNv is null
        /// the lifted multiplication keeps the result null instead of producing 0.
        /// </summary>
        public double? ShiftCNv2Kpa =>
           _soilProbe.ShiftNv?.C2.Value * 1000;

        /// <summary>
        /// TanFi2 is passed through as it comes from ShiftNv, with no .Value unwrap and no
        /// conversion, unlike the neighbouring Fi2 and C2 properties.
        /// </summary>
        public double? ShiftTanFiNv2 => _soilProbe.ShiftNv?.TanFi2;

        public double? ShiftFiNv2 => _soilProbe.ShiftNv?.Fi2.Value;

        /// <summary>
        /// Same pattern as index 2, reading the third cohesion, tangent and angle values from
        /// ShiftNv.
        /// </summary>
        public double? ShiftCNv3 => _soilProbe.ShiftNv?.C3.Value;

        public double? ShiftCNv3Kpa =>
                      _soilProbe.ShiftNv?.C3.Value * 1000;

        public double? ShiftTanFiNv3 => _soilProbe.ShiftNv?.TanFi3;

        public double? ShiftFiNv3 => _soilProbe.ShiftNv?.Fi3.Value;

        #region Ft0.02
        /// <summary>
        /// Each T property pairs one ConstantPressForT value with one ShiftType. ShiftNv's
        /// GetTValue resolves the number from that pair, so this class only chooses the pair and
        /// propagates null when ShiftNv is absent.
        /// </summary>
        public double? ShiftT0025Nv1 =>
                _soilProbe.ShiftNv?.GetTValue(
                    ConstantPressForT.P25100, ShiftType.Nv1);

        public double? ShiftT0025Nv2 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P25100, ShiftType.Nv2);

        public double? ShiftT0025Nv3 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P25100, ShiftType.Nv3);
        #endregion

        #region Ft0.05
        /// <summary>
        /// Same call shape as the block above, with the pressure constant switched to P50100 for
        /// all three ShiftType values.
        /// </summary>
        public double? ShiftT005Nv1 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P50100, ShiftType.Nv1);

        public double? ShiftT005Nv2 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P50100, ShiftType.Nv2);

        public double? ShiftT005Nv3 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P50100, ShiftType.Nv3);
        #endregion

        #region Ft0.75
        /// <summary>
        /// Uses P75100 with Nv1, Nv2 and Nv3. The only thing that varies within a region is the
        /// ShiftType argument.
        /// </summary>
        public double? ShiftT0075Nv1 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P75100, ShiftType.Nv1);

        public double? ShiftT0075Nv2 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P75100, ShiftType.Nv2);

        public double? ShiftT0075Nv3 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P75100, ShiftType.Nv3);

        #endregion

        #region Ft0.1
        /// <summary>
        /// Uses P100100. Adding a new pressure level means adding another region of three
        /// properties that follows this exact pairing.
        /// </summary>
        public double? ShiftT01Nv1 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P100100, ShiftType.Nv1);

        public double? ShiftT01Nv2 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P100100, ShiftType.Nv2);

        public double? ShiftT01Nv3 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P100100, ShiftType.Nv3);
        #endregion

        #region Ft12.5
        /// <summary>
        /// Uses P125100 with the three ShiftType values, as in the other regions.
        /// </summary>
        public double? ShiftT0125Nv1 =>
                _soilProbe.ShiftNv?.GetTValue(
                        ConstantPressForT.P125100, ShiftType.Nv1);


        public double? ShiftT0125Nv2 =>
                _soilProbe.ShiftNv?.GetTValue(
                        ConstantPressForT.P125100, ShiftType.Nv2);

        public double? ShiftT0125Nv3 =>
                _soilProbe.ShiftNv?.GetTValue(
                        ConstantPressForT.P125100, ShiftType.Nv3);
        #endregion

        #region Ft0.15
        /// <summary>
        /// Uses P150100 for the three ShiftType values.
        /// </summary>
        public double? ShiftT015Nv1 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P150100, ShiftType.Nv1);

        public double? ShiftT015Nv2 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P150100, ShiftType.Nv2);

        public double? ShiftT015Nv3 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P150100, ShiftType.Nv3);
        #endregion

        #region Ft0.2
        /// <summary>
        /// Uses P200100 for the three ShiftType values.
        /// </summary>
        public double? ShiftT02Nv1 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P200100, ShiftType.Nv1);

        public double? ShiftT02Nv2 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P200100, ShiftType.Nv2);

        public double? ShiftT02Nv3 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P200100, ShiftType.Nv3);
        #endregion

        #region Ft0.3
        /// <summary>
        /// Uses P300100 for the three ShiftType values.
        /// </summary>
        public double? ShiftT03Nv1 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P300100, ShiftType.Nv1);


        public double? ShiftT03Nv2 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P300100, ShiftType.Nv2);


        public double? ShiftT03Nv3 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P300100, ShiftType.Nv3);
        #endregion

        #region Ft0.5
        /// <summary>
        /// The pressure constant passed here is P450100, even though the region and property names
        /// say otherwise. What GetTValue returns depends on that constant, not on the name.
        /// </summary>
        public double? ShiftT05Nv1 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P450100, ShiftType.Nv1);


        public double? ShiftT05Nv2 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P450100, ShiftType.Nv2);


        public double? ShiftT05Nv3 =>
            _soilProbe.ShiftNv?.GetTValue(
                ConstantPressForT.P450100, ShiftType.Nv3);
        #endregion

        #endregion Main Nv

        #region Nzv
        /// <summary>
        /// The Nzv block mirrors the Nv block but reads from _soilProbe.ShiftNzv. Unlike the Nv
        /// block, it starts with index 1 for cohesion and tangent as well as angle.
        /// </summary>
        public double? ShiftCNzv1 => _soilProbe.ShiftNzv?.C1.Value;

        /// <summary>
        /// Multiplies the stored cohesion by 1000, for example 0.018 becomes 18; the result is null
        /// when ShiftNzv is absent.
        /// </summary>
        public double? ShiftCNzv1Kpa =>
            _soilProbe.ShiftNzv?.C1.Value * 1000;

        /// <summary>
        /// The tangent is returned unconverted from ShiftNzv, with no .Value unwrap.
        /// </summary>
        public double? ShiftTanFiNzv1 => _soilProbe.ShiftNzv?.TanFi1;

        public double? ShiftFiNzv1 => _soilProbe.ShiftNzv?.Fi1.Value;

        /// <summary>
        /// Index 2 follows the same cohesion, Kpa, tangent and angle pattern as index 1.
        /// </summary>
        public double? ShiftCNzv2 => _soilProbe.ShiftNzv?.C2.Value;

        public double? ShiftCNzv2Kpa =>
           _soilProbe.ShiftNzv?.C2.Value * 1000;

        public double? ShiftTanFiNzv2 => _soilProbe.ShiftNzv?.TanFi2;

        public double? ShiftFiNzv2 => _soilProbe.ShiftNzv?.Fi2.Value;

        /// <summary>
        /// Index 3 follows the same pattern, still reading from ShiftNzv.
        /// </summary>
        public double? ShiftCNzv3 => _soilProbe.ShiftNzv?.C3.Value;

        public double? ShiftCNzv3Kpa =>
                      _soilProbe.ShiftNzv?.C3.Value * 1000;

        public double? ShiftTanFiNzv3 => _soilProbe.ShiftNzv?.TanFi3;

        public double? ShiftFiNzv3 => _soilProbe.ShiftNzv?.Fi3.Value;

        #region Ft0.02Nzv
        /// <summary>
        /// The Nzv T values are requested with the same ShiftType.Nv1, Nv2 and Nv3 arguments as the
        /// Nv block. Only the object that receives GetTValue differs, so both blocks share one set
        /// of pressure and type keys.
        /// </summary>
        public double? ShiftT0025Nzv1 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P25100, ShiftType.Nv1);

        public double? ShiftT0025Nzv2 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P25100, ShiftType.Nv2);

        public double? ShiftT0025Nzv3 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P25100, ShiftType.Nv3);
        #endregion

        #region Ft0.05Nzv
        /// <summary>
        /// P50100 against ShiftNzv, keyed by the Nv ShiftType values.
        /// </summary>
        public double? ShiftT005Nzv1 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P50100, ShiftType.Nv1);

        public double? ShiftT005Nzv2 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P50100, ShiftType.Nv2);

        public double? ShiftT005Nzv3 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P50100, ShiftType.Nv3);
        #endregion

        #region Ft0.75Nzv
        /// <summary>
        /// P75100 against ShiftNzv, keyed by the Nv ShiftType values.
        /// </summary>
        public double? ShiftT0075Nzv1 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P75100, ShiftType.Nv1);

        public double? ShiftT0075Nzv2 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P75100, ShiftType.Nv2);

        public double? ShiftT0075Nzv3 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P75100, ShiftType.Nv3);

        #endregion

        #region Ft0.1Nzv
        /// <summary>
        /// P100100 against ShiftNzv for the three ShiftType values.
        /// </summary>
        public double? ShiftT01Nzv1 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P100100, ShiftType.Nv1);

        public double? ShiftT01Nzv2 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P100100, ShiftType.Nv2);

        public double? ShiftT01Nzv3 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P100100, ShiftType.Nv3);
        #endregion

        #region Ft12.5Nzv
        /// <summary>
        /// P125100 against ShiftNzv for the three ShiftType values.
        /// </summary>
        public double? ShiftT0125Nzv1 =>
                _soilProbe.ShiftNzv?.GetTValue(
                        ConstantPressForT.P125100, ShiftType.Nv1);

        public double? ShiftT0125Nzv2 =>
            _soilProbe.ShiftNzv?.GetTValue(
                        ConstantPressForT.P125100, ShiftType.Nv2);

        public double? ShiftT0125Nzv3 =>
            _soilProbe.ShiftNzv?.GetTValue(
                        ConstantPressForT.P125100, ShiftType.Nv3);
        #endregion

        #region Ft0.15Nzv
        /// <summary>
        /// P150100 against ShiftNzv for the three ShiftType values.
        /// </summary>
        public double? ShiftT015Nzv1 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P150100, ShiftType.Nv1);

        public double? ShiftT015Nzv2 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P150100, ShiftType.Nv2);

        public double? ShiftT015Nzv3 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P150100, ShiftType.Nv3);
        #endregion

        #region Ft0.2Nzv
        /// <summary>
        /// P200100 against ShiftNzv for the three ShiftType values.
        /// </summary>
        public double? ShiftT02Nzv1 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P200100, ShiftType.Nv1);

        public double? ShiftT02Nzv2 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P200100, ShiftType.Nv2);

        public double? ShiftT02Nzv3 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P200100, ShiftType.Nv3);
        #endregion

        #region Ft0.3Nzv
        /// <summary>
        /// P300100 against ShiftNzv for the three ShiftType values.
        /// </summary>
        public double? ShiftT03Nzv1 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P300100, ShiftType.Nv1);

        public double? ShiftT03Nzv2 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P300100, ShiftType.Nv2);

        public double? ShiftT03Nzv3 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P300100, ShiftType.Nv3);
        #endregion

        #region Ft0.5Nzv
        /// <summary>
        /// As in the Nv block, this region passes P450100 to GetTValue, so the returned value is
        /// keyed by that constant.
        /// </summary>
        public double? ShiftT05Nzv1 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P450100, ShiftType.Nv1);

        public double? ShiftT05Nzv2 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P450100, ShiftType.Nv2);

        public double? ShiftT05Nzv3 =>
            _soilProbe.ShiftNzv?.GetTValue(
                ConstantPressForT.P450100, ShiftType.Nv3);
        #endregion

        #endregion Nzv


        #endregion Shift

        #region Triax

        /// <summary>
        /// Chooses the source by which experiment object exists, not by whether its value is set.
        /// If Kd exists, its value is returned even when it is null, and Kn and Nn are never
        /// consulted. Kn is used only when Kd is null, and Nn only when both are null. Nn uses ?.,
        /// so the result is null when all three are absent.
        /// </summary>
        public double? TriaxNotDrainShiftResistance =>
            _soilProbe.TriaxCompressExperimentKd != null
                ? _soilProbe.TriaxCompressExperimentKd.NotDrainShiftResistance
                : _soilProbe.TriaxCompressExperimentKn != null
                    ? _soilProbe.TriaxCompressExperimentKn.NotDrainShiftResistance
                    : _soilProbe.TriaxCompressExperimentNn?.NotDrainShiftResistance;

        /// <summary>
        /// Follows the same Kd, then Kn, then Nn order as above. A probe with both Kd and Kn
        /// reports Kd's module.
        /// </summary>
        public double? TriaxModule =>
            _soilProbe.TriaxCompressExperimentKd != null
                ? _soilProbe.TriaxCompressExperimentKd.TriaxModule
                : _soilProbe.TriaxCompressExperimentKn != null
                    ? _soilProbe.TriaxCompressExperimentKn.TriaxModule
                    : _soilProbe.TriaxCompressExperimentNn?.TriaxModule;

        /// <summary>
        /// TriaxV uses the same three-step fallback. Its value comes from whichever experiment
        /// object is found first.
        /// </summary>
        public double? TriaxV =>
            _soilProbe.TriaxCompressExperimentKd != null
                ? _soilProbe.TriaxCompressExperimentKd.TriaxV
                : _soilProbe.TriaxCompressExperimentKn != null
                    ? _soilProbe.TriaxCompressExperimentKn.TriaxV
                    : _soilProbe.TriaxCompressExperimentNn?.TriaxV;

        /// <summary>
        /// TriaxG uses the same fallback order, so it is taken from the same experiment as the
        /// other triaxial properties on this probe.
        /// </summary>
        public double? TriaxG =>
            _soilProbe.TriaxCompressExperimentKd != null
                ? _soilProbe.TriaxCompressExperimentKd.TriaxG
                : _soilProbe.TriaxCompressExperimentKn != null
                    ? _soilProbe.TriaxCompressExperimentKn.TriaxG
                    : _soilProbe.TriaxCompressExperimentNn?.TriaxG;

        /// <summary>
        /// TriaxK uses the same fallback order. Since all triaxial properties share that order,
        /// they describe one experiment as long as the probe's experiments do not change between
        /// reads.
        /// </summary>
        public double? TriaxK =>
            _soilProbe.TriaxCompressExperimentKd != null
                ? _soilProbe.TriaxCompressExperimentKd.TriaxK
                : _soilProbe.TriaxCompressExperimentKn != null
                    ? _soilProbe.TriaxCompressExperimentKn.TriaxK
                    : _soilProbe.TriaxCompressExperimentNn?.TriaxK;

        /// <summary>
        /// C is returned as stored on the experiment, with no 1000 multiplier like the shear Kpa
        /// properties apply.
        /// </summary>
        public double? TriaxC =>
            _soilProbe.TriaxCompressExperimentKd != null
                ? _soilProbe.TriaxCompressExperimentKd.C
                : _soilProbe.TriaxCompressExperimentKn != null
                    ? _soilProbe.TriaxCompressExperimentKn.C
                    : _soilProbe.TriaxCompressExperimentNn?.C;

        /// <summary>
        /// The friction angle comes from the same experiment selection as C above, so the two
        /// values always form a pair from one test.
        /// </summary>
        public double? TriaxFi =>
            _soilProbe.TriaxCompressExperimentKd != null
                ? _soilProbe.TriaxCompressExperimentKd.Fi
                : _soilProbe.TriaxCompressExperimentKn != null
                    ? _soilProbe.TriaxCompressExperimentKn.Fi
                    : _soilProbe.TriaxCompressExperimentNn?.Fi;

        /// <summary>
        /// CStrain uses the same Kd, Kn, Nn order and yields null only when none of the three
        /// experiments is present or the chosen one has no value.
        /// </summary>
        public double? TriaxCStrain =>
            _soilProbe.TriaxCompressExperimentKd != null
                ? _soilProbe.TriaxCompressExperimentKd.CStrain
                : _soilProbe.TriaxCompressExperimentKn != null
                    ? _soilProbe.TriaxCompressExperimentKn.CStrain
                    : _soilProbe.TriaxCompressExperimentNn?.CStrain;
        #endregion
    }

}
