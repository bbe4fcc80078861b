/*
 * Provides column display settings for each soil probe parameter on top of ColumnUICollection. The
 * constructor is private, so code outside the class gets instances through Create, which builds a
 * fresh default table that maps each listed parameter to a ColumnUI. Every lookup goes through the
 * overridden indexer. The indexer first passes the key to CorrectKey, so related parameters, as
 * grouped by the SoilProbeUtils tests, fall onto one representative key and share its settings.
 * The groups in CorrectKey and the entries for their representative keys in the default table must
 * be kept in step.
 */
using Common.Data;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Options.UI.ParamDisplayOpt
{
    /// <summary>
    /// Serialized data carries this data contract name, so renaming the class does no harm, but
    /// changing this Name stops earlier saved collections from matching.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed.")]
    [DataContract(Name = "SoilProbeColumnUICollection", Namespace = "")]
    public sealed class SoilProbeColumnUICollection : ColumnUICollection<SoilProbeParams>
    {
        #region Construction and destruction

        /// <summary>
        /// Private, so code outside this class gets instances only through Create, which always
        /// supplies the default table built below.
        /// </summary>
        private SoilProbeColumnUICollection(IDictionary<SoilProbeParams, ColumnUI> columnUIOptions)
            : base(columnUIOptions)
        {
        }

        #endregion Construction and destruction

        /// <summary>
        /// Maps a parameter to the representative key that its settings are stored under. The
        /// SoilProbeUtils tests run from top to bottom and the first match wins, so if a key ever
        /// passed two tests, the earlier branch would decide. A key that passes none of the tests
        /// is returned unchanged and is looked up under itself.
        /// </summary>
        private static SoilProbeParams CorrectKey(SoilProbeParams key)
        {
            // Two separate tests, IsShiftCParam and IsShiftDalniisCParam, both lead to Shift_C, so
            // keys from either group share one setting.
            if (SoilProbeUtils.IsShiftCParam(key) || SoilProbeUtils.IsShiftDalniisCParam(key))
            {
                // The key is reassigned instead of returned at once, so every branch leaves
                // through the single return at the end.
                key = SoilProbeParams.Shift_C;
            }
            else if (SoilProbeUtils.IsShiftFiParam(key) || SoilProbeUtils.IsShiftDalniisFiParam(key))
            {
                // Keys from the IsShiftFiParam group and the IsShiftDalniisFiParam group both end
                // here, so all of them read the Shift_Fi entry, whose default is ColumnUI(0).
                key = SoilProbeParams.Shift_Fi;
            }
            else if (SoilProbeUtils.IsShiftTanFiParam(key))
            {
                // Only the IsShiftTanFiParam group maps to Shift_tan_Fi, whose default entry is
                // ColumnUI(3).
                key = SoilProbeParams.Shift_tan_Fi;
            }
            else if (SoilProbeUtils.IsShiftTParam(key))
            {
                // Keys in the IsShiftTParam group read the Shift_T entry, whose default is
                // ColumnUI(3).
                key = SoilProbeParams.Shift_T;
            }
            else if (SoilProbeUtils.IsTriaxSigmaParam(key))
            {
                // Each of the three Triax branches has one test and one target; Triax_Sigma
                // defaults to ColumnUI(3).
                key = SoilProbeParams.Triax_Sigma;
            }
            else if (SoilProbeUtils.IsTriaxFiParam(key))
            {
                // Triax_Fi defaults to ColumnUI(0), as Shift_Fi does, so every key in its group
                // gets that setting instead of ColumnUI(3).
                key = SoilProbeParams.Triax_Fi;
            }
            else if (SoilProbeUtils.IsTriaxCParam(key))
            {
                // Triax_C is the last test checked, and its group reads a ColumnUI(3) entry.
                key = SoilProbeParams.Triax_C;
            }

            // Returns the representative key chosen above, or the original key when no test
            // matched.
            return key;
        }

        /// <summary>
        /// Every read through this indexer goes through CorrectKey before it reaches the base
        /// lookup. For example, if IsShiftDalniisCParam(k) is true, this[k] returns base[Shift_C],
        /// which is exactly what this[Shift_C] returns, so both keys show the same settings. If a
        /// test in CorrectKey is changed, the parameters it covers silently switch to another
        /// entry.
        /// </summary>
        public override ColumnUI this[SoilProbeParams key] => base[CorrectKey(key)];

        #region Implementation of ColumnUICollection<SoilProbeParams>

        /// <summary>
        /// Each call passes the new instance a dictionary built just for that call, instead of one
        /// table shared between instances.
        /// </summary>
        public static SoilProbeColumnUICollection Create()
        {
            // The table goes to the private constructor, which hands it to ColumnUICollection.
            return new SoilProbeColumnUICollection(DefaultSoilParamDisplayOptions());
        }

        /// <summary>
        /// Builds the default settings table. Each entry pairs a parameter, mostly written as its
        /// numeric enum value, with a ColumnUI built from one integer. The named Shift_ and Triax_
        /// keys are the targets of CorrectKey, and every key in their groups is read through these
        /// entries. The order of entries does not affect lookups; for example, 68 is listed before
        /// 67.
        /// </summary>
        private static Dictionary<SoilProbeParams, ColumnUI> DefaultSoilParamDisplayOptions()
        {
            // The collection initializer calls Add for each pair. A key written twice, whether as
            // a number or as a named member with the same value, throws ArgumentException while
            // the table is built, and Create then fails. The ColumnUI arguments in this table
            // include 0 and -1.
            return new Dictionary<SoilProbeParams, ColumnUI>
            {
                { (SoilProbeParams)5, new ColumnUI(2) { } },
                { (SoilProbeParams)6, new ColumnUI(2) { } },
                { (SoilProbeParams)7, new ColumnUI(2) { } },
                { (SoilProbeParams)8, new ColumnUI(2) { } },
                { (SoilProbeParams)41, new ColumnUI(3) { } },
                { (SoilProbeParams)42, new ColumnUI(3) { } },
                { (SoilProbeParams)43, new ColumnUI(3) { } },
                { (SoilProbeParams)44, new ColumnUI(3) { } },
                { (SoilProbeParams)45, new ColumnUI(3) { } },
                { (SoilProbeParams)46, new ColumnUI(3) { } },
                { (SoilProbeParams)47, new ColumnUI(3) { } },
                { (SoilProbeParams)48, new ColumnUI(3) { } },
                { (SoilProbeParams)49, new ColumnUI(2) { } },
                { (SoilProbeParams)50, new ColumnUI(2) { } },
                { (SoilProbeParams)51, new ColumnUI(2) { } },
                { (SoilProbeParams)52, new ColumnUI(2) { } },
                { (SoilProbeParams)53, new ColumnUI(2) { } },
                { (SoilProbeParams)54, new ColumnUI(2) { } },
                { (SoilProbeParams)55, new ColumnUI(2) { } },
                { (SoilProbeParams)56, new ColumnUI(2) { } },
                { (SoilProbeParams)57, new ColumnUI(3) { } },
                { (SoilProbeParams)58, new ColumnUI(3) { } },
                { (SoilProbeParams)59, new ColumnUI(2) { } },
                { (SoilProbeParams)60, new ColumnUI(2) { } },
                { (SoilProbeParams)61, new ColumnUI(2) { } },
                { (SoilProbeParams)62, new ColumnUI(2) { } },
                { (SoilProbeParams)63, new ColumnUI(2) { } },
                { (SoilProbeParams)64, new ColumnUI(2) { } },
                { (SoilProbeParams)65, new ColumnUI(2) { } },
                { (SoilProbeParams)66, new ColumnUI(3) { } },
                { (SoilProbeParams)68, new ColumnUI(3) { } },
                { (SoilProbeParams)67, new ColumnUI(3) { } },
                { (SoilProbeParams)14, new ColumnUI(3) { } },
                { (SoilProbeParams)15, new ColumnUI(3) { } },
                { (SoilProbeParams)16, new ColumnUI(3) { } },
                { (SoilProbeParams)17, new ColumnUI(2) { } },
                { (SoilProbeParams)18, new ColumnUI(2) { } },
                { (SoilProbeParams)19, new ColumnUI(3) { } },
                { (SoilProbeParams)20, new ColumnUI(3) { } },
                { (SoilProbeParams)21, new ColumnUI(2) { } },
                { (SoilProbeParams)22, new ColumnUI(3) { } },
                { (SoilProbeParams)23, new ColumnUI(3) { } },
                { (SoilProbeParams)24, new ColumnUI(3) { } },
                { (SoilProbeParams)25, new ColumnUI(3) { } },
                { (SoilProbeParams)26, new ColumnUI(2) { } },
                { (SoilProbeParams)27, new ColumnUI(3) { } },
                { (SoilProbeParams)28, new ColumnUI(3) { } },
                { (SoilProbeParams)29, new ColumnUI(3) { } },
                { (SoilProbeParams)30, new ColumnUI(3) { } },
                { (SoilProbeParams)31, new ColumnUI(3) { } },
                { (SoilProbeParams)32, new ColumnUI(3) { } },
                { (SoilProbeParams)33, new ColumnUI(3) { } },
                { (SoilProbeParams)34, new ColumnUI(2) { } },
                { (SoilProbeParams)35, new ColumnUI(3) { } },
                { (SoilProbeParams)36, new ColumnUI(3) { } },
                { (SoilProbeParams)37, new ColumnUI(3) { } },
                { (SoilProbeParams)38, new ColumnUI(3) { } },
                { (SoilProbeParams)39, new ColumnUI(3) { } },
                { (SoilProbeParams)353, new ColumnUI(3) { } },
                { (SoilProbeParams)354, new ColumnUI(3) { } },
                { (SoilProbeParams)355, new ColumnUI(3) { } },
                { (SoilProbeParams)40, new ColumnUI(3) { } },
                { (SoilProbeParams)69, new ColumnUI(2) { } },
                { (SoilProbeParams)70, new ColumnUI(2) { } },
                { (SoilProbeParams)71, new ColumnUI(2) { } },
                { (SoilProbeParams)72, new ColumnUI(2) { } },
                { (SoilProbeParams)74, new ColumnUI(3) { } },
                { (SoilProbeParams)75, new ColumnUI(3) { } },
                { (SoilProbeParams)76, new ColumnUI(3) { } },
                { (SoilProbeParams)77, new ColumnUI(1) { } },
                { (SoilProbeParams)78, new ColumnUI(1) { } },
                { (SoilProbeParams)79, new ColumnUI(1) { } },
                { (SoilProbeParams)80, new ColumnUI(1) { } },
                { (SoilProbeParams)81, new ColumnUI(1) { } },
                { (SoilProbeParams)82, new ColumnUI(1) { } },
                { (SoilProbeParams)83, new ColumnUI(1) { } },
                { (SoilProbeParams)84, new ColumnUI(1) { } },
                { (SoilProbeParams)85, new ColumnUI(1) { } },
                { (SoilProbeParams)86, new ColumnUI(1) { } },
                { (SoilProbeParams)87, new ColumnUI(3) { } },
                { (SoilProbeParams)88, new ColumnUI(3) { } },
                { (SoilProbeParams)89, new ColumnUI(3) { } },
                { (SoilProbeParams)91, new ColumnUI(3) { } },
                { (SoilProbeParams)92, new ColumnUI(3) { } },
                { (SoilProbeParams)93, new ColumnUI(4) { } },
                { (SoilProbeParams)94, new ColumnUI(4) { } },
                { SoilProbeParams.Shift_C, new ColumnUI(3) { } },
                { SoilProbeParams.Shift_Fi, new ColumnUI(0) { } },
                { SoilProbeParams.Shift_tan_Fi, new ColumnUI(3) { } },
                { SoilProbeParams.Shift_T, new ColumnUI(3) { } },
                { SoilProbeParams.Triax_Sigma, new ColumnUI(3) { } },
                { SoilProbeParams.Triax_Fi, new ColumnUI(0) { } },
                { SoilProbeParams.Triax_C, new ColumnUI(3) { } },
                { (SoilProbeParams)123, new ColumnUI(3) { } },
                { (SoilProbeParams)124, new ColumnUI(3) { } },
                { (SoilProbeParams)125, new ColumnUI(3) { } },
                { (SoilProbeParams)126, new ColumnUI(3) { } },
                { (SoilProbeParams)127, new ColumnUI(3) { } },
                { (SoilProbeParams)348, new ColumnUI(3) { } },
                { (SoilProbeParams)349, new ColumnUI(3) { } },
                { (SoilProbeParams)350, new ColumnUI(3) { } },
                { (SoilProbeParams)351, new ColumnUI(3) { } },
                { (SoilProbeParams)352, new ColumnUI(3) { } },
                { (SoilProbeParams)356, new ColumnUI(2) { } },
                { (SoilProbeParams)358, new ColumnUI(3) { } },
                { (SoilProbeParams)357, new ColumnUI(3) { } },
                { (SoilProbeParams)359, new ColumnUI(3) { } },
                { (SoilProbeParams)360, new ColumnUI(3) { } },
                { (SoilProbeParams)361, new ColumnUI(3) { } },
                { (SoilProbeParams)362, new ColumnUI(3) { } },
                { (SoilProbeParams)363, new ColumnUI(3) { } },
                { (SoilProbeParams)364, new ColumnUI(3) { } },
                { (SoilProbeParams)365, new ColumnUI(3) { } },
                { (SoilProbeParams)366, new ColumnUI(3) { } },
                { (SoilProbeParams)367, new ColumnUI(3) { } },
                { (SoilProbeParams)368, new ColumnUI(3) { } },
                { (SoilProbeParams)369, new ColumnUI(3) { } },
                { (SoilProbeParams)370, new ColumnUI(3) { } },
                { (SoilProbeParams)371, new ColumnUI(3) { } },
                { (SoilProbeParams)372, new ColumnUI(3) { } },
                { (SoilProbeParams)373, new ColumnUI(3) { } },
                { (SoilProbeParams)374, new ColumnUI(3) { } },
                { (SoilProbeParams)375, new ColumnUI(3) { } },
                { (SoilProbeParams)376, new ColumnUI(3) { } },
                { (SoilProbeParams)377, new ColumnUI(3) { } },
                { (SoilProbeParams)378, new ColumnUI(1) { } },
                { (SoilProbeParams)379, new ColumnUI(1) { } },
                { (SoilProbeParams)383, new ColumnUI(1) { } },
                { (SoilProbeParams)384, new ColumnUI(1) { } },
                { (SoilProbeParams)392, new ColumnUI(1) { } },
                { (SoilProbeParams)393, new ColumnUI(1) { } },
                { (SoilProbeParams)394, new ColumnUI(1) { } },
                { (SoilProbeParams)396, new ColumnUI(1) { } },
                { (SoilProbeParams)398, new ColumnUI(1) { } },
                { (SoilProbeParams)400, new ColumnUI(1) { } },
                { (SoilProbeParams)401, new ColumnUI(1) { } },
                { (SoilProbeParams)402, new ColumnUI(1) { } },
                { (SoilProbeParams)404, new ColumnUI(1) { } },
                { (SoilProbeParams)406, new ColumnUI(1) { } },
                { (SoilProbeParams)408, new ColumnUI(1) { } },
                { (SoilProbeParams)411, new ColumnUI(1) { } },
                { (SoilProbeParams)413, new ColumnUI(1) { } },
                { (SoilProbeParams)417, new ColumnUI(1) { } },
                { (SoilProbeParams)418, new ColumnUI(1) { } },
                { (SoilProbeParams)419, new ColumnUI(1) { } },
                { (SoilProbeParams)420, new ColumnUI(1) { } },
                { (SoilProbeParams)421, new ColumnUI(2) { } },
                { (SoilProbeParams)422, new ColumnUI(2) { } },
                { (SoilProbeParams)423, new ColumnUI(2) { } },
                { (SoilProbeParams)424, new ColumnUI(2) { } },
                { (SoilProbeParams)425, new ColumnUI(3) { } },
                { (SoilProbeParams)426, new ColumnUI(3) { } },
                { (SoilProbeParams)427, new ColumnUI(3) { } },
                { (SoilProbeParams)428, new ColumnUI(2) { } },
                { (SoilProbeParams)429, new ColumnUI(5) { } },
                { (SoilProbeParams)430, new ColumnUI(5) { } },
                { (SoilProbeParams)431, new ColumnUI(5) { } },
                { (SoilProbeParams)432, new ColumnUI(1) { } },
                { (SoilProbeParams)433, new ColumnUI(0) { } },
                { (SoilProbeParams)434, new ColumnUI(0) { } },
                { (SoilProbeParams)435, new ColumnUI(3) { } },
                { (SoilProbeParams)436, new ColumnUI(3) { } },
                { (SoilProbeParams)437, new ColumnUI(3) { } },
                { (SoilProbeParams)438, new ColumnUI(3) { } },
                { (SoilProbeParams)439, new ColumnUI(3) { } },
                { (SoilProbeParams)440, new ColumnUI(3) { } },
                { (SoilProbeParams)459, new ColumnUI(1) { } },
                { (SoilProbeParams)460, new ColumnUI(1) { } },
                { (SoilProbeParams)461, new ColumnUI(1) { } },
                { (SoilProbeParams)462, new ColumnUI(1) { } },
                { (SoilProbeParams)463, new ColumnUI(1) { } },
                { (SoilProbeParams)464, new ColumnUI(1) { } },
                { (SoilProbeParams)465, new ColumnUI(1) { } },
                { (SoilProbeParams)467, new ColumnUI(1) { } },
                { (SoilProbeParams)468, new ColumnUI(1) { } },
                { (SoilProbeParams)469, new ColumnUI(-1) { } },
                { (SoilProbeParams)441, new ColumnUI(3) { } },
                { (SoilProbeParams)442, new ColumnUI(3) { } },
                { (SoilProbeParams)443, new ColumnUI(3) { } },
                { (SoilProbeParams)444, new ColumnUI(3) { } },
                { (SoilProbeParams)445, new ColumnUI(3) { } },
                { (SoilProbeParams)446, new ColumnUI(3) { } },
                { (SoilProbeParams)447, new ColumnUI(3) { } },
                { (SoilProbeParams)448, new ColumnUI(3) { } },
                { (SoilProbeParams)449, new ColumnUI(3) { } },
                { (SoilProbeParams)450, new ColumnUI(3) { } },
                { (SoilProbeParams)451, new ColumnUI(3) { } },
                { (SoilProbeParams)452, new ColumnUI(3) { } },
                { (SoilProbeParams)453, new ColumnUI(3) { } },
                { (SoilProbeParams)458, new ColumnUI(3) { } },
            };
        }

        #endregion Implementation of ColumnUICollection<SoilProbeParams>
    }
}
