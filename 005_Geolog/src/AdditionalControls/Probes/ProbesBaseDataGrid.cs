/*
 * Provides the shared base for probe data grid user controls. A non-generic layer holds the
 * chemistry unit, the delete and exclusion commands, and one-shot load and clean-up hooks. A
 * generic layer, keyed by a parameter enum, tags each column with an attached id and builds its
 * cell style. Derived grids call CheckAndInitColumns to check ids and apply display info, colour
 * and number format, then ApplyExcludingStyle to add data triggers that recolour excluded values.
 * Cell styles are rebuilt as new Style objects based on the previous or default style, so triggers
 * stack, and the default cell style and excluded-value brush are static caches shared by all
 * instances.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Common.Extensions;
using Geolog.Helpers;
using Geolog.Helpers.ValueConverters;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.Probes;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Sybedor.Experiments.Chemistry;

namespace Geolog.AdditionalControls.Probes
{
    /// <summary>
    /// The exclusion commands are created in the constructor, but their execute and can-execute
    /// handlers throw GeologException unless a derived class overrides them.
    /// </summary>
    internal class ProbesBaseDataGrid : UserControl, ISupportCleanUp
    {
        /// <summary>
        /// Starts as true, so a ChangeChemParamsWriteMode call with canModify true before any false
        /// call changes nothing and the columns keep their own IsReadOnly.
        /// </summary>
        private bool _canModifyChemicalParams = true;

        #region Fields
        /// <summary>
        /// Filled by the first instance that resolves it in GetDefaultCellStyle, then reused by
        /// every grid.
        /// </summary>
        private static Style _defaultCellStyle;
        private static SolidColorBrush _excludedValueColorBackField;
        #endregion Fields

        #region Protected methods
        /// <summary>
        /// FindResource keyed by the DataGridCell type finds the implicit cell style and throws if
        /// none exists; the cache is set only after a successful lookup.
        /// </summary>
        protected Style GetDefaultCellStyle() => _defaultCellStyle ?? (_defaultCellStyle = (Style) FindResource(typeof(DataGridCell)));
        #endregion Protected methods

        #region Protected properties
        protected static SolidColorBrush ExcludedValueColor
        {
            get
            {
                // Resolved lazily from the application resources and cached for all instances. Any
                // lookup or cast failure, such as a missing key or a value that is not a Color,
                // becomes a GeologException. If the lookup yields null, the field stays null, the
                // getter returns null, and the next access looks it up again.
                if (_excludedValueColorBackField == null)
                {
                    try
                    {
                        var colObject = Application.Current.FindResource("ExcludedValueColor");
                        if (colObject != null)
                            _excludedValueColorBackField = new SolidColorBrush((Color)colObject);
                    }
                    catch (Exception)
                    {
                        throw new GeologException("Ресурс не найден");
                    }
                }
                return _excludedValueColorBackField;
            }
        }
        #endregion Protected properties

        #region Dependency properties
        /// <summary>
        /// Defaults to MgOn100Gram, and each change is forwarded to the instance's
        /// OnCurrentChemUnitChanged hook.
        /// </summary>
        public static readonly DependencyProperty CurrentChemUnitProperty = DependencyProperty.Register("CurrentChemUnit",
            typeof(ChemistryResult.Units), typeof(ProbesBaseDataGrid),
            new FrameworkPropertyMetadata(ChemistryResult.Units.MgOn100Gram, CurrentChemUnit_OnChanged));
        public ChemistryResult.Units CurrentChemUnit
        {
            set { SetValue(CurrentChemUnitProperty, value); }
        }

        public static readonly DependencyProperty DeleteCommandProperty =
            DependencyProperty.Register("DeleteCommand", typeof(RelayCommand), typeof(ProbesBaseDataGrid));
        public RelayCommand DeleteCommand
        {
            get { return (RelayCommand)GetValue(DeleteCommandProperty); }
            set { SetValue(DeleteCommandProperty, value); }
        }
        #endregion Dependency properties

        #region Dependency property callbacs
        private static void CurrentChemUnit_OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The 'as' cast combined with ?. silently ignores any object that is not a
            // ProbesBaseDataGrid.
            var instance = d as ProbesBaseDataGrid;
            instance?.OnCurrentChemUnitChanged();
        }
        #endregion Dependency property callbacs

        #region Protected virtual methods
        protected virtual void OnCurrentChemUnitChanged()
        {
        }

        #endregion Protected virtual methods

        #region Protected methods
        /// <summary>
        /// Sets IsReadOnly only on columns matching isColChemCompositeFunc. Calls with the current
        /// flag return early, so columns added after a change are not updated until the flag flips
        /// again.
        /// </summary>
        protected void ChangeChemParamsWriteMode(System.Collections.Generic.IEnumerable<DataGridColumn> cols,
            Func<DataGridColumn, bool> isColChemCompositeFunc, bool canModify)
        {
            if (_canModifyChemicalParams == canModify)
                return;
            _canModifyChemicalParams = canModify;
            foreach (var col in cols.Where(isColChemCompositeFunc))
                col.IsReadOnly = !canModify;
        }
        #endregion Protected methods
        #region Constructor
        /// <summary>
        /// Subscribes the one-shot Loaded handler and builds both commands. In a subclass that does
        /// not override the handlers, binding either command raises GeologException when it is
        /// queried or executed.
        /// </summary>
        protected ProbesBaseDataGrid()
        {
            Loaded += OnLoaded;
            ExcludeProbeCmd = new RelayCommand(ExcludeCurrentProbe, CanExcludeProbe);
            ExcludeValueCmd = new RelayCommand(ExcludeCurrentValue, CanExcludeValue);
        }
        #endregion Constructor

        #region Command properties
        public RelayCommand ExcludeValueCmd { get; private set; }
        protected virtual bool CanExcludeValue()
        {
            throw new GeologException("Метод может использоваться только в производных классах.");
        }
        protected virtual void ExcludeCurrentValue()
        {
            throw new GeologException("Метод может использоваться только в производных классах.");
        }
        public RelayCommand ExcludeProbeCmd { get; private set; }
        protected virtual bool CanExcludeProbe()
        {
            throw new GeologException("Метод может использоваться только в производных классах.");
        }
        protected virtual void ExcludeCurrentProbe()
        {
            throw new GeologException("Метод может использоваться только в производных классах.");
        }
        #endregion Command properties

        #region Event handlers
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribes before calling the hook, so OnFirstTimeLoaded runs only for the first
            // Loaded event, although WPF raises Loaded again whenever the control re-enters the
            // visual tree.
            Loaded -= OnLoaded;
            OnFirstTimeLoaded();
        }
        #endregion Event handlers

        #region Protected virtual methods
        protected virtual void OnFirstTimeLoaded()
        {
        }
        #endregion Protected virtual methods
        #region ISupportCleanUp
        public virtual void CleanUp()
        {
            // Removes every Messenger.Default registration made for this control; overrides should
            // call base to keep this step.
            Messenger.Default.Unregister(this);
        }
        #endregion ISupportCleanUp
    }

    /// <summary>
    /// TParamsEnum identifies columns and is stored as a nullable value in an attached property;
    /// TProbeVM is the row view-model type.
    /// </summary>
    internal abstract class ProbesBaseDataGrid<TParamsEnum, TProbeVM> : ProbesBaseDataGrid
        where TParamsEnum : struct
        where TProbeVM : IBaseProbeVM
    {
        /// <summary>
        /// ProbeUIVM objects.
        /// </summary>
        public static readonly DependencyProperty ProbesSourceProperty = DependencyProperty.Register("ProbesSource",
            typeof(System.Collections.Generic.IEnumerable<TProbeVM>), typeof(ProbesBaseDataGrid<TParamsEnum, TProbeVM>));
        /// <summary>
        /// Object of LithologyParameter type.
        /// </summary>
        public static readonly DependencyProperty ColumnIdProperty = DependencyProperty.RegisterAttached("ColumnId",
            typeof(TParamsEnum?), typeof(ProbesBaseDataGrid<TParamsEnum, TProbeVM>),
            new FrameworkPropertyMetadata((PropertyChangedCallback)null));

        private string _settingsKey;
        private bool _enableExcluding;

        #region Public properties
        public System.Collections.Generic.IEnumerable<TProbeVM> ProbesSource
        {
            get => (System.Collections.Generic.IEnumerable<TProbeVM>) GetValue(ProbesSourceProperty);
            set => SetValue(ProbesSourceProperty, value);
        }
        #endregion Public properties

        #region Attached dependency properties
        /// <summary>
        /// Tags a column from XAML or code. CheckAndInitColumns and ApplyExcludingStyle read ids
        /// through the getColIdFunc supplied by the derived class.
        /// </summary>
        public static void SetColumnId(DataGridColumn column, TParamsEnum? value) => column.SetValue(ColumnIdProperty, value);
        public static TParamsEnum? GetColumnId(DataGridColumn column) => (TParamsEnum?)column.GetValue(ColumnIdProperty);
        #endregion Attached dependency properties
        /// <summary>
        /// Turns a missing tag into a GeologException, for callers that require every column to
        /// carry an id.
        /// </summary>
        protected static TParamsEnum GetColumnIdNotNullable(DataGridColumn column)
        {
            var id = GetColumnId(column);
            if (id == null) throw new GeologException("Идентификатор колонки не задан");
            return id.Value;
        }
        #region Public properties
        public string SettingsKey
        {
            protected get { return _settingsKey; }
            set
            {
                // A second assignment throws PropertyReAssignmentException, except in the
                // designer. A null first assignment leaves the key unset, so a later assignment is
                // still accepted. OnSettingsKeyApplied runs after each accepted assignment.
                if (_settingsKey != null && !CommonHelpers.IsInDesignMode)
                    throw new PropertyReAssignmentException("Ключ настроек может быть задан только один раз.");
                _settingsKey = value; OnSettingsKeyApplied();
            }
        }
        /// <summary>
        /// Возможность исключения при необходимости из проекта образца, изхолированного пласта или конкретного опыта.
        /// </summary>
        public bool EnableExcluding
        {
            protected get { return _enableExcluding; }
            set
            {
                // ApplyExcludingStyle runs before the field is updated, so an override that reads
                // EnableExcluding sees the previous value.
                ApplyExcludingStyle();
                _enableExcluding = value;
            }
        }
        #endregion Public properties

        #region Protected virtual methods
        protected virtual void OnSettingsKeyApplied()
        {
        }
        #endregion Protected virtual methods

        #region Protected methods
        protected abstract void ApplyExcludingStyle();
        /// <summary>
        /// Throws on duplicate ids before touching any column. For each column whose id is in
        /// paramsDictionary, it applies the ParamInfo UI settings and wraps the cell style; when
        /// getColOptFunc is given, it also adds colour and number format. Columns whose ids are
        /// absent from the dictionary are left unchanged.
        /// </summary>
        protected void CheckAndInitColumns(System.Collections.ObjectModel.ObservableCollection<DataGridColumn> columns,
            System.Collections.Generic.IReadOnlyDictionary<TParamsEnum, Options.UI.ParamsInfo.ParamInfo> paramsDictionary,
            Func<DataGridColumn, TParamsEnum> getColIdFunc, Func<TParamsEnum, Options.UI.ParamDisplayOpt.IColumnUIOption> getColOptFunc)
        {
            var duplIds = columns.Select(getColIdFunc).Duplicates().ToArray();
            if (duplIds.Length > 0)
            {
                // Example: duplicate ids A and B produce "A, B, ", ending with a trailing
                // separator.
                var strErrIds = duplIds.Aggregate(string.Empty, (current, value) => current + value + ", ");
                throw new DuplicateKeyException("В коллекцию колонок датагрида добавлены колонки с одинаковыми Id:"
                                                + Environment.NewLine + strErrIds);
            }

            foreach (var col in columns)
            {
                var id = getColIdFunc(col);
                if (paramsDictionary.TryGetValue(id, out var paramInfo))
                {
                    GridUIWorkHelper.SetColumnUIParams(paramInfo, col);
                    // A style already in use is sealed and its triggers cannot change, so a new
                    // Style is created. Basing it on the previous style keeps earlier setters and
                    // triggers.
                    col.CellStyle = col.CellStyle == null ? new Style(typeof(DataGridCell), GetDefaultCellStyle()) : new Style(typeof(DataGridCell), col.CellStyle);
                    if (getColOptFunc != null)
                        SetColumnBackGroundAndBindingStringFormat(col, id, getColOptFunc);
                }
            }
        }
        /// <summary>
        /// Always adds a trigger that switches the foreground to ExcludedValueColor when the row's
        /// whole-probe-excluded property is true, plus a transparent background setter. A second
        /// trigger, driven by the excluded-params property converted with the column id as
        /// parameter, is added only when isIdExpResFunc returns true for that id.
        /// </summary>
        private void SetExcludableBinding(DataGridColumn col, TParamsEnum id,Func<TParamsEnum, bool> isIdExpResFunc)
        {
            var excludeBinding = new Binding(GetIsWholeProbeExcludedPropName()) { Mode = BindingMode.OneWay };
            var fieldValueExclSetter = new Setter(ForegroundProperty, ExcludedValueColor);
            var wholeProbeCondition = new DataTrigger { Binding = excludeBinding, Value = true };
            wholeProbeCondition.Setters.Add(fieldValueExclSetter);
            col.CellStyle.Triggers.Add(wholeProbeCondition);
            fieldValueExclSetter = new Setter(BackgroundProperty, new SolidColorBrush(Colors.Transparent));
            col.CellStyle.Setters.Add(fieldValueExclSetter);
            // A null isIdExpResFunc means no column gets the per-value exclusion trigger.
            if (isIdExpResFunc == null || !isIdExpResFunc(id))
                return;
            var fieldExcludeBinding = new Binding(GetExcludedParamsInfoPropName())
            {
                Mode = BindingMode.OneWay,
                Converter = GetExcludeStateExtractor(),
                ConverterParameter = id
            };
            fieldValueExclSetter = new Setter(ForegroundProperty, ExcludedValueColor);
            var fieldRecoverCondition = new DataTrigger { Binding = fieldExcludeBinding, Value = true };
            fieldRecoverCondition.Setters.Add(fieldValueExclSetter);
            col.CellStyle.Triggers.Add(fieldRecoverCondition);
        }
        /// <summary>
        /// Uses the same id filtering and style wrapping as CheckAndInitColumns, but without the
        /// duplicate check, and uses paramInfo only as a presence test. The derived class must
        /// override the three getters used by SetExcludableBinding, which otherwise throw
        /// InvalidOperationException.
        /// </summary>
        protected void ApplyExcludingStyle(System.Collections.Generic.IEnumerable<DataGridColumn> columns,
            System.Collections.Generic.IReadOnlyDictionary<TParamsEnum, Options.UI.ParamsInfo.ParamInfo> paramsDictionary,
            Func<DataGridColumn, TParamsEnum> getColIdFunc, Func<TParamsEnum, bool> isIdExpResFunc)
        {
            foreach (var col in columns)
            {
                var id = getColIdFunc(col);

                if (paramsDictionary.TryGetValue(id, out var paramInfo))
                {
                    col.CellStyle = col.CellStyle == null ? new Style(typeof(DataGridCell), GetDefaultCellStyle()) : new Style(typeof(DataGridCell), col.CellStyle);
                    SetExcludableBinding(col, id, isIdExpResFunc);
                }
            }
        }
        /// <summary>
        /// Fixes each visible column with a non-pixel width at its current ActualWidth in pixels
        /// and resets MinWidth to the property default. Example: a star column rendered at 120
        /// becomes a fixed 120-pixel column. Columns not yet laid out have an ActualWidth of 0, so
        /// this should run after layout.
        /// </summary>
        protected static void ConvertColumnsWidths(System.Collections.Generic.IEnumerable<DataGridColumn> columns)
        {
            foreach (var col in columns.Where(col => col.Visibility == Visibility.Visible
                                                     && col.Width.UnitType != DataGridLengthUnitType.Pixel))
            {
                col.SetValue(DataGridColumn.WidthProperty, new DataGridLength(col.ActualWidth, DataGridLengthUnitType.Pixel));
                col.MinWidth = (double)DataGridColumn.MinWidthProperty.DefaultMetadata.DefaultValue;
            }
        }
        #endregion Protected methods


        #region Protected virtual methods
        /// <summary>
        /// These hooks supply the binding paths and converter used by SetExcludableBinding; the
        /// base versions throw.
        /// </summary>
        protected virtual string GetIsWholeProbeExcludedPropName()
        {
            throw new InvalidOperationException();
        }
        protected virtual string GetExcludedParamsInfoPropName()
        {
            throw new InvalidOperationException();
        }
        protected virtual IValueConverter GetExcludeStateExtractor()
        {
            throw new InvalidOperationException();
        }
        #endregion Protected virtual methods
        /// <summary>
        /// Binds the cell background and border to the option's Color only while the cell is not
        /// selected, so the selection highlight still shows. It also sets the bound column's number
        /// format from opt.Precision. A null option leaves the column unchanged.
        /// </summary>
        private static void SetColumnBackGroundAndBindingStringFormat(DataGridColumn col, TParamsEnum id,
            Func<TParamsEnum, Options.UI.ParamDisplayOpt.IColumnUIOption> getColOptFunc)
        {
            var opt = getColOptFunc(id);
            if (opt == null)
                return;

            // The source is the option object rather than the row, so every cell in the column
            // shares the same colour.
            var colorBinding = new Binding(CommonHelpers.GetInstancePropertyName(() => opt.Color)) { Source = opt, Converter = new ColorToSolidColorBrushConverter() };

            var trigger = new Trigger { Property = DataGridCell.IsSelectedProperty, Value = false };
            trigger.Setters.Add(new Setter(BackgroundProperty, colorBinding));
            trigger.Setters.Add(new Setter(BorderBrushProperty, colorBinding));
            col.CellStyle.Triggers.Add(trigger);

            if (col is DataGridBoundColumn bCol && bCol.Binding != null)
            {
                // Binding.StringFormat can only be changed before the binding is in use, so this
                // must run during column setup.
                var precStrFormat = DoubleHelper.GetStringFormat(opt.Precision, '0');
                bCol.Binding.StringFormat = precStrFormat;

            }

            if (col is AdditionalControls.DataGridColumns.DoubleColumn doubleColumn)
            {
                doubleColumn.InputTrimPrecision = -1;
            }
        }
        #region Protected constructor
        protected ProbesBaseDataGrid() { }
        #endregion Protected constructor
    }
}
