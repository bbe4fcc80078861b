/*
 * Sorts a probe collection view by keys chosen through commands. Each command clears _sortList,
 * adds (property path, flag) pairs in priority order, assigns a new AlphanumComparator over that
 * list as the view's CustomSort, and records the sort type. Sorting reported by the view through
 * AlphaNumSorting copies the view's keys into the same list object. The constructor applies number
 * sorting, but LastUserProbeSortingType stays UNDEFINED until a command runs. The Ige, Classify
 * and Wh pairs are null until a derived class assigns them.
 */
using System.Collections.Generic;
using Geolog.Helpers;
using Geolog.ViewModels.Probes;
using Common.Data;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.AdditionalControls.Probes
{
    public class BaseProbeGridSorter : ObservableObject
    {
        private readonly ExtendedKeyvaluePair<string, bool> _numberNamePair;
        private readonly ExtendedKeyvaluePair<string, bool> _holeNamePair;
        private readonly ExtendedKeyvaluePair<string, bool> _depthNamePair;
        /// <summary>
        /// Keys for these three sorts are set by derived classes; WaterProbeGridSorter assigns only
        /// WhNamePair.
        /// </summary>
        protected ExtendedKeyvaluePair<string, bool> IgeNamePair;
        protected ExtendedKeyvaluePair<string, bool> ClassifyNamePair;
        protected ExtendedKeyvaluePair<string, bool> WhNamePair;

        private readonly IExtendedListCollectionView _collectionView;
        /// <summary>
        /// The one list object given to every comparator; commands and the view handler replace its
        /// contents instead of creating a new list.
        /// </summary>
        private readonly List<ExtendedKeyvaluePair<string, bool>> _sortList = new List<ExtendedKeyvaluePair<string, bool>>();

        protected BaseProbeGridSorter(IExtendedListCollectionView collectionView, string labNumPropName, string depthPropName)
        {
            _numberNamePair = new ExtendedKeyvaluePair<string, bool>(labNumPropName, true);
            _holeNamePair = new ExtendedKeyvaluePair<string, bool>(SoilProbeVM.PropertyNames.HoleNamePath, true);
            _depthNamePair = new ExtendedKeyvaluePair<string, bool>(depthPropName, true);
            _collectionView = collectionView;
            // The handler keeps _sortList in step with sorting the view starts itself.
            _collectionView.AlphaNumSorting += CollectionView_OnAlphaNumSorting;
            NumberSort();
            // NumberSort sets ByNumber, so this line resets the value to mark that no sort has
            // been chosen through a command yet.
            LastUserProbeSortingType = ProbeSortingTypes.UNDEFINED;
        }

        private void CollectionView_OnAlphaNumSorting(List<ExtendedKeyvaluePair<string, bool>> cols)
        {
            // When the view passes back this same list, clearing it would also empty the source
            // before copying, so it is left as is.
            if (ReferenceEquals(_sortList, cols))
                return;
            // Contents are replaced in place, keeping the list object that was given to the
            // AlphanumComparator.
            _sortList.Clear();
            foreach (var col in cols)
                _sortList.Add(col);
        }

        private RelayCommand _numberSortCmd;

        public RelayCommand NumberSortCmd
        {
            // Each command is created on first access and then reused.
            get { return _numberSortCmd ?? (_numberSortCmd = new RelayCommand(NumberSort)); }
        }

        private RelayCommand _holeDepthSortCmd;

        public RelayCommand HoleDepthSortCmd
        {
            get { return _holeDepthSortCmd ?? (_holeDepthSortCmd = new RelayCommand(HoleDepthSort)); }
        }

        private RelayCommand _depthHoleSortCmd;
        public RelayCommand DepthHoleSortCmd
        {
            get { return _depthHoleSortCmd ?? (_depthHoleSortCmd = new RelayCommand(DepthHoleSort)); }
        }

        private RelayCommand _numberHoleDepthSortCmd;
        public RelayCommand NumberHoleDepthSortCmd
        {
            get { return _numberHoleDepthSortCmd ?? (_numberHoleDepthSortCmd = new RelayCommand(NumberHoleDepthSort)); }
        }

        private RelayCommand _igeHoleDepthSortCmd;
        public RelayCommand IgeHoleDepthSortCmd
        {
            get { return _igeHoleDepthSortCmd ?? (_igeHoleDepthSortCmd = new RelayCommand(IgeHoleDepthSort)); }
        }

        private RelayCommand _classifyHoleDepthSortCmd;
        public RelayCommand ClassifyHoleDepthSortCmd
        {
            get { return _classifyHoleDepthSortCmd ?? (_classifyHoleDepthSortCmd = new RelayCommand(ClassifyHoleDepthSort)); }
        }

        private RelayCommand _whHoleDepthSortCmd;
        public RelayCommand WhHoleDepthSortCmd
        {
            get { return _whHoleDepthSortCmd ?? (_whHoleDepthSortCmd = new RelayCommand(WhHoleDepthSort)); }
        }

        public void UpdateSorting()
        {
            // Re-sorts with whatever CustomSort is already set; the keys do not change.
            _collectionView.Refresh();
        }

        /// <summary>
        /// Sort type chosen by the last command; UNDEFINED after construction.
        /// </summary>
        public ProbeSortingTypes LastUserProbeSortingType { get; private set; }

        private void NumberSort()
        {
            _sortList.Clear();
            _sortList.Add(_numberNamePair);
            // Number alone is the key, with the flag set to true as for all three pairs set in the
            // constructor.
            _collectionView.CustomSort =  new AlphanumComparator(_sortList) ;
            LastUserProbeSortingType = ProbeSortingTypes.ByNumber;
        }

        private void HoleDepthSort()
        {
            _sortList.Clear();
            _sortList.Add(_holeNamePair);
            _sortList.Add(_depthNamePair);
            _collectionView.CustomSort = new AlphanumComparator(_sortList);
            LastUserProbeSortingType = ProbeSortingTypes.ByHoleDepth;
        }

        private void DepthHoleSort()
        {
            _sortList.Clear();
            _sortList.Add(_depthNamePair);
            _sortList.Add(_holeNamePair);
            _collectionView.CustomSort = new AlphanumComparator(_sortList);
            LastUserProbeSortingType = ProbeSortingTypes.ByDepthHole;
        }

        private void NumberHoleDepthSort()
        {
            _sortList.Clear();
            // Keys apply in list order: rows are ordered by number, equal numbers by hole name,
            // then by depth.
            _sortList.Add(_numberNamePair);
            _sortList.Add(_holeNamePair);
            _sortList.Add(_depthNamePair);
            _collectionView.CustomSort = new AlphanumComparator(_sortList);
            LastUserProbeSortingType = ProbeSortingTypes.ByNumberHoleDepth;
        }

        private void IgeHoleDepthSort()
        {
            _sortList.Clear();
            // IgeNamePair is added as the first key, before hole and depth.
            _sortList.Add(IgeNamePair);
            _sortList.Add(_holeNamePair);
            _sortList.Add(_depthNamePair);
            _collectionView.CustomSort = new AlphanumComparator(_sortList);
            LastUserProbeSortingType = ProbeSortingTypes.ByIgeHoleDepth;
        }

        private void ClassifyHoleDepthSort()
        {
            _sortList.Clear();
            _sortList.Add(ClassifyNamePair);
            _sortList.Add(_holeNamePair);
            _sortList.Add(_depthNamePair);
            _collectionView.CustomSort = new AlphanumComparator(_sortList);
            LastUserProbeSortingType = ProbeSortingTypes.ByClassifyHoleDepth;
        }

        private void WhHoleDepthSort()
        {
            _sortList.Clear();
            _sortList.Add(WhNamePair);
            _sortList.Add(_holeNamePair);
            _sortList.Add(_depthNamePair);
            _collectionView.CustomSort = new AlphanumComparator(_sortList);
            LastUserProbeSortingType = ProbeSortingTypes.ByWhHoleDepth;
        }
    }
}
