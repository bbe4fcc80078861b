/*
 * Shows a soil chemistry experiment's salinization calculation to the view: two result strings, a
 * switch between the manual and computed salinity type, and selectable salinity and
 * frozen-salinity types. Members fetch the experiment through the supplied delegate on each access
 * and return null or a default when none exists. Each setter runs in the same order: skip
 * unchanged values, snapshot state through Parent for undo, write to the model, then call Modify.
 * Modify marks the experiment modified, calls the probe callback and raises notifications,
 * including the one for the recalculated result. The type setters also notify the parameter
 * helper.
 */
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using static Geolog.ViewModels.Probes.SoilProbeVM;
using GalaSoft.MvvmLight;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Soil;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization;
using Geolog.ViewModels.Probes;
using System;
using System.Collections.Generic;
using CommonModel;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Soil
{
    /// <summary>
    /// ViewModel для вычисления степени засоленности грунта.
    /// </summary>
    public sealed class SalinizationVm : ViewModelBase
    {
        /// <summary>
        /// Receives CopyObjStateBeforeEdit before every edit and is handed to the modify callback
        /// afterwards.
        /// </summary>
        private IExpUndoProps Parent { get; set; }

        /// <summary>
        /// Notification names used by RaisePropertyChanged, computed once from property expressions
        /// and shared by all instances.
        /// </summary>
        private static class PropertyNames
        {
            public static readonly string SalDegreeRes = CommonHelpers.GetTypePropertyName<SalinizationVm>(i => i.SalDegreeRes);

            public static readonly string IsManualSalType = CommonHelpers.GetTypePropertyName<SalinizationVm>(i => i.IsManualSalType);

            public static readonly string SelectedSalType = CommonHelpers.GetTypePropertyName<SalinizationVm>(i => i.SelectedSalType);

            public static readonly string SelectedFrozenSalType = CommonHelpers.GetTypePropertyName<SalinizationVm>(i => i.SelectedFrozenSalType);
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="getExp"> Метод, возвращающий эксперимент. </param>
        /// <param name="modifyProbeVm"> Метод, вызывающийся при редактировании данных в ViewModel. </param>
        /// <param name="paramChanged"> Помощник для уведомления об изменении параметров эксперимента. </param>
        public SalinizationVm(Func<ChemistrySoilExperiment> getExp, Action<IExpUndoProps> modifyProbeVm, 
            ParamsWorkHelper paramChanged, IExpUndoProps parent)
        {
            // Arguments are stored as given. The delegates are invoked on each property access, so
            // the view model reflects whatever experiment they currently return.
            Parent = parent;
            _getExp = getExp;
            _modifyProbeVm = modifyProbeVm;
            _paramChanged = paramChanged;
        }

        /// <summary>
        /// Результат вычисления степени засоленности грунта по ГОСТ 25.100-2011 таб. Е.8.
        /// </summary>
        public string SalDegreeRes
        {
            get
            {
                // Recalculates on every read: CalcResults runs before Result is taken. Modify
                // raises this property after each edit, so the view re-reads a fresh value.
                var exp = _getExp();
                if (exp == null)
                    return null;
                exp.Salinization.CalcResults();
                return exp.Salinization.Result;
            }
        }

        /// <summary>
        /// Результат вычисления степени засоленности грунта по ГОСТ 25.100-2011 таб. Е.9.
        /// </summary>
        public string SalByPankovaRes
        {
            get
            {
                // Also recalculates on each read, but nothing in this class raises a change
                // notification for this property.
                var exp = _getExp();
                if (exp == null)
                    return null;
                exp.SalinizationByPankova.CalcResults();
                return exp.SalinizationByPankova.Result;
            }
        }

        /// <summary>
        /// Вычисление типа засоленности грунта вручную (true) или по ГОСТ 25.100-2011 таб. Е.8 (false)?
        /// </summary>
        public bool IsManualSalType
        {
            // A missing experiment gives a null bool?, which `== true` turns into false.
            get => _getExp()?.Salinization.IsManual == true;
            set
            {
                var exp = _getExp();
                // The equality guard keeps no-op assignments from creating an undo snapshot or
                // marking the experiment modified.
                if (exp == null || exp.Salinization.IsManual == value)
                    return;
                Parent.CopyObjStateBeforeEdit();
                // When switching to manual, the computed type is copied into the manual slot so
                // the manual choice starts equal to the computed one. Switching back to false
                // leaves the manual slot untouched.
                if (value)
                {
                    var saltype = exp.Salinization.SalinizationTypeResult;
                    exp.Salinization.SalinizationTypeResultManual = saltype;
                }
                exp.Salinization.IsManual = value;
                Modify(PropertyNames.IsManualSalType);
                // The mode flip can change which type the model reports, so the bindings for both
                // selected types are told to re-read.
                RaisePropertyChanged(PropertyNames.SelectedSalType);
                RaisePropertyChanged(PropertyNames.SelectedFrozenSalType);
            }
        }

        /// <summary>
        /// Список типов засоленности.
        /// </summary>
        private Tuple<string, BaseSalinizationDegree.SalinizationType>[] _salTypeList;
        public IEnumerable<Tuple<string, BaseSalinizationDegree.SalinizationType>> SalTypeList
        {
            get
            {
                // Built lazily, once, and only after an experiment exists. Until then the getter
                // returns null, and once built the array is cached for the life of the instance.
                // Each tuple pairs the display name from GetTypeName with its enum value, in the
                // order Chloride, SulfateChloride, ChlorideSulfate, Sulfate.
                if (_salTypeList == null && _getExp() != null)
                {
                    _salTypeList = new[]
                    {
                        Tuple.Create(BaseSalinizationDegree.GetTypeName(BaseSalinizationDegree.SalinizationType.Chloride), BaseSalinizationDegree.SalinizationType.Chloride),
                        Tuple.Create(BaseSalinizationDegree.GetTypeName(BaseSalinizationDegree.SalinizationType.SulfateChloride), BaseSalinizationDegree.SalinizationType.SulfateChloride),
                        Tuple.Create(BaseSalinizationDegree.GetTypeName(BaseSalinizationDegree.SalinizationType.ChlorideSulfate), BaseSalinizationDegree.SalinizationType.ChlorideSulfate),
                        Tuple.Create(BaseSalinizationDegree.GetTypeName(BaseSalinizationDegree.SalinizationType.Sulfate), BaseSalinizationDegree.SalinizationType.Sulfate)
                    };
                }
                return _salTypeList;
            }
        }

        /// <summary>
        /// Выбранный в окне тип засоленности (если пользователь редактировал вручную) или вычисленный.
        /// </summary>
        public BaseSalinizationDegree.SalinizationType SelectedSalType
        {
            // With no experiment, the getter returns the enum's zero value.
            get => _getExp()?.Salinization.SalinizationTypeResult ?? default(BaseSalinizationDegree.SalinizationType);
            set
            {
                var exp = _getExp();
                if (exp == null || exp.Salinization.SalinizationTypeResult == value)
                    return;
                // The undo snapshot must come before the model write so that the state before the
                // edit is what gets copied.
                Parent.CopyObjStateBeforeEdit();
                exp.Salinization.SalinizationTypeResult = value;
                Modify(PropertyNames.SelectedSalType);
                // Lets the rest of the sample know the salinity type parameter changed.
                _paramChanged.ExpParamChanged(AdditionalSoilParams.ChemSalType);
            }
        }

        /// <summary>
        /// Cached lazily in the same way as _salTypeList. It has two entries, Continental and
        /// Marine, and None is not among them.
        /// </summary>
        private Tuple<string, SalinizationDegree.FrozenSalinizationType>[] _frozenSalTypeList;
        public IEnumerable<Tuple<string, SalinizationDegree.FrozenSalinizationType>> FrozenSalTypeList
        {
            get
            {
                if (_frozenSalTypeList == null && _getExp() != null)
                {
                    _frozenSalTypeList = new[]
                    {
                        Tuple.Create(SalinizationDegree.GetFrozenTypeName(SalinizationDegree.FrozenSalinizationType.Continental), SalinizationDegree.FrozenSalinizationType.Continental),
                        Tuple.Create(SalinizationDegree.GetFrozenTypeName(SalinizationDegree.FrozenSalinizationType.Marine), SalinizationDegree.FrozenSalinizationType.Marine)
                    };
                }
                return _frozenSalTypeList;
            }
        }

        /// <summary>
        /// Выбранный в окне тип засоленности (если пользователь редактировал вручную) или вычисленный.
        /// </summary>
        public SalinizationDegree.FrozenSalinizationType SelectedFrozenSalType
        {
            // With no experiment, the getter returns None. No list entry matches None, so nothing
            // appears selected.
            get => _getExp()?.Salinization.FrozenSalinizationTypeResult ?? SalinizationDegree.FrozenSalinizationType.None;
            set
            {
                var exp = _getExp();
                if (exp == null || exp.Salinization.FrozenSalinizationTypeResult == value)
                    return;
                Parent.CopyObjStateBeforeEdit();
                exp.Salinization.FrozenSalinizationTypeResult = value;
                Modify(PropertyNames.SelectedFrozenSalType);
                // Reports the change as ChemFrozenSalType, which is separate from the ChemSalType
                // used for the non-frozen type.
                _paramChanged.ExpParamChanged(AdditionalSoilParams.ChemFrozenSalType);
            }
        }

        #region Вспомогательные вещи

        #region Local Variables

        /// <summary>
        /// Вспомогательный метод для получения текущего эксперимента.
        /// </summary>
        private readonly Func<ChemistrySoilExperiment> _getExp;

        /// <summary>
        /// Метод, вызывающийся при редактировании данных модели вью.
        /// </summary>
        private readonly Action<IExpUndoProps> _modifyProbeVm;
        private readonly ParamsWorkHelper _paramChanged;
        #endregion

        /// <summary>
        /// Dereferences _getExp() without a check, so callers must already have confirmed the
        /// experiment is non-null. SalDegreeRes is raised last so the result is recalculated after
        /// the model change.
        /// </summary>
        private void Modify(string propName)
        {
            _getExp().Modify(SyncObjectState.Modified);
            _modifyProbeVm(Parent);
            RaisePropertyChanged(propName);
            RaisePropertyChanged(PropertyNames.SalDegreeRes);
        }
        #endregion
    }
}
