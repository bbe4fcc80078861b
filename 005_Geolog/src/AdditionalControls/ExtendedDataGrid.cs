/*
 * A WPF DataGrid subclass that stores and restores column widths under a settings key in the
 * global UI options, and mirrors the sort state of an IExtendedListCollectionView item source in
 * the column headers. It also commits edits and moves focus on Enter or Up/Down, raises a
 * DeleteKeyPressed event, asks for confirmation before the built-in delete, and passes mouse-wheel
 * scrolling to an enclosing ScrollViewer. Settings load only after both EndInit has run and a
 * non-blank SettingsKey is set, in either order, and at most once per instance. CleanUp writes the
 * widths back only if that load was attempted. Sorting, current-item scrolling and refresh focus
 * arrive as events from the collection view, which the ExtListCollView setter subscribes to
 * whenever ItemsSource changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Common.Extensions;
using Common.Utils;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.Helpers;
using Geolog.Helpers.Behaviors;
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Locator;
using JetBrains.Annotations;
using Options.UI;

namespace Geolog.AdditionalControls
{
	/// <summary>
	/// Declares the scroll bar part that OnLoaded looks up by this name when
	/// ExpandHorizontalScrollBarToFrozen is set.
	/// </summary>
	[TemplatePart(Name = HorizontalScrollbarName, Type = typeof(ScrollBar))]
	public class ExtendedDataGrid : DataGrid, ISupportCleanUp
	{
		/// <summary>
		/// Defaults to false; when true, a plain Enter handled in OnPreviewKeyDown moves focus to
		/// the next cell after the row commit.
		/// </summary>
		public static readonly DependencyProperty IsFocusNextCellByEnterProperty = DependencyProperty.Register("IsFocusNextCellByEnter", typeof(bool), typeof(ExtendedDataGrid), new PropertyMetadata(false));

		private const string HorizontalScrollbarName = "PART_HorizontalScrollBar";
		private const string HeaderButtonName = "PART_HeaderButton";

		/// <summary>
		/// Becomes true only when header setup has run while the grid was visible, so
		/// InitColumnsHeaders repeats on each Loaded until then.
		/// </summary>
		private bool _isHeadersInited;
		/// <summary>
		/// Set around ForceCommitEdit's CommitEdit call, which raises OnCellEditEnding again;
		/// without it that override would call ForceCommitEdit recursively.
		/// </summary>
		private bool _isEditCommitingForced;
		
		private bool _itemsWereResetWhileFocused;
		/// <summary>
		/// Holds the DeleteKeyPressed subscribers; whether any exist decides if OnPreviewKeyDown
		/// takes over the Delete key.
		/// </summary>
		private readonly WeakEventImplEventHandler _delKeyPressedHandler;
		private string _settingsKey;
		/// <summary>
		/// Per-column widths keyed by the column key; LoadSettings, ApplySettingToColumn and
		/// SaveSettings share this list, and SaveSettings stores the same instance back into the
		/// options under SettingsKey.
		/// </summary>
		private List<ColumnSettings> _settings;
		private IExtendedListCollectionView _extListCollView;
		private readonly WeakEventImplEventHandler _itemsResetHandler;
		private ScrollViewer _parentScrollViewer;
		private ScrollViewer _childScrollViewer;
		/// <summary>
		/// Starts true and is turned off for good when the first wheel event finds no parent
		/// ScrollViewer, so that lookup is not repeated on every wheel event.
		/// </summary>
		private bool _sendScrollMessagesToParentScrollViewer = true;
		public bool CanUserSort { private get; set; }
		public bool DoNotSaveSettings { private get; set; }

		/// <summary>
		/// Changing the key after settings have loaded does not reload them, because
		/// _settingsLoaded is never reset.
		/// </summary>
		public string SettingsKey
		{
			private get { return _settingsKey; }
			set
			{
				_settingsKey = value;
				LoadSettings();
			}
		}

		/// <summary>
		/// When true, OnLoaded sets the first column definition of the horizontal scroll bar's
		/// parent Grid to zero width.
		/// </summary>
		public bool ExpandHorizontalScrollBarToFrozen { private get; set; }

		private bool _settingsLoaded;
		private bool _initialized;

		/// <summary>
		/// Points the default style key at this type, so the grid takes its own theme style rather
		/// than the DataGrid style.
		/// </summary>
		static ExtendedDataGrid()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ExtendedDataGrid), new FrameworkPropertyMetadata(typeof(ExtendedDataGrid)));
		}

		/// <summary>
		/// Moves the four event subscriptions from the old view to the new one. If the new view
		/// already sorts with an AlphanumComparator, the header sort glyphs are synced from its
		/// SortCols straight away.
		/// </summary>
		private IExtendedListCollectionView ExtListCollView
		{
			set
			{
				if (_extListCollView != null)
				{
					_extListCollView.AlphaNumSorting -= ExtListCollView_OnAlphaNumSorting;
					_extListCollView.CurrentChanged -= ExtListCollView_OnCurrentChanged;
					_extListCollView.RefreshView -= ExtListCollView_OnRefresh;
					_extListCollView.EnsureIsInView -= ExtListCollView_OnScrollIntoView;
				}
				_extListCollView = value;
				if (_extListCollView != null)
				{
					_extListCollView.AlphaNumSorting += ExtListCollView_OnAlphaNumSorting;
					_extListCollView.CurrentChanged += ExtListCollView_OnCurrentChanged;
					_extListCollView.RefreshView += ExtListCollView_OnRefresh;
					_extListCollView.EnsureIsInView += ExtListCollView_OnScrollIntoView;
					if (_extListCollView.CustomSort is AlphanumComparator comparer)
						ExtListCollView_OnAlphaNumSorting(comparer.SortCols);
				}
			}
		}

		public bool IsFocusNextCellByEnter
		{
			private get { return (bool)GetValue(IsFocusNextCellByEnterProperty); }
			set { SetValue(IsFocusNextCellByEnterProperty, value); }
		}

		/// <summary>
		/// FindResource throws if no style keyed by the DataGridCell type is found. OnLoaded
		/// removes its own handler once it has run with the grid visible.
		/// </summary>
		public ExtendedDataGrid()
		{
			CellStyle =
				(Style)FindResource(typeof(DataGridCell)); //стиль ячейки неродного грида с обновленным шаблоном
			CanUserSort = true;
			RowHeaderWidth = 22;
			Loaded += OnLoaded;

			_itemsResetHandler = new WeakEventImplEventHandler();
			_delKeyPressedHandler = new WeakEventImplEventHandler();
		}

		/// <summary>
		/// Header setup runs on every Loaded. The remaining steps run once, on the first Loaded
		/// where the grid is visible, so a grid first loaded while hidden retries on later Loaded
		/// events. A missing scroll bar or container throws only when a debugger is attached and is
		/// otherwise ignored. Turning off virtualization in the header presenter makes it create
		/// every column header.
		/// </summary>
		private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			InitColumnsHeaders();

			if (!IsVisible)
				return;

			Loaded -= OnLoaded;

			if (DesignerProperties.GetIsInDesignMode(this))
				return;

			if (ExpandHorizontalScrollBarToFrozen)
			{
				var scrollBar = this.FindVisualUiChild<ScrollBar>(HorizontalScrollbarName);
				if (scrollBar != null)
				{
                    if (scrollBar.Parent is Grid grid)
						grid.ColumnDefinitions.First().Width = new GridLength(0);
					else if (Debugger.IsAttached)
						throw new GeologException("Грид-контейнер горизонтальной полосы прокрутки не найдена.");
				}
				else if (Debugger.IsAttached)
					throw new GeologException("горизонтальная полоса прокрутки не найдена.");
			}

			var presenter = this.FindVisualUiChild<DataGridColumnHeadersPresenter>();
			presenter?.SetValue(VirtualizingStackPanel.IsVirtualizingProperty, false);
		}

		/// <summary>
		/// Hands the header button the current collection view, then turns on wrapping with word
		/// ellipsis for headers that are a TextBlock, either directly or as a Label's content;
		/// other header kinds are left alone.
		/// </summary>
		private void InitColumnsHeaders()
		{
			if (_isHeadersInited)
				return;
			
			var headerBtn = this.FindVisualUiChild<GridHeaderButtonControl>(HeaderButtonName);
			if (headerBtn != null)
				headerBtn.ParentCollectionView = _extListCollView;

			_isHeadersInited = IsVisible;
			foreach (var col in Columns)
			{
				var headerLable = col.Header as Label;
				var headerTb = (headerLable?.Content ?? col.Header) as TextBlock;
				if (headerTb == null)
					continue;
				headerTb.TextWrapping = TextWrapping.WrapWithOverflow;
				headerTb.TextTrimming = TextTrimming.WordEllipsis;
			}
		}

		/// <summary>
		/// Marks initialization complete before trying the load, because LoadSettings does nothing
		/// until _initialized is true.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();

			_initialized = true;
			LoadSettings();
		}

		/// <summary>
		/// Skips columns with no key, no stored entry or no user resizing. Example: stored width 40
		/// and MinWidth 60 resets MinWidth to the property's default before the width is set to 40
		/// pixels, so the minimum cannot clamp the stored width.
		/// </summary>
		private void ApplySettingToColumn(DataGridColumn col)
		{
			var key = col.GetDataGridColumnKey();
			if (key == null)
				return;

			if (_settings == null)
				return;

			var setting = _settings.Find(it => it.Key == key);
			if (setting == null)
				return;

			if (!col.CanUserResize)
				return;

            if (col.MinWidth > setting.WidthValue)
                col.MinWidth = (double)DataGridColumn.MinWidthProperty.DefaultMetadata.DefaultValue;
            col.SetValue(DataGridColumn.WidthProperty, new DataGridLength(setting.WidthValue, DataGridLengthUnitType.Pixel));
		}

		private void LoadSettings()
		{
			if (DesignerProperties.GetIsInDesignMode(this))
				return;

			// Designer mode, a load that has already happened, opting out, or a blank key all
			// leave the columns at their declared widths.
			if (!_initialized || _settingsLoaded || DoNotSaveSettings || string.IsNullOrWhiteSpace(SettingsKey))
				return;

			_settingsLoaded = true;
			// A null result leaves _settings null, which SaveSettings later replaces with a new
			// empty list.
			_settings = VMLocator.GlobalStatic.Options.UI.GridSettings.GetOrDefault(SettingsKey);
			if (_settings == null)
				return;

			foreach (var col in Columns.Where(col => col.CanUserResize))
				ApplySettingToColumn(col);
		}

		/// <summary>
		/// Writes nothing unless LoadSettings got past its guards, so a grid whose settings were
		/// never loaded cannot overwrite stored widths.
		/// </summary>
		private void SaveSettings()
		{
			if (string.IsNullOrWhiteSpace(SettingsKey) || DoNotSaveSettings || !_settingsLoaded)
				return;

			if (_settings == null)
				_settings = new List<ColumnSettings>();

			// Auto-width columns whose DesiredValue is still zero are skipped. Every other
			// resizable column is saved in pixels from DesiredValue, whatever its unit type.
			foreach (var col in Columns.Where(col => (col.Width.UnitType != DataGridLengthUnitType.Auto
													  || MathUtils.IsNotZero(col.Width.DesiredValue))
													 && col.CanUserResize))
			{
				var key = col.GetDataGridColumnKey();
				if (key == null)
					continue;
				
				// Existing entries are updated in place and new keys are appended. Entries for
				// columns that are no longer present stay in the list.
				var setting = _settings.FirstOrDefault(it => it.Key == key);
				if (setting == null)
				{
					setting = new ColumnSettings(key, col.Width.DesiredValue);
					_settings.Add(setting);
				}
				else
					setting.WidthValue = col.Width.DesiredValue;
			}

			VMLocator.GlobalStatic.Options.UI.GridSettings[SettingsKey] = _settings;
		}

		#region Выделение/редактирование ячеек

		/// <summary>
		/// Returns null when nothing is selected or the selected row has no generated container,
		/// for example because it is scrolled out of a virtualized panel.
		/// </summary>
		private DataGridRow GetSelectedRow()
		{
			var obj = ItemContainerGenerator
					.ContainerFromItem(SelectedItem) as DataGridRow;
			return obj;
		}

		private TContainer GetContainerFromIndex<TContainer>(int index) where TContainer : DependencyObject
		{
			var obj = ItemContainerGenerator
					.ContainerFromIndex(index) as TContainer;
			return obj;
		}

		public bool IsEditing => GetEditingRow() != null;

		/// <summary>
		/// Checks the selected row first as the likely editor, then scans every other index. Rows
		/// without a generated container are skipped, so an editing row that has no container is
		/// not found.
		/// </summary>
		private DataGridRow GetEditingRow()
		{
			var iMin = SelectedIndex;
			if (iMin >= 0)
			{
				var row = GetContainerFromIndex<DataGridRow>(iMin);
				if (row != null && row.IsEditing)
					return row;
			}
			for (var i = 0; i < Items.Count; i++)
			{
				if (i == iMin) continue;
				var row = GetContainerFromIndex<DataGridRow>(i);
				if (row != null && row.IsEditing)
					return row;
			}
			return null;
		}

		/// <summary>
		/// Commits the whole row with exiting edit mode.
		/// </summary>
		private void ForceCommitEdit()
		{
			_isEditCommitingForced = true;
			CommitEdit(DataGridEditingUnit.Row, true);
			_isEditCommitingForced = false;
		}
		#endregion

		#region Смена выделенной ячейки по Enter
		/// <summary>
		/// Prefers the column of the cell that holds keyboard focus inside this grid and falls back
		/// to CurrentColumn. Returns null if that column does not implement
		/// ITextInputEditableColumn.
		/// </summary>
		private ITextInputEditableColumn GetCurrentColumn()
		{
			if (Keyboard.FocusedElement is FrameworkElement focusedElement
				&& focusedElement.IsDescendantOf(this))
			{
				var cell = (focusedElement as DataGridCell) ?? focusedElement.FindVisualUiParent<DataGridCell>();
				if (cell != null)
					return cell.Column as ITextInputEditableColumn;
			}
			return CurrentColumn as ITextInputEditableColumn;
		}

		/// <summary>
		/// Acts only on Enter with no modifiers, and stops if the focused cell refuses to give up
		/// focus.
		/// </summary>
		private void FocusNextCellByEnter()
		{
			if (Keyboard.IsKeyDown(Key.Return) && Keyboard.Modifiers == 0) //нажатие без модификаторов
			{
				var activeElement = Keyboard.FocusedElement as FrameworkElement;	//вроде бы есть способ более эффективно определить, но точно устраивать гонки не буду
				var cell = (activeElement as DataGridCell ?? activeElement.FindVisualUiParent<DataGridCell>());
				if (activeElement == null || cell == null || !PrepareCellToLeaveFocus(cell))
					return;
				//активную ячейку может отобрать например лупа при смене выделенного элемента. этого нельзя допустить, поэтому используем диспетчер
				Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
				{
					// The deferred action runs later, so focus may have left the grid meanwhile;
					// the target cell is then re-derived from CurrentCell.
					if (!IsKeyboardFocusWithin)	//фокус-таки отобрали
					{
						var elem = CurrentCell.Column.GetCellContent(CurrentCell.Item);
						if (elem != null)
							cell = (DataGridCell)elem.Parent;
					}

					cell.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
					// If focus did not land on another cell, for example because there is no next
					// cell, the original cell takes focus back; otherwise the selection follows
					// the new current item.
					if (!(Keyboard.FocusedElement is DataGridCell))
					{
						cell.Focus();
					}
					else
					{
						SetSelectedIndex(Items.IndexOf(CurrentCell.Item));
					}
					ScrollIntoView(SelectedItem, CurrentColumn);
				}));
			}
		}
		#endregion

		#region ISupportCleanUp
		/// <summary>
		/// Saves before Columns.Clear, because SaveSettings reads the live columns. Then it
		/// unsubscribes from the view and drops the selection, columns and bindings.
		/// </summary>
		public void CleanUp()
		{
			SaveSettings();
			_settings = null;
			if (_extListCollView != null)
			{
				_extListCollView.AlphaNumSorting -= ExtListCollView_OnAlphaNumSorting;
				_extListCollView.RefreshView -= ExtListCollView_OnRefresh;
				_extListCollView.CurrentChanged -= ExtListCollView_OnCurrentChanged;
				_extListCollView.EnsureIsInView -= ExtListCollView_OnScrollIntoView;
				_extListCollView = null;
			}
			UnselectAll();
			Columns.Clear();
			BindingOperations.ClearAllBindings(this);
		}
		#endregion
		/// <summary>
		/// Returns whether focus may move on. A cell that is not editing returns true. An editing
		/// cell without an AutoCompleteTextBox ends editing and returns true. With one, it returns
		/// false if the box refuses, or if after ending the edit the text is unchanged or empty.
		/// Example: "ab" edited to "abc" returns true, while "ab" left as "ab" returns false.
		/// </summary>
		protected static bool PrepareCellToLeaveFocus(DataGridCell cell)
		{
			if (cell.IsEditing)
			{
				var textbox = cell.FindVisualUiChild<AutoCompleteTextBox>();
				if (textbox != null)
				{
					var firstText = textbox.Text;
					if (!textbox.PrepareToLeaveFocus())
						return false;
					cell.IsEditing = false;
					if (string.Equals(firstText, textbox.Text) ||
						string.IsNullOrEmpty(textbox.Text))
						return false;
				}
				else
					cell.IsEditing = false;
			}
			return true;
		}

		/// <summary>
		/// Ignores -1, which IndexOf returns for a missing item, the current index, and indexes
		/// past the end.
		/// </summary>
		protected void SetSelectedIndex(int index)
		{
			if (index != -1 &&
				index != SelectedIndex &&
				index < Items.Count)
			{
				SelectedIndex = index;
			}
		}

		#region ExtListCollView binding
		private void ExtListCollView_OnScrollIntoView(object item)
		{
			ScrollIntoView(item);
		}

		/// <summary>
		/// Mirrors the view's sort list on sortable columns, matching each column's bound property
		/// path against the keys. An empty list clears every glyph. A column with no bound path
		/// keeps its glyph. Example: [("Depth", false)] marks the Depth column Descending and
		/// clears the others.
		/// </summary>
		private void ExtListCollView_OnAlphaNumSorting(List<ExtendedKeyvaluePair<string, bool>> cols)
		{
			var emptySorting = !cols.Any();
			foreach (var col in Columns.Where(col => col.CanUserSort))
			{
				if (emptySorting)
				{
					col.SetCurrentValue(DataGridColumn.SortDirectionProperty, null);
					continue;
				}
				var sortPropName = col.GetBoundPropertyPath();
				if (string.IsNullOrEmpty(sortPropName))
					continue;
				
				var pair = cols.Find(it => it.Key == sortPropName);
				if (pair == null)
				{
					col.SetCurrentValue(DataGridColumn.SortDirectionProperty, null);
					continue;
				}
				col.SetCurrentValue(DataGridColumn.SortDirectionProperty,
									pair.Value ? ListSortDirection.Ascending : ListSortDirection.Descending);
			}
            
			_itemsWereResetWhileFocused = false;
		}

		private void ExtListCollView_OnCurrentChanged(object sender, EventArgs e)
		{
			if (_extListCollView.CurrentItem != null)
				ScrollIntoView(_extListCollView.CurrentItem);
		}

		/// <summary>
		/// Refocuses the cell of the selected row in the current column after the view refreshes.
		/// </summary>
		private void ExtListCollView_OnRefresh()
		{
			if (CurrentColumn == null)
				return;
			var cell = this.GetCell(GetSelectedRow(), CurrentColumn.DisplayIndex);
			if (cell != null)
			{
				cell.Focus();
			}
		}
		#endregion
		/// <summary>
		/// Subscribing changes Delete-key behaviour: OnPreviewKeyDown raises this event and marks
		/// the key handled instead of passing it on.
		/// </summary>
		[UsedImplicitly]
		public event EventHandler DeleteKeyPressed
		{
			add { _delKeyPressedHandler.AddSubscriber(value); }
			remove { _delKeyPressedHandler.RemoveSubscriber(value); }
		}

		#region Events
		/// <summary>
		/// The cell is chosen from CurrentColumn and SelectedIndex. Example: with no current column
		/// and no selection, the cell at row 0, column 0 gets focus.
		/// </summary>
		protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseRightButtonDown(e);
			//немного изменим дефолтное поведение гридов: если по какой-либо причине гриду не присвоен фокус, 
			//то передадим фокус выделенной ячейке при нажатии правой кнопки мыши над гридом
			if (!IsKeyboardFocusWithin && Items.Count != 0)
			{
				var columnIndex = CurrentColumn == null ? 0 : Columns.IndexOf(CurrentColumn);
				var rowIndex = SelectedIndex >= 0 ? SelectedIndex : 0;
				var cell = this.GetCell(rowIndex, columnIndex);
				cell?.Focus();
			}
		}

		/// <summary>
		/// При фокусе в саму ячейку прямого реквеста на открытие редактирования нет, поэтому вызываем дефолтную реакцию
		/// на нажатия возможных клавиш, которая подходит и для нашего простого случая
		/// </summary>
		/// <param name="e"></param>
		protected override void OnTextInput(TextCompositionEventArgs e)
		{
			var column = GetCurrentColumn();
			// Typing starts an edit only without Ctrl, Alt, Win or Escape held and on a cell that
			// is not read-only. The input is still marked handled for any editable column whose
			// source is a cell.
			if (column != null && column.CanEdit && e.OriginalSource is DataGridCell)
			{
				if (!Keyboard.IsKeyDown(Key.LeftCtrl) &&
					!Keyboard.IsKeyDown(Key.RightCtrl) &&
					!Keyboard.IsKeyDown(Key.LeftAlt) &&
					!Keyboard.IsKeyDown(Key.RightAlt) &&
					!Keyboard.IsKeyDown(Key.LWin) &&
					!Keyboard.IsKeyDown(Key.RWin) &&
					!Keyboard.IsKeyDown(Key.Escape) &&
					!((DataGridCell)e.OriginalSource).GetIsReadOnlyCell())
				{
					column.InvokeEditOnTextInput((DataGridCell)e.OriginalSource, e);
				}
				e.Handled = true;
			}
			base.OnTextInput(e);
		}

		/// <summary>
		/// Replaces the base sorting, which is never called. Each click cycles the column glyph
		/// none, then Ascending, then Descending, then none, and passes the new direction to the
		/// view, with Shift as the third argument. Columns without a bound property path ignore the
		/// click.
		/// </summary>
		protected override void OnSorting(DataGridSortingEventArgs e)
		{
			if (!CanUserSort)
				return;
			var resultField = e.Column.GetBoundPropertyPath();
			if (string.IsNullOrEmpty(resultField))
				return;
			var col = e.Column;

			var canExtCollViewSort = Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);

			if (col.SortDirection != null)
			{
				if (col.SortDirection == ListSortDirection.Ascending)
					col.SetCurrentValue(DataGridColumn.SortDirectionProperty, ListSortDirection.Descending);
				else
					col.SetCurrentValue(DataGridColumn.SortDirectionProperty, null);
			}
			else
				col.SetCurrentValue(DataGridColumn.SortDirectionProperty, ListSortDirection.Ascending);

			//коллвью будет сама потом выставлять направления
			_extListCollView?.Sort(resultField, col.SortDirection, canExtCollViewSort);
		}

		/// <summary>
		/// Writes a non-public instance field through reflection. It throws GeologException when
		/// the field is missing from that type or is readonly.
		/// </summary>
		private static void SetPrivateField(Type type, object target, string fieldName, object value)
		{
			var fields =
				type.GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Instance);
			if (fields != null)
			{
				if (fields.IsInitOnly)
					throw new GeologException("Поле " + fieldName + " в типе " + type + " не доступно для записи");
				fields.SetValue(target, value);
			}
			else
				throw new GeologException("Поле " + fieldName + " не найдено в типе " + type);
		}

		/// <summary>
		/// When no real rows remain (no items, or only the new-item placeholder), the base grid's
		/// stored selection anchor and focused cell are set to null. ItemsReset is raised and the
		/// focus flag recorded only for Reset actions.
		/// </summary>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
		{
			base.OnItemsChanged(e);
            //https://social.msdn.microsoft.com/Forums/vstudio/en-US/ac8973ce-c13d-4ca9-98d1-0ee34c43680c/datagrid-newitemplaceholder-exception?forum=wpf
            //https://stackoverflow.com/questions/18414201/3664-exception-is-thrown-when-the-final-element-of-a-list-is-an-empty-string
            if (Items.Count < 2)
                if (Items.IsEmpty || (Items[0] == CollectionView.NewItemPlaceholder))
                {
                    SetPrivateField(typeof(DataGrid), this, "_selectionAnchor", null);
                    SetPrivateField(typeof(DataGrid), this, "_focusedCell", null);
                }
			if (e.Action != NotifyCollectionChangedAction.Reset)	//ресет случается при задании ItemsSource
				return;
			_itemsResetHandler?.Invoke(this, EventArgs.Empty);

			_itemsWereResetWhileFocused = IsKeyboardFocusWithin;
		}

		/// <summary>
		/// On gaining focus, a deferred check puts keyboard focus and CurrentCell on the cell at
		/// the selected row (row 0 if none) in the current cell's column, unless that cell already
		/// has focus. On losing focus it clears the current-change suppression that arrow keys set
		/// in OnPreviewKeyDown.
		/// </summary>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnIsKeyboardFocusWithinChanged(e);
			if ((bool)e.NewValue)
			{
				_itemsWereResetWhileFocused = false;
				Dispatcher.BeginInvoke(
					DispatcherPriority.Background, new Action(() =>
					{
						//проверим ячейку фокуса, если она случайно сбросилась, заново задаем фокус
						var currCell = this.GetCell(SelectedIndex == -1 ? 0 : SelectedIndex, Columns.IndexOf(CurrentCell.Column));
						if (currCell != null && !currCell.IsFocused && !currCell.IsKeyboardFocusWithin)
						{
							Keyboard.Focus(currCell);
							CurrentCell = new DataGridCellInfo(currCell);
						}
					}));
			}

			if (!IsKeyboardFocusWithin && _extListCollView != null) //значит, потеряли фокус, когда елозили по стрелкам
				_extListCollView.SupressNotifyCurrentChanged = false;
			if (!_itemsWereResetWhileFocused)
				return;
			_itemsWereResetWhileFocused = false;
		}

		public event EventHandler ItemsReset
		{
			add { _itemsResetHandler.AddSubscriber(value); }
			remove { _itemsResetHandler.RemoveSubscriber(value); }
		}

		/// <summary>
		/// Clears suppression on the old view before it is replaced. A source that is not an
		/// IExtendedListCollectionView sets the view to null, which unsubscribes the old one.
		/// </summary>
		protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
		{
			base.OnItemsSourceChanged(oldValue, newValue);
			if (_extListCollView != null)
				_extListCollView.SupressNotifyCurrentChanged = false;
			ExtListCollView = newValue as IExtendedListCollectionView;
		}

		/// <summary>
		/// Pairs with OnPreviewKeyDown: Up, Down, PageDown (Next) or PageUp (Prior) without Shift
		/// sets suppression on key down and clears it on key up.
		/// </summary>
		protected override void OnPreviewKeyUp(KeyEventArgs e)
		{
			base.OnPreviewKeyUp(e);
			if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Next || e.Key == Key.Prior)
			{
				if (!(Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))	//отпущен невыделяющий шифт
					if (_extListCollView != null)
						_extListCollView.SupressNotifyCurrentChanged = false;
			}
		}

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);
			if (e.Handled)
				return;
			// Shift+Enter is left entirely to the base grid.
			if (Keyboard.IsKeyDown(Key.Return)) //любой шифт + ентер
				if (Keyboard.IsKeyDown(Key.RightShift) || Keyboard.IsKeyDown(Key.LeftShift))
					return;

			if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Next || e.Key == Key.Prior)
			{
				if (!(Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))	//без шифта - рисуем выделенную ячейку
					if (_extListCollView != null)
						_extListCollView.SupressNotifyCurrentChanged = true;
			}

			// With subscribers, Delete raises the event instead of going further. Focus then
			// returns to the selected row, selecting row 0 if nothing is selected, in the same
			// column. If that row has no such cell, it is the last row and adding rows is allowed,
			// its first focusable child gets focus instead.
			if (e.Key == Key.Delete && !IsEditing && _delKeyPressedHandler.HasSubscribers())
			{
				_delKeyPressedHandler.Invoke(this, EventArgs.Empty);
				e.Handled = true;

				var colIndex = CurrentColumn != null ? Columns.IndexOf(CurrentColumn) : 0;
				if (SelectedItem == null)
					SetSelectedIndex(0);

				var currentRow = GetSelectedRow();
				if (currentRow != null)
				{
					var cell = this.GetCell(currentRow, colIndex);
					if (cell != null)
					{
						cell.Focus();
					}
					else if (CanUserAddRows &&
							 ItemContainerGenerator.IndexFromContainer(currentRow) == Items.Count - 1)
					{
						var firstElem = currentRow.FindVisualUiChildren<FrameworkElement>()
								.ToArray()
								.FirstOrDefault(el => el.Focusable);
						firstElem?.Focus();
					}
				}
			}

			// From here on, only Enter, or Up/Down while a row is editing, is handled.
			if (e.Key != Key.Return)
			{
				if (e.Key != Key.Up && e.Key != Key.Down || !IsEditing)
					return;
			}

			// Example: with 10 items, SelectedIndex 9 and focus in the last column or no current
			// column, the key is left to the base grid.
			if (CurrentColumn == null || CurrentColumn.DisplayIndex == Columns.Count - 1)
				if (SelectedIndex == Items.Count - 1) return;

			if (!(Keyboard.FocusedElement is FrameworkElement element))
				return;

			var packCell = element as DataGridCell ?? element.FindVisualUiParent<DataGridCell>();

			// Inside an AutoCompleteTextBox, Up/Down are left to the box, and Enter goes on only
			// if the box agrees to lose focus.
			var textbox = element.FindVisualUiParent<AutoCompleteTextBox>();
			if (textbox != null)
				if (e.Key != Key.Return || !textbox.PrepareToLeaveFocus())
					return;

			// A failed commit leaves the key unhandled and focus where it is.
			if (IsEditing && !CommitEdit()) return;
			TraversalRequest request = null;
			switch (e.Key)
			{
				// Enter is marked handled even when IsFocusNextCellByEnter is false, so it never
				// reaches the base grid's Enter handling on this path.
				case Key.Return:
					if (IsFocusNextCellByEnter)
						FocusNextCellByEnter();
					e.Handled = true;
					return;
				case Key.Up:
					request = new TraversalRequest(FocusNavigationDirection.Up);
					break;
				case Key.Down:
					request = new TraversalRequest(FocusNavigationDirection.Down);
					break;
			}

			if (request == null || packCell == null)
				return;

			e.Handled = true;
			//Не сработает active element (i.e focus is lost):
			//- если колонка, которую редактируем справа, становится недоступной по стрелке вниз (например, после смены состояния другой ячейи)
			//- если исчезает строка, в которую переходим
			Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
			{
				packCell.MoveFocus(request);
				SetSelectedIndex(Items.IndexOf(CurrentCell.Item));
				ScrollIntoView(SelectedItem, CurrentColumn);
			}));
		}
		/// <summary>
		/// Handle the MouseWheel events to bubble scroll messages to the parent scroll viewer instead of the current datagrid.
		/// Bubbles only when the datagrid does not have a scroll bar, otherwise the datagrid may consumes the mouse wheel events.
		/// </summary>
		/// <param name="e">Mouse wheel event arguement.</param>
		protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
		{
			if (!IsEditing && _sendScrollMessagesToParentScrollViewer)
			{
				if (_parentScrollViewer == null)
				{
					_parentScrollViewer = SendScrollMessagesToParentScrollViewerBehavior.FindParentScrollViewer(this, false);
				}

				if (_parentScrollViewer != null)
				{
					if (_childScrollViewer == null)
					{
						_childScrollViewer = this.FindVisualUiChild<ScrollViewer>();
					}

					// Only scroll the grid's parent scroll viewer, if the grid does not have its own scroll viewer.
					if (_childScrollViewer == null ||
						_childScrollViewer.ComputedVerticalScrollBarVisibility == Visibility.Collapsed)
					{
						// Bubbles the scroll event to the parent scroll viewer.
						SendScrollMessagesToParentScrollViewerBehavior.SetScrollViewerOffset(_parentScrollViewer, e);
					}
				}
				else
					_sendScrollMessagesToParentScrollViewer = false;
			}

			base.OnPreviewMouseWheel(e);
		}

		/// <summary>
		/// Every cell edit that ends other than by Cancel is turned into a full row commit.
		/// </summary>
		protected override void OnCellEditEnding(DataGridCellEditEndingEventArgs e)
		{
			base.OnCellEditEnding(e);
			if (!_isEditCommitingForced && e.EditAction != DataGridEditAction.Cancel)
				ForceCommitEdit();
		}
		#endregion

		/// <summary>
		/// дефолтное удаление с добавленным подтверждением
		/// </summary>
		/// <param name="e"></param>
		protected override void OnExecutedDelete(ExecutedRoutedEventArgs e)
		{
			var felemt = Keyboard.FocusedElement;
			var ton = MsgSender.Question(Properties.Resources.DeleteSelectedObjects_Question);
			Keyboard.Focus(felemt);
			if (!ton)
			{
				e.Handled = true;
				return;
			}
			base.OnExecutedDelete(e);
		}
	}
}
