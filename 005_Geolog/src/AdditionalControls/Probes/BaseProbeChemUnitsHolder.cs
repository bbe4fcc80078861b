/*
 * Keeps the chemistry unit chosen for a probe view and the unit choices offered for it. Derived
 * classes supply the choices through CreateUnitsList, which runs once on the first read of
 * UnitsList. Setting a different unit calls the constructor callback first and then raises
 * property change; setting the same unit does nothing. Chemical parameters can be modified unless
 * the percent-equivalent unit is chosen.
 */
using System;
using System.Collections.Generic;
using Sybedor.Experiments.Chemistry;
using GalaSoft.MvvmLight;

namespace Geolog.AdditionalControls.Probes
{
    public abstract class BaseProbeChemUnitsHolder : ObservableObject
    {
        /// <summary>
        /// Display label for the percent-equivalent unit, shared with derived unit lists.
        /// </summary>
        protected const string EqvPercName = "экв%";

        private ChemistryResult.Units _selectedUsedUnits;
        private readonly Action<ChemistryResult.Units> _onSelectedUnitsChanged;
        private System.Tuple<string, ChemistryResult.Units>[] _chemUnits;

        protected BaseProbeChemUnitsHolder(Action<ChemistryResult.Units> onUnitSelected, ChemistryResult.Units defaultUnit)
        {
            _onSelectedUnitsChanged = onUnitSelected;
            _selectedUsedUnits = defaultUnit;
        }

        /// <summary>
        /// Текущие выбранные испольуземые единицы измерения.
        /// </summary>
        public ChemistryResult.Units SelectedUsedUnits
        {
            get { return _selectedUsedUnits; }
            set
            {
                // Equal values return early, so neither the callback nor change notification
                // fires.
                if (_selectedUsedUnits == value)
                    return;
                _selectedUsedUnits = value;
                if (_onSelectedUnitsChanged != null)
                    _onSelectedUnitsChanged(value);
                RaisePropertyChanged(() => SelectedUsedUnits);
            }
        }

        protected abstract Tuple<string, ChemistryResult.Units>[] CreateUnitsList();

        public IEnumerable<System.Tuple<string, ChemistryResult.Units>> UnitsList
        {
            // The array is built on first access and cached, so later reads return the same
            // instance.
            get { return _chemUnits ?? (_chemUnits = CreateUnitsList()); }
        }

        public bool CanModifyChemParams()
        {
            return _selectedUsedUnits != ChemistryResult.Units.EqvPercent;
        }
    }
}
