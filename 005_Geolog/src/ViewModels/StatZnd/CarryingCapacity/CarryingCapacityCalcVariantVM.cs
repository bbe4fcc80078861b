/*
 * Presents one carrying-capacity calculation variant for editing. Edits to pile size, length and
 * the optional projected mark are written to the underlying variant, reported through Modify, and
 * marked stale through RequestRecalc. Results and Statistics are rebuilt lazily on their next
 * read, each under its own dirty flag. Statistics reads Results, so a stale read rebuilds the rows
 * before the norms. Excluding rows toggles the selected results, recomputes the norms held in
 * DataObject.Norms through CarryingCapacityStatisticsVM, and records DataString before and after.
 * The file also holds the statistics row and table view models, and a converter and adapter pair
 * that lets a grid cell ask whether one value of a result is excluded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Geolog.ViewModels.BaseCode;
using Geolog.Helpers.Rules;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.Statistics;
using Sybedor.StatZnd.Calculations.CarryingCapacity;
using JetBrains.Annotations;
using Common.Data;
using Common.Utils;


namespace Geolog.ViewModels.StatZnd.CarryingCapacity
{
    public sealed class CarryingCapacityCalcVariantVM : BaseItemVM<CarryingCapacityCalcVariant>
    {
        public CarryingCapacityCalcVariantVM(CarryingCapacityCalcVariant dataItem, CarryingCapacityCalcVariantCollectionVM parentColl)
            : base(dataItem, parentColl)
        {
            // The statistics view model wraps the same DataObject.Norms instance that Sum and
            // SumWet read, so recalculating it also updates those sums.
            _statistics = new CarryingCapacityStatisticsVM(DataObject.Norms, this);
            // Both commands take CanExecute from current state: rows can be excluded only while
            // the grid has a selection, and errors can be shown only when the last calculation
            // left errors.
            ExcludeResultCmd = new RelayCommand(new Action(ExcludeResultRow_Execute), ExcludeResultRow_CanExecute);
            SelectionTrackData = new SelectionTrackData<CarryingCapacityResultVM>();
            ShowErrorsCmd = new RelayCommand<object>(ShowErrors_Execute, ShowErrors_CanExecute);
        }

        private bool ShowErrors_CanExecute(object invocator)
        {
            return DataObject.ErrorsFromLastCalc.HasErrors;
        }

        private void ShowErrors_Execute(object invocator)
        {
            // Opens the error list as a modal dialog through the messenger, passing along the
            // invocator and the errors of the last calculation.
            Messenger.Default.Send(new ModalDialogMessage<CarryingCapacityCalcVariantErrorsVM>(new CarryingCapacityCalcVariantErrorsVM(DataObject.ErrorsFromLastCalc.Errors), null, invocator));
        }

        private bool ExcludeResultRow_CanExecute()
        {
            return SelectionTrackData.HasSelection;
        }

        private void ExcludeResultRow_Execute()
        {
            if (!SelectionTrackData.HasSelection)
                return;

            // DataString is read before any row is toggled, so Modify gets the text before and
            // after the whole batch as one change. Toggling several rows then costs one norm
            // recalculation, not one per row.
            var oldResults = DataString;

            foreach (var result in SelectionTrackData.Selected)
                result.ToggleExcludeRow();
            // RequestNormRecalc reuses the cached row objects, so the selected rows are still the
            // same instances after the toggle.
            RequestNormRecalc();
            Modify(() => DataString, oldResults, DataString);
        }

        public SelectionTrackData<CarryingCapacityResultVM> SelectionTrackData { get; private set; }

        public RelayCommand ExcludeResultCmd { get; private set; }

        /// <summary>
        /// Property names are resolved once from lambda expressions, so renaming a property keeps
        /// these strings in step; the setters use them for Modify and change notifications.
        /// </summary>
        private static class PropertyNames
        {
            public static readonly string PileA =
                CommonHelpers.GetTypePropertyName<CarryingCapacityCalcVariantVM>(i => i.PileA);

            public static readonly string PileB =
                CommonHelpers.GetTypePropertyName<CarryingCapacityCalcVariantVM>(i => i.PileB);

            public static readonly string PileLenght =
                CommonHelpers.GetTypePropertyName<CarryingCapacityCalcVariantVM>(i => i.PileLenght);

            public static readonly string ProjectedMark =
                CommonHelpers.GetTypePropertyName<CarryingCapacityCalcVariantVM>(i => i.ProjectedMark);

            public static readonly string Section =
                CommonHelpers.GetTypePropertyName<CarryingCapacityCalcVariantVM>(i => i.Section);
        }

        public double PileLenght
        {
            get { return DataObject.PileLenght; }
            set
            {
                // A value that MathUtils.Equals treats as equal to the current one is ignored, so
                // no change is recorded and no recalculation starts; PileA and PileB follow the
                // same pattern.
                if (MathUtils.Equals(PileLenght, value))
                    return;
                var oldValue = DataObject.PileLenght;
                DataObject.PileLenght = value;
                Modify(PropertyNames.PileLenght, oldValue, DataObject.PileLenght);
                RequestRecalc();
            }
        }

        public double PileA
        {
            get { return DataObject.PileA; }
            set
            {
                if (MathUtils.Equals(PileA, value))
                    return;
                var oldValue = DataObject.PileA;
                DataObject.PileA = value;
                Modify(PropertyNames.PileA, oldValue, DataObject.PileA);
                // Section is built from PileA and PileB, so it is announced again when either of
                // them changes.
                RaisePropertyChanged(PropertyNames.Section);
                RequestRecalc();
            }
        }

        public double PileB
        {
            get { return DataObject.PileB; }
            set
            {
                if (MathUtils.Equals(PileB, value))
                    return;
                var oldValue = DataObject.PileB;
                DataObject.PileB = value;
                Modify(PropertyNames.PileB, oldValue, DataObject.PileB);
                RaisePropertyChanged(PropertyNames.Section);
                RequestRecalc();
            }
        }

        public string Section
        {
            // Both sides use one decimal place and the invariant culture: PileA 1 and PileB 0.4
            // give "1.0 x 0.4" whatever the user's decimal separator is.
            get { return String.Format("{0} x {1}", PileA.ToString("0.0", CultureInfo.InvariantCulture), PileB.ToString("0.0", CultureInfo.InvariantCulture)); }
        }

        public double? ProjectedMark
        {
            get { return DataObject.ProjectedMark; }
            set
            {
                if (MathUtils.Equals(DataObject.ProjectedMark, value))
                    return;
                DataObject.ProjectedMark = value;
                // Unlike the other setters, this one passes Modify only the property name, without
                // the old and new values.
                Modify(PropertyNames.ProjectedMark);
                RequestRecalc();
            }
        }

        public string DataString
        {
            get { return DataObject.DataString; }
            set
            {
                // There is no equality check here: every assignment is recorded, and
                // RaisePropertiesChanged treats every parameter as possibly changed.
                var oldValue = DataObject.DataString;
                DataObject.DataString = value;
                Modify(() => DataString, oldValue, DataObject.DataString);
                RaisePropertiesChanged();
            }
        }

        /// <summary>
        /// Announces every parameter and Section again after DataString has replaced the variant's
        /// data, then marks results stale.
        /// </summary>
        private void RaisePropertiesChanged()
        {
            RaisePropertyChanged(PropertyNames.PileA);
            RaisePropertyChanged(PropertyNames.PileB);
            RaisePropertyChanged(PropertyNames.PileLenght);
            RaisePropertyChanged(PropertyNames.ProjectedMark);
            RaisePropertyChanged(PropertyNames.Section);
            RequestRecalc();
        }

        /// <summary>
        /// Both flags start true, so the first reads of Results and Statistics build them.
        /// RequestRecalc sets the flags and the getters clear them.
        /// </summary>
        private bool _needRebuildResults = true;
        private bool _needRecalcNorms = true;

        public void RequestRecalc()
        {
            // While the variant fails validation, nothing is marked stale and the cached rows and
            // norms stay as they are. A later call made while the variant is valid triggers the
            // rebuild.
            if(!IsValid)
                return;
            _needRebuildResults = true;
            _needRecalcNorms = true;
            // The data object is told first. The lazy properties are then announced again, so
            // bindings read them and the getters rebuild.
            DataObject.RequestRecalc();
            RaisePropertyChanged(() => Results);
            RaisePropertyChanged(() => Statistics);
            RaisePropertyChanged(() => Sum);
            RaisePropertyChanged(() => SumWet);
        }

        private readonly CarryingCapacityStatisticsVM _statistics;
        public CarryingCapacityStatisticsVM Statistics
        {
            get
            {
                // The flag is cleared before Recalc, so a read of Statistics during Recalc returns
                // the instance without starting another pass. Recalc receives Results, which
                // rebuilds the rows first if they are stale.
                if (_needRecalcNorms)
                {
                    _needRecalcNorms = false;
                    _statistics.Recalc(Results);
                }
                return _statistics;
            }
        }

        public double? Sum
        {
            // Reads the mean of the Sum entry straight from the norms without triggering the lazy
            // Statistics recalculation, so it shows whatever the last Recalc stored there.
            get { return DataObject.Norms[CarryingCapacityValues.Sum].Mean; }
        }

        public double? SumWet
        {
            get { return DataObject.Norms[CarryingCapacityValues.SumWet].Mean; }
        }

        /// <summary>
        /// Starts as an empty array rather than null, so RequestNormRecalc can pass it even before
        /// Results has been read.
        /// </summary>
        private CarryingCapacityResultVM[] _results = Enumerable.Empty<CarryingCapacityResultVM>().ToArray();
        public IEnumerable<CarryingCapacityResultVM> Results
        {
            get
            {
                if (_needRebuildResults)
                {
                    _needRebuildResults = false;
                    // Each rebuild creates new row view models from the data object's results and
                    // sorts them by point name; earlier row instances are dropped.
                    _results = DataObject.Results.Select(r => new CarryingCapacityResultVM(r, this)).OrderBy(r => r.StatZndPoint.Name).ToArray();
                }
                return _results;
            }
        }

        /// <summary>
        /// Lets a result row report an exclusion it made itself: the row passes the DataString it
        /// saw before its change, and the current text is recorded as the new value.
        /// </summary>
        public void Result_OnExcluded(string oldResults)
        {
            Modify(() => DataString, oldResults, DataString);
        }

        public RelayCommand<object> ShowErrorsCmd { get; private set; }

        protected override string GetObjectDescription()
        {
            // Unlike Section, these numbers use the current culture. For example, PileA 0.3, PileB
            // 0.3 and length 12 give "TypeName: 0.3x0.3, 12 м" with the local decimal separator,
            // and a projected mark adds its own suffix.
            var name = String.Format("{0}: {1}x{2}, {3} м", DataObject.TypeName, PileA, PileB, PileLenght);
            if (ProjectedMark.HasValue)
                name += String.Format(", отм. - {0} м", ProjectedMark.Value);
            return name;
        }

        protected override string NameFieldTitle
        {
            get { return "Номер варианта"; }
        }

        protected override List<BaseRule> CreateRules()
        {
            var rules = base.CreateRules();
            // A length of 0 or less breaks this rule, and the warning is reported on PileLenght.
            rules.Add(
                new DelegateRule(PropertyNames.PileLenght, Properties.Resources.CarryingCapacityPileLengthGreaterZero_Warning, () => PileLenght > 0));
            return rules;
        }

        protected override void OnDataObjectChanged()
        {
            // Replacing the data object invalidates rows and norms, subject to the same validity
            // check as any edit.
            RequestRecalc();
        }

        public void RequestNormRecalc()
        {
            // This goes through the Statistics getter, so norms that are already stale are
            // computed once there and again here. The cached row array is used as is, not rebuilt
            // from the data object. Sum and SumWet are announced again because they read the same
            // norms.
            Statistics.Recalc(_results);
            RaisePropertyChanged(() => Sum);
            RaisePropertyChanged(() => SumWet);
        }
    }

    /// <summary>
    /// One row of the statistics table. Each column reads one value for the row's NormParam from
    /// the model and formats it with 2 passed as the precision.
    /// </summary>
    public sealed class CarryingCapacityStatisticsRowVM : StatisticsRowBaseVM<CarryingCapacityStatistics>
    {
        /// <summary>
        /// The attribute marks this constructor as called by an activator rather than directly, so
        /// its (model, param) parameter list should be kept.
        /// </summary>
        [UsedByActivator]
        public CarryingCapacityStatisticsRowVM(CarryingCapacityStatistics model, NormParam param)
            : base(model, param)
        { }

        public string Q
        {
            get { return GetValueFormatted(Model[CarryingCapacityValues.AverageResistance].GetValue(Param), 2); }
        }

        public string F
        {
            get { return GetValueFormatted(Model[CarryingCapacityValues.SideResistance].GetValue(Param), 2); }
        }

        public string Fw
        {
            get { return GetValueFormatted(Model[CarryingCapacityValues.SideResistanceWater].GetValue(Param), 2); }
        }

        public string Sum
        {
            get { return GetValueFormatted(Model[CarryingCapacityValues.Sum].GetValue(Param), 2); }
        }

        public string SumW
        {
            get { return GetValueFormatted(Model[CarryingCapacityValues.SumWet].GetValue(Param), 2); }
        }
    }

    public sealed class CarryingCapacityStatisticsVM :
        StatisticsBaseVM<CarryingCapacityStatisticsRowVM, CarryingCapacityStatistics>
    {
        private readonly CarryingCapacityCalcVariantVM _parentCalcVariant;
        public CarryingCapacityStatisticsVM(CarryingCapacityStatistics model, CarryingCapacityCalcVariantVM vm)
            : base(model)
        {
            _parentCalcVariant = vm;
        }

        /// <summary>
        /// Computes norms into the variant's own Norms object from the models behind the given
        /// rows, with the variant passed to CalcNorms, then assigns that object as Model.
        /// </summary>
        public void Recalc(IEnumerable<CarryingCapacityResultVM> results)
        {
            var stats = _parentCalcVariant.DataObject.Norms;
            stats.CalcNorms(results.Select(r => r.Model).ToArray(), _parentCalcVariant.DataObject);
            Model = stats;
        }
    }

    /// <summary>
    /// Конвертер для получения данных по исключенным результатам для ячейки
    /// результата по несущей способнисти сваи, зависящий от ее параметра.
    /// Если значение параметра для этой ячейки было исключено, то значение конвертера
    /// равно true, иначе - false.
    /// 
    /// В конвертере адаптер выступает входным значением, а параметр CarryingCapacityValues указывается
    /// в конвертере внутри биндинга
    /// </summary>
    public sealed class ExcludedCarryingCapacityInfoExtractor : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// One shared, stateless instance, exposed through Instance for use from bindings.
        /// </summary>
        private static readonly ExcludedCarryingCapacityInfoExtractor InstanceInternal = new ExcludedCarryingCapacityInfoExtractor();

        public static ExcludedCarryingCapacityInfoExtractor Instance
        {
            get
            {
                return InstanceInternal;
            }
        }

        /// <summary>
        /// Принимает адаптер исключенных величин результата по несущей способности
        /// и CarryingCapacityValues из Параметра конвертера и возвращает bool, указывающий на то,
        /// была ли исключена данная величина для данного ресузльтата или нет.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not the adapter, null included, and any parameter that is not a
            // CarryingCapacityValues ends in TypeMismatchException instead of a fallback result.
            var adapter = value as ExcludedCarryingCapacityUIAdapter;
            if (!(value is ExcludedCarryingCapacityUIAdapter))
                throw new TypeMismatchException("Переданное значение не является экземпляром адаптера получения инфы о исключении результатов по несущей способности свай.");
            if (!(parameter is CarryingCapacityValues))
                throw new TypeMismatchException("Переданное значение не является экземпляром свойства результата по несущей способности стат. зондирования.");
            var val = (CarryingCapacityValues)parameter;
            return adapter.IsValueExcluded(val);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings are supported; converting back always throws.
            throw new OneWayValueConverterException();
        }
    }

    /// <summary>
    /// Wraps a result row so that a cell binding can pass one object to the converter and ask about
    /// any of its values.
    /// </summary>
    public sealed class ExcludedCarryingCapacityUIAdapter : GalaSoft.MvvmLight.ObservableObject
    {
        private readonly CarryingCapacityResultVM _resultVM;

        public ExcludedCarryingCapacityUIAdapter(CarryingCapacityResultVM resultVM)
        {
            _resultVM = resultVM;
        }

        public bool IsValueExcluded(CarryingCapacityValues value)
        {
            return _resultVM.IsValueExcluded(value);
        }
    }
}
