/*
 * Builds the list of source probes a user can copy experiments from into a destination probe. The
 * constructor stores the probes and the destination key. It also collects the guids of parent
 * holes that are absent from the project's hole collection, then calls FillFilteredProbes, and
 * each later change of SelectedHole calls it again. With no hole selected the list holds probes of
 * those absent holes; otherwise it holds probes of the selected hole. The destination probe is
 * left out in both cases, and every refill clears SelectedProbe.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Locator;
using GalaSoft.MvvmLight;

using Sybedor.Holes;


namespace Geolog.ViewModels.Probes
{
    public sealed class CopyExperimentsVm : ViewModelBase
    {
        #region Private fields

        private HoleVM _selectedHole;
        private readonly IReadOnlyCollection<IBaseProbeVM> _probesCollection;
        private readonly Guid _destProbeKey;

        /// <summary>
        /// Exposed as HoleProbes. The same instance is cleared and refilled, so bindings learn of
        /// changes only from the explicit notifications in FillFilteredProbes.
        /// </summary>
        private readonly List<IBaseProbeVM> _filteredProbes;

        private IBaseProbeVM _selectedProbe;

        /// <summary>
        /// Distinct parent-hole guids of probes whose hole is not in the project, e.g. probe
        /// parents A, B, X with project holes A and B give [X].
        /// </summary>
        private readonly Guid[] _voidHolesKeys;
        
        #endregion

        #region Private methods

        private void FillFilteredProbes()
        {
            Func<IBaseProbeVM, bool> selectProbesFunc;

            // Установка обработчика списка всех необходимых зондирований
            _filteredProbes.Clear();
            if(_selectedHole == null)
            {
                selectProbesFunc = vm => _voidHolesKeys.Any(key => key == vm.ParentHoleGuid);
            }
            else
            {
                selectProbesFunc = vm => vm.ParentHoleGuid == _selectedHole.Guid;
            }

            _filteredProbes.AddRange(_probesCollection.Where(item => item.Guid != _destProbeKey && selectProbesFunc(item)));

            // The setter raises IsProbeSelected; SelectedProbe and HoleProbes are raised
            // afterwards because List does not notify on its own.
            SelectedProbe = null;

            RaisePropertyChanged(() => SelectedProbe);
            RaisePropertyChanged(() => HoleProbes);
        }
        #endregion

        public CopyExperimentsVm(IReadOnlyCollection<IBaseProbeVM> probesCollection, Guid destProbeKey, bool copyingSingleExperiment)
        {
            //  Установка источника зондирований
            _probesCollection = probesCollection;
            _destProbeKey = destProbeKey;
            CopyingSingleExperiment = copyingSingleExperiment;

            _filteredProbes = new List<IBaseProbeVM>();

            //  Формирование списка ключей скважин, которых нужно исключить
            var holesColl = VMLocator.ModelStatic.ProjectData.HoleCollectionVM.ModelCollection;

            // Must be built before FillFilteredProbes runs, since the predicate used when no hole
            // is selected reads this array.
            _voidHolesKeys = probesCollection
                .Where(probe => holesColl.All(hole => hole.Guid != probe.ParentHoleGuid))
                .Select(probe => probe.ParentHoleGuid)
                .Distinct()                                        // Убираем повторения
                .ToArray();

            FillFilteredProbes();
        }

        #region Public peoperties

        public HoleVM SelectedHole
        {
            get { return _selectedHole; }
            set
            {
                _selectedHole = value;
                // There is no equality check, so setting the same hole still refills the list and
                // drops the current probe selection.
                FillFilteredProbes();
            }
        }

        public bool IsProbeSelected
        {
            get { return SelectedProbe != null; }
        }

        public IReadOnlyCollection<IBaseProbeVM> HoleProbes
        {
            get { return _filteredProbes; }
        }

        public IBaseProbeVM SelectedProbe
        {
            get { return _selectedProbe; }
            set
            {
                _selectedProbe = value;

                RaisePropertyChanged(() => IsProbeSelected);
            }
        }

        public readonly bool CopyingSingleExperiment;

        public bool OverWriteExperiments { get; set; }
        #endregion
    }
}
