/*
 * Soil-experiment view model for the combined Hco3Co3 calc. It creates Co32 and Hco3 result
 * properties and a soil-inputs block, all reading the experiment's Hco3Co3 calc through GetExp()
 * on demand, with null results when there is no calc. Input edits go through ModifyExp. After the
 * base refreshes results, the owner is notified once for Hco3 and once for Co3.
 */
using System;
using Common.Data;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Soil;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Soil
{
    public sealed class Hco3Co3SoilCalcVm : Hco3Co3CalcVm<ChemistrySoilExperiment, Hco3Co3SoilCalc>
    {
        #region Константы

        /// <summary>
        /// Each constant tags both its result property and its ModifyExpResults notification, so
        /// the two stay paired.
        /// </summary>
        private const SoilProbeParams Hco3Param = SoilProbeParams.Hco3;
        private const SoilProbeParams Co32Param = SoilProbeParams.Co3;

        #endregion

        #region Поля

        private readonly Action<SoilProbeParams> _resultChanged;

        #endregion

        #region Конструкторы

        public Hco3Co3SoilCalcVm(Func<ChemistrySoilExperiment> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<SoilProbeParams> resultChanged, IExpChanged expChanged) : base(getExp, modifyProbeVm, () => getExp().Hco3Co3)
        {
            _resultChanged = resultChanged;
            // Co32 reads Co3Result and Hco3 reads Hco3Result, each under its own parameter tag.
            Co32 = new ChemSoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyProbeVm,
                    () => !ReferenceEquals(GetExp().Hco3Co3, null) ? GetExp().Hco3Co3.Co3Result : null, expChanged, Co32Param, resultChanged);
            Hco3 = new ChemSoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyProbeVm,
                    () => !ReferenceEquals(GetExp().Hco3Co3, null) ? GetExp().Hco3Co3.Hco3Result : null, expChanged, Hco3Param, resultChanged);
            CommonData = new SoilInputsVm(() => GetExp()?.Hco3Co3, ModifyExp, this);
        }

        #endregion

        #region Свойства

        public SoilInputsVm CommonData { get; private set; }

        #endregion

        #region Методы

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            CommonData.UpdateBindings();
        }

        protected override void ModifyExpResults()
        {
            base.ModifyExpResults();
            // Both are reported because one calc yields both results; the notification order
            // differs from the order in which the properties are created.
            _resultChanged(Hco3Param);
            _resultChanged(Co32Param);
        }

        #endregion
    }
}
