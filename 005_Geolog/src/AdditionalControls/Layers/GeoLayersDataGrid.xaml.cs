/*
 * Code-behind for a WPF grid of geological layers that passes editing actions to a
 * GeoLayerCollectionVM set through the GeoLayers dependency property. The relay commands are built
 * in the constructor and call the view model. The add-before and add-after commands read the
 * selected layer's index before the view model inserts, then queue a dispatcher job that focuses a
 * cell of the target row and starts editing it. ConnectedHole reaches GeoLayers.Hole from both
 * property-changed callbacks, so the two properties can be set in either order. A series of
 * visibility dependency properties each copy their value onto one named column. Keyboard and edit
 * handlers start editing when the user types into template columns, block editing of the first
 * cell of the first row, and keep column 5 in edit mode while Up or Down is held.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.Helpers;
using Geolog.ViewModels.Holes.Layers;
using ContextMenu = System.Windows.Controls.ContextMenu;
using DataGrid = System.Windows.Controls.DataGrid;
using DataGridRow = System.Windows.Controls.DataGridRow;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using TextBox = System.Windows.Controls.TextBox;

namespace Geolog.AdditionalControls.Layers

{
  /// <summary>
  /// Interaction logic for GeoLayersDataGrid.xaml
  /// </summary>
  internal sealed partial class GeoLayersDataGrid : BaseLayersGrid
  {
    public GeoLayersDataGrid()
    {
      // The commands are created before InitializeComponent, so they already exist when the XAML
      // is loaded and its bindings first read them.
      AddLayerBeforeCurrentCmd = new RelayCommand(AddLayerBeforeCurrent);
      AddLayerAfterCurrentCmd = new RelayCommand(AddLayerAfterCurrent);
      CopyIgeDescToLayerCmd = new RelayCommand(CopyIgeDescToLayer);
      AddNewLayerRowCmd = new RelayCommand<InitializingNewItemEventArgs>(AddNewLayerRow);
      
      InitializeComponent();
      // This must come after InitializeComponent, because the MainDataGrid field is only assigned
      // while the XAML loads; it hands the grid to the MainGrid member that BaseLayersGrid uses.
      MainGrid = MainDataGrid;
    }


    /// <summary>
    /// The index is the selected layer's position from before the insert. Invoke queues the lambda
    /// at Background priority and waits for it; that priority is below layout and rendering, so the
    /// grid has a chance to generate the container for the new row before the lambda looks for it.
    /// </summary>
    private void FocusAndEditAfterAdd(int index, bool after)
    {
      this.Dispatcher.Invoke(() =>
      {
        // Worked example: with the selected layer at index 3, adding before targets row 3 and
        // adding after targets row 4.
        index = after ? index + 1 : index;
        // ContainerFromIndex returns null for a row that has no generated container, and the
        // method then stops without focusing anything.
        if (!(MainDataGrid.ItemContainerGenerator.ContainerFromIndex(index) is DataGridRow row))
          return;
        var cellsPresenter = WpfTreeHelpers.FindVisualUiChild<DataGridCellsPresenter>(row);
        if (cellsPresenter == null)
          return;
        // Cell containers are picked by position: the second cell (index 1) when adding after, the
        // first (index 0) when adding before.
        if (!(cellsPresenter.ItemContainerGenerator.ContainerFromIndex(after? 1 : 0) is DataGridCell cell))
          return;
        cell.Focus();
        // BeginEdit works on the grid's current cell, so the focus call has to come first to make
        // this cell the one that opens.
        MainDataGrid.BeginEdit();
      }, DispatcherPriority.Background);
    }

    /// <summary>
    /// Nothing happens unless exactly one layer is selected; no selection or a multiple selection
    /// skips both the insert and the focus step.
    /// </summary>
    private void AddLayerBeforeCurrent()
    {
      if (GeoLayers == null)
        return;
      if (GeoLayers.SelectionData.HasSingleSelection)
      {
        // The index is read before OnAddBeforeCommand runs, so it is the selected layer's position
        // before the collection changes.
        var index = GeoLayers.LayersCollection.IndexOf(GeoLayers.SelectionData.SingleSelected);
        GeoLayers.OnAddBeforeCommand();
        FocusAndEditAfterAdd(index, false);
      }
    }
    private void AddLayerAfterCurrent()
    {
      if (GeoLayers == null)
        return;

      if (GeoLayers.SelectionData.HasSingleSelection)
      {
        // As in AddLayerBeforeCurrent, the index is taken before the insert; FocusAndEditAfterAdd
        // then adds one to reach the row after it.
        var index = GeoLayers.LayersCollection.IndexOf(GeoLayers.SelectionData.SingleSelected);
        GeoLayers.OnAddAfterCommand();
        FocusAndEditAfterAdd(index, true);
      }
    }

    /// <summary>
    /// This only guards against a missing view model; the copy itself is done by
    /// GeoLayerCollectionVM.
    /// </summary>
    private void CopyIgeDescToLayer()
    {
      if (GeoLayers == null)
        return;
      GeoLayers.OnCopyIgeDescription();
    }

    /// <summary>
    /// The grid's InitializingNewItem event goes through AddNewLayerRowCmd, so the view model gets
    /// the event args, including NewItem, and can fill in the row the grid has just created.
    /// </summary>
    private void MainDataGrid_OnInitializingNewItem(object sender, InitializingNewItemEventArgs e)
    {
      AddNewLayerRowCmd.Execute(e);
    }

    private void AddNewLayerRow(InitializingNewItemEventArgs obj)
    {
      // When no view model is bound, the new item is left as the grid created it.
      if (GeoLayers == null)
        return;
      GeoLayers.OnAddNewLayerRow(obj);
    }


    #region prperties
    #region GeoLayersProperty

    /// <summary>
    /// The default value is null, so the callback runs only once a collection is actually assigned.
    /// </summary>
    private static readonly FrameworkPropertyMetadata GeoLayersPropertyMetadata =
      new FrameworkPropertyMetadata(null, GeoLayersChangedCallback);

    /// <summary>
    /// The hole is pushed into the collection whenever GeoLayers is set to a value, including when
    /// one non-null collection replaces another. A hole that arrives later is still passed on by
    /// ConnectedHoleChangedCallback.
    /// </summary>
    private static void GeoLayersChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
      var control = sender as GeoLayersDataGrid;
      if (control == null)
        return;
  
      // A cleared collection has nothing to receive the hole.
      if (control.GeoLayers == null)
        return;
      // A null ConnectedHole is never pushed from here, so a replacement collection keeps whatever
      // Hole it already had until a hole is set.
      if (control.ConnectedHole != null)
        control.GeoLayers.Hole = control.ConnectedHole;
    }

    public static readonly DependencyProperty GeoLayersProperty =
      DependencyProperty.Register("GeoLayers", typeof(GeoLayerCollectionVM), typeof(GeoLayersDataGrid), GeoLayersPropertyMetadata);

    public GeoLayerCollectionVM GeoLayers
    {
      get { return (GeoLayerCollectionVM)GetValue(GeoLayersProperty); }
      set { SetValue(GeoLayersProperty, value); }
    }
    #endregion

    #region ConnectedHoleProperty

    private static readonly FrameworkPropertyMetadata ConnectedHoleMetadata =
      new FrameworkPropertyMetadata(null, ConnectedHoleChangedCallback);

    private static void ConnectedHoleChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
      var control = sender as GeoLayersDataGrid;
      if (control == null || control.GeoLayers == null)
        return;
      // Unlike GeoLayersChangedCallback, this passes the new value even when it is null, so
      // clearing ConnectedHole also clears GeoLayers.Hole.
      control.GeoLayers.Hole = args.NewValue as Geolog.ViewModels.Holes.HoleVM;
    }

    public static readonly DependencyProperty ConnectedHoleProperty =
      DependencyProperty.Register("ConnectedHole", typeof(Geolog.ViewModels.Holes.HoleVM), typeof(GeoLayersDataGrid), ConnectedHoleMetadata);

    /// <summary>
    /// The wrapper has only a private getter; the value can be set only through
    /// ConnectedHoleProperty, for example by a binding or SetValue.
    /// </summary>
    private Geolog.ViewModels.Holes.HoleVM ConnectedHole
    {
      get { return (Geolog.ViewModels.Holes.HoleVM)GetValue(ConnectedHoleProperty); }
    }
    #endregion

    #region ThicknessVisibility

    /// <summary>
    /// Every column-visibility property below follows this pattern: the default is Visible, and the
    /// callback copies each new value onto one column. The callback runs only when the value
    /// changes, so setting Visible while the property is still at its default never touches the
    /// column, and the column keeps whatever visibility the XAML gave it.
    /// </summary>
    private static readonly FrameworkPropertyMetadata ThicknessVisibilityPropertyMetadata =
     new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, ThicknessVisibilityChangedCallback);

    private static void ThicknessVisibilityChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // The cast can only fail for an object of another type, because the property is registered
      // on GeoLayersDataGrid; the null check just guards that case.
      if (control != null)
        control.ThicknessColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty ThicknessColumnVisibilityProperty =
      DependencyProperty.Register("ThicknessColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), ThicknessVisibilityPropertyMetadata);

    public Visibility ThicknessColumnVisibility
    {
      get { return (Visibility)GetValue(ThicknessColumnVisibilityProperty); }
      set { SetValue(ThicknessColumnVisibilityProperty, value); }
    }
    #endregion

    #region IgeVisibility

    private static readonly FrameworkPropertyMetadata IgeVisibilityPropertyMetadata =
     new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, IgeVisibilityChangedCallback);

    private static void IgeVisibilityChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // Same pattern as ThicknessColumnVisibility, applied to IgeColumn.
      if (control != null)
        control.IgeColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty IgeColumnVisibilityProperty =
      DependencyProperty.Register("IgeColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), IgeVisibilityPropertyMetadata);

    public Visibility IgeColumnVisibility
    {
      get { return (Visibility)GetValue(IgeColumnVisibilityProperty); }
      set { SetValue(IgeColumnVisibilityProperty, value); }
    }
    #endregion    

    #region ClassificationVisibility

    private static readonly FrameworkPropertyMetadata ClassificationVisibilityPropertyMetadata = new FrameworkPropertyMetadata(
      Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, ClassificationVisibilityChangedCallback);

    private static void ClassificationVisibilityChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // Same pattern, applied to ClassificationColumn.
      if (control != null)
        control.ClassificationColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty ClassificationColumnVisibilityProperty =
      DependencyProperty.Register("ClassificationColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), ClassificationVisibilityPropertyMetadata);

    public Visibility ClassificationColumnVisibility
    {
      get { return (Visibility)GetValue(ClassificationColumnVisibilityProperty); }
      set { SetValue(ClassificationColumnVisibilityProperty, value); }
    }
    #endregion


    #region DescriptionVisibility

    private static readonly FrameworkPropertyMetadata DescriptionVisibilityPropertyMetadata =
      new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, DescriptionVisibilityChangedCallback);

    private static void DescriptionVisibilityChangedCallback(DependencyObject d,
      DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // Same pattern, applied to DescriptionColumn.
      if (control != null)
        control.DescriptionColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty DescriptionColumnVisibilityProperty =
      DependencyProperty.Register("DescriptionColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), DescriptionVisibilityPropertyMetadata);

    public Visibility DescriptionColumnVisibility
    {
      get { return (Visibility)GetValue(DescriptionColumnVisibilityProperty); }
      set { SetValue(DescriptionColumnVisibilityProperty, value); }
    }
    #endregion
    #region AllProbes

    private static readonly FrameworkPropertyMetadata AllProbesVisibilityPropertyMetadata = new FrameworkPropertyMetadata(
      Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, AllProbesColumnVisibilityCallback);

    private static void AllProbesColumnVisibilityCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // Same pattern, applied to AllProbesColumn.
      if (control != null)
        control.AllProbesColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty AllProbesColumnVisibilityProperty =
      DependencyProperty.Register("AllProbesColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), AllProbesVisibilityPropertyMetadata);

    public Visibility AllProbesColumnVisibility
    {
      get { return (Visibility)GetValue(AllProbesColumnVisibilityProperty); }
      set { SetValue(AllProbesColumnVisibilityProperty, value); }
    }
    #endregion

    #region MonolithsVisibility

    private static readonly FrameworkPropertyMetadata MonolithsVisibilityPropertyMetadata = new FrameworkPropertyMetadata(
      Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, MonolithsColumnVisibilityCallback);

    private static void MonolithsColumnVisibilityCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // Same pattern, applied to MonolithsColumn.
      if (control != null)
        control.MonolithsColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty MonolithsColumnVisibilityProperty =
      DependencyProperty.Register("MonolithsColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), MonolithsVisibilityPropertyMetadata);

    public Visibility MonolithsColumnVisibility
    {
      get { return (Visibility)GetValue(MonolithsColumnVisibilityProperty); }
      set { SetValue(MonolithsColumnVisibilityProperty, value); }
    }
    #endregion
    #region BrokenVisibility

    private static readonly FrameworkPropertyMetadata BrokenVisibilityPropertyMetadata =
      new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, BrokenColumnVisibilityCallback);

    private static void BrokenColumnVisibilityCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // The property is called BrokenColumnVisibility, but the column it drives is
      // BrokenProbesColumn.
      if (control != null)
        control.BrokenProbesColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty BrokenColumnVisibilityProperty =
      DependencyProperty.Register("BrokenColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), BrokenVisibilityPropertyMetadata);

    public Visibility BrokenColumnVisibility
    {
      get { return (Visibility)GetValue(BrokenColumnVisibilityProperty); }
      set { SetValue(BrokenColumnVisibilityProperty, value); }
    }
    #endregion
    #region WaterProbesVisibility

    private static readonly FrameworkPropertyMetadata WaterProbesVisibilityPropertyMetadata = new FrameworkPropertyMetadata(
      Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, WaterProbesVisibilityChangedCallback);

    private static void WaterProbesVisibilityChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // Same pattern, applied to WaterProbesColumn.
      if (control != null)
        control.WaterProbesColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty WaterProbesColumnVisibilityProperty =
      DependencyProperty.Register("WaterProbesColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), WaterProbesVisibilityPropertyMetadata);

    public Visibility WaterProbesColumnVisibility
    {
      get { return (Visibility)GetValue(WaterProbesColumnVisibilityProperty); }
      set { SetValue(WaterProbesColumnVisibilityProperty, value); }
    }
    #endregion
    #region UupvVisibility

    private static readonly FrameworkPropertyMetadata UupvVisibilityPropertyMetadata =
      new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, UupvChangedCallback);

    private static void UupvChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // Same pattern, applied to UupvColumn.
      if (control != null)
        control.UupvColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty UupvColumnVisibilityProperty =
      DependencyProperty.Register("UupvColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), UupvVisibilityPropertyMetadata);

    public Visibility UupvColumnVisibility
    {
      get { return (Visibility)GetValue(UupvColumnVisibilityProperty); }
      set { SetValue(UupvColumnVisibilityProperty, value); }
    }
    #endregion
    #region UppvVisibility

    private static readonly FrameworkPropertyMetadata UppvVisibilityPropertyMetadata = new FrameworkPropertyMetadata(
      Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, UppvVisibilityChangedCallback);

    private static void UppvVisibilityChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // Same pattern, applied to UppvColumn; despite the similar name, it is a separate property
      // and column from Uupv.
      if (control != null)
        control.UppvColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty UppvColumnVisibilityProperty =
      DependencyProperty.Register("UppvColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), UppvVisibilityPropertyMetadata);

    public Visibility UppvColumnVisibility
    {
      get { return (Visibility)GetValue(UppvColumnVisibilityProperty); }
      set { SetValue(UppvColumnVisibilityProperty, value); }
    }
    #endregion
    #region GsoVisibility

    private static readonly FrameworkPropertyMetadata GsoVisibilityPropertyMetadata = 
      new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, GsoVisibilityChangedCallback);

    private static void GsoVisibilityChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // Same pattern, applied to GsoColumn.
      if (control != null)
        control.GsoColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty GsoColumnVisibilityProperty =
      DependencyProperty.Register("GsoColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), GsoVisibilityPropertyMetadata);

    public Visibility GsoColumnVisibility
    {
      get { return (Visibility)GetValue(GsoColumnVisibilityProperty); }
      set { SetValue(GsoColumnVisibilityProperty, value); }
    }
    #endregion
    #region GspVisibility

    private static readonly FrameworkPropertyMetadata GspVisibilityPropertyMetadata =
      new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, GspVisibilityChangedCallback);

    private static void GspVisibilityChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // Same pattern, applied to GspColumn.
      if (control != null)
        control.GspColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty GspColumnVisibilityProperty =
      DependencyProperty.Register("GspColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), GspVisibilityPropertyMetadata);

    public Visibility GspColumnVisibility
    {
      get { return (Visibility)GetValue(GspColumnVisibilityProperty); }
      set { SetValue(GspColumnVisibilityProperty, value); }
    }
    #endregion
    #region GsoInLayersVisibility

    private static readonly FrameworkPropertyMetadata GsoInLayersVisibilityPropertyMetadata = new FrameworkPropertyMetadata(
      Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, GsoInLayersVisibilityChangedCallback);

    private static void GsoInLayersVisibilityChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // Same pattern, applied to GsoInLayersColumn, which is separate from GsoColumn.
      if (control != null)
        control.GsoInLayersColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty GsoInLayersColumnVisibilityProperty =
      DependencyProperty.Register("GsoInLayersColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), GsoInLayersVisibilityPropertyMetadata);

    public Visibility GsoInLayersColumnVisibility
    {
      get { return (Visibility)GetValue(GsoInLayersColumnVisibilityProperty); }
      set { SetValue(GsoInLayersColumnVisibilityProperty, value); }
    }
    #endregion
    #region GspInLayersVisibility

    private static readonly FrameworkPropertyMetadata GspInLayersVisibilityPropertyMetadata =
      new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsRender, GspInLayersVisibilityChangedCallback);

    private static void GspInLayersVisibilityChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var control = d as GeoLayersDataGrid;
      // Same pattern, applied to GspInLayersColumn, which is separate from GspColumn.
      if (control != null)
        control.GspInLayersColumn.Visibility = (Visibility)args.NewValue;
    }

    public static readonly DependencyProperty GspInLayersColumnVisibilityProperty =
      DependencyProperty.Register("GspInLayersColumnVisibility", typeof(Visibility), typeof(GeoLayersDataGrid), GspInLayersVisibilityPropertyMetadata);

    public Visibility GspInLayersColumnVisibility
    {
      get { return (Visibility)GetValue(GspInLayersColumnVisibilityProperty); }
      set { SetValue(GspInLayersColumnVisibilityProperty, value); }
    }
    #endregion

    #region ColumnHeader
    /// <summary>
    /// No change callback is registered; the value matters only to whatever binds to it.
    /// </summary>
    public static readonly DependencyProperty HeaderExtensionsProperty =
        DependencyProperty.Register("HeaderExtensions", typeof(object), typeof(GeoLayersDataGrid), new PropertyMetadata(null));

    /// <summary>
    /// The default is true, so the table starts expanded unless something sets or binds it
    /// otherwise.
    /// </summary>
    public static readonly DependencyProperty IsTableExpandedProperty =
        DependencyProperty.Register("IsTableExpanded", typeof(bool), typeof(GeoLayersDataGrid), new PropertyMetadata(true));

    public object HeaderExtensions
    {
      get { return GetValue(HeaderExtensionsProperty); }
      set { SetValue(HeaderExtensionsProperty, value); }
    }
    public bool IsTableExpanded
    {
      get { return (bool)GetValue(IsTableExpandedProperty); }
      set { SetValue(IsTableExpandedProperty, value); }
    }

    private void OnExpandTableButtonClick(object sender, RoutedEventArgs args)
    {
      // This writes a local value. If IsTableExpanded is bound one-way, the write replaces the
      // binding; a two-way binding passes the new value back to its source instead.
      IsTableExpanded = !IsTableExpanded;
    }
    #endregion
    #endregion
    #region Commands
    /// <summary>
    /// Each command is assigned once in the constructor; the private setters keep outside code from
    /// replacing them.
    /// </summary>
    public RelayCommand AddLayerBeforeCurrentCmd { get; private set; }
    public RelayCommand AddLayerAfterCurrentCmd { get; private set; }
    public RelayCommand CopyIgeDescToLayerCmd { get; private set; }
    /// <summary>
    /// The generic form carries the grid's InitializingNewItemEventArgs through to AddNewLayerRow.
    /// </summary>
    public RelayCommand<InitializingNewItemEventArgs> AddNewLayerRowCmd { get; private set; }
    #endregion

    #region Implementation

    /// <summary>
    /// The row first gets DefaultRowControlTemplate, and UpdateLayout then applies it at once so
    /// its cells exist before GetCell looks them up. CurrentItem is set so that BeginEdit opens
    /// this row. Column 1 is focused when its cell is found; if it isn't, BeginEdit still runs on
    /// whatever cell is current.
    /// </summary>
    protected override void BeginEditOnNewRow(DataGridRow row)
    {
      row.Template = DefaultRowControlTemplate;
      row.UpdateLayout();
      MainDataGrid.CurrentItem = row.Item;

      var cell = DatagridHelper.GetCell(MainDataGrid, MainDataGrid.Items.IndexOf(row.Item), 1);
      if(cell!= null)
        cell.Focus();
      MainDataGrid.BeginEdit();
    }

    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
      // The base handler runs first, so anything it does to the key happens before the edit check
      // below.
      base.OnPreviewKeyDown(e);
      var cell = e.OriginalSource as DataGridCell;
      // Editing starts only for a key pressed on a cell of a TemplateColumn in an editable grid,
      // with no modifier held and not an arrow key or Enter. For example, pressing 5 opens the
      // editor, Shift+5 does not, and Tab, Escape or Delete also start editing because they are
      // not excluded.
      if (cell != null && !MainDataGrid.IsReadOnly && cell.Column is TemplateColumn &&
          Keyboard.Modifiers == ModifierKeys.None &&
          e.Key != Key.Left && e.Key != Key.Right && e.Key != Key.Up && e.Key != Key.Down && e.Key != Key.Enter)
      {
        MainDataGrid.BeginEdit();
        // After BeginEdit, focus moves to the first TextBox in the cell's editing template, so
        // later typing lands in the editor; if no TextBox is found, focus stays where it was.
        var textBox = WpfTreeHelpers.FindVisualUiChild<TextBox>(cell);
        textBox?.Focus();
      }
    }

    private void MainDataGrid_OnBeginningEdit(object sender, DataGridBeginningEditEventArgs e)
    {
      // This blocks editing of the cell at row 0 and display position 0. DisplayIndex is the
      // column's on-screen position, so if the columns are reordered, a different column becomes
      // the locked one.
      if (e.Row.GetIndex() == 0 && e.Column.DisplayIndex == 0)
        e.Cancel = true;
    }

    private void MainDataGrid_OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
    {
      // DisplayIndex 5 is the sixth column as currently shown, not as declared, so reordering
      // columns moves this rule to another column.
      if (e.Column.DisplayIndex == 5)
      {
        // Keyboard.IsKeyDown reads the live key state, not the key that ended the edit, so the
        // cell stays in edit mode whenever Up or Down is held at that moment. Enter, Tab or a
        // mouse click with neither key held end the edit normally.
        if (Keyboard.IsKeyDown(Key.Down) || Keyboard.IsKeyDown(Key.Up))
          e.Cancel = true;
      }
    }
    #endregion
  }

}
