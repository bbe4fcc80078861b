using Common.Utils;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using GalaSoft.MvvmLight;
using Sybedor.Experiments.Chemistry.Calcs.Soil;
using System;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Soil
{
    /// <summary>
    /// BVM для ввода параметров для вычислений в почве
    /// </summary>
    public sealed class SoilInputsVm : ViewModelBase, IUpdateBindings
    {
        /// <summary>
        /// Receives the undo snapshot before an input is overwritten.
        /// </summary>
        private IExpUndoProps Parent { get; set; }

        private static class PropertyNames
        {
            public static readonly string DryGroundWeight = CommonHelpers.GetTypePropertyName<SoilInputsVm>(i => i.DryGroundWeight);
            public static readonly string ExtractVolume = CommonHelpers.GetTypePropertyName<SoilInputsVm>(i => i.ExtractVolume);
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="getInputs"> Метод получения объекта с входными данными. </param>
        /// <param name="modifyCalc"> Метод, вызываемый при изменении данных. </param>
        internal SoilInputsVm(Func<ISoilInputs> getInputs, Action modifyCalc, IExpUndoProps parent)
        {
            Parent = parent;
            _getInputs = getInputs;
            _modifyCalc = modifyCalc;
        }

        /// <summary>
        /// Масса воздушно-сухой пробы (весовой)
        /// </summary>
        public double? DryGroundWeight
        {
            // Null when there are no inputs, so the field in the view shows empty.
            get => _getInputs()?.CommonParams.DryGroundWeight;
            set
            {
                var inputs = _getInputs();
                // Values closer than 1e-07 count as equal, so rounding in the text box does not
                // trigger a spurious edit or undo entry. Null on both sides also counts as no
                // change, going by this comparison.
                if (inputs == null || MathUtils.Equals(inputs.CommonParams.DryGroundWeight, value, 1e-07))
                    return;
                Parent.CopyObjStateBeforeEdit();
                inputs.CommonParams.DryGroundWeight = value;
                RaisePropertyChanged(PropertyNames.DryGroundWeight);
                // Runs after the new value is stored, so the recalculation sees it.
                _modifyCalc();
            }
        }

        /// <summary>
        /// Объем вытяжки (объемный)
        /// </summary>
        public double? ExtractVolume
        {
            get => _getInputs()?.CommonParams.ExtractVolume;
            set
            {
                var inputs = _getInputs();
                // Uses the same 1e-07 tolerance and early return as DryGroundWeight.
                if (inputs == null || MathUtils.Equals(inputs.CommonParams.ExtractVolume, value, 1e-07))
                    return;
                Parent.CopyObjStateBeforeEdit();
                inputs.CommonParams.ExtractVolume = value;
                RaisePropertyChanged(PropertyNames.ExtractVolume);
                _modifyCalc();
            }
        }

        /// <summary>
        /// Обновление свойств в биндингах при изменениях.
        /// </summary>
        public void UpdateBindings()
        {
            // Refreshes both fields when the underlying inputs object may have been swapped, for
            // example after undo.
            RaisePropertyChanged(PropertyNames.DryGroundWeight);
            RaisePropertyChanged(PropertyNames.ExtractVolume);
        }

        #region Вспомогательные вещи

        #region Local Variables

        /// <summary>
        /// Вспомогательный метод для получения объекта с входными данными для вычислений.
        /// </summary>
        private readonly Func<ISoilInputs> _getInputs;

        /// <summary>
        /// Метод, вызываемый при изменении данных.
        /// </summary>
        private readonly Action _modifyCalc;
        #endregion

        #endregion
    }
}
