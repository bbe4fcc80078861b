/*
 * Base control for layer tables built on an ExtendedDataGrid. It gives the new-item placeholder
 * row the application resource template "NewRowTemplate", and a subclass restores the default row
 * template when the user presses Enter or clicks that row. All grid handlers are attached in the
 * MainGrid setter, so a subclass must assign it before rows load. A flag records whether an edit
 * began, so that an items reset after editing rebinds ItemsSource. After a row commit that leaves
 * an add pending, the new-row template is put back on the last row.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Geolog.AdditionalControls.TextBoxes;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;

namespace Geolog.AdditionalControls.Layers
{
    /// <summary>
    /// Базовый класс для представления слоев
    /// позволяет вставить строку, с контролами для вставки новогоразмера
    /// </summary>
    [TemplatePart(Name = NewRowTemplateResourceName, Type=typeof(ControlTemplate))]
    internal class BaseLayersGrid : UserControl
    {
        private const string NewRowTemplateResourceName = "NewRowTemplate";
        /// <summary>
        /// Static cache: resolved once from application resources and shared by every instance.
        /// </summary>
        private static ControlTemplate _newRowControlTemplate;

        [UsedImplicitly]
        public BaseLayersGrid()
        {
        }

        /// <summary>
        /// Шаблон для строки, которая определяет новый элемент размера
        /// </summary>
        private static ControlTemplate NewRowControlTemplate
        {
            get
            {
                if (_newRowControlTemplate == null)
                {
                    _newRowControlTemplate = (ControlTemplate)Application.Current.FindResource(NewRowTemplateResourceName);
                    if (_newRowControlTemplate == null)
                    {
                        throw new ResourceKeyNotFoundException("Не найден шаблон новой строки для таблицы слоев");
                    }
                }
                return _newRowControlTemplate;
            }
        }

        /// <summary>
        /// шаблон обыкновенной строки
        /// </summary>
        protected ControlTemplate DefaultRowControlTemplate { get; private set; }


        private ExtendedDataGrid _mainGrid;
        /// <summary>
        /// True from BeginningEdit until RowEditEnding or the next items reset.
        /// </summary>
        private bool _wasEditing;
        /// <summary>
        /// Makes MainDataGrid_OnItemsReset return at once if it is entered again while ItemsSource
        /// is being cleared and rebound.
        /// </summary>
        private bool _isResettingItemsSource;

        protected ExtendedDataGrid MainGrid
        {
            // Each assignment adds the four handlers to the new grid; none are removed from a
            // previously assigned grid.
            set
            {
                _mainGrid = value;
                _mainGrid.ItemsReset += MainDataGrid_OnItemsReset;
                _mainGrid.BeginningEdit += MainDataGrid_OnBeginningEdit;
                _mainGrid.RowEditEnding += MainDataGrid_OnRowEditEnding;
                _mainGrid.LoadingRow += MainDataGrid_OnLoadingRow;
            }
        }

        private void MainDataGrid_OnRowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            _wasEditing = false;
            // The source's default collection view tells whether an AddNew is still open; if so,
            // the new-row template is put back synchronously at Send priority on the grid's
            // dispatcher.
            var newItemView = CollectionViewSource.GetDefaultView(_mainGrid.ItemsSource) as IEditableCollectionView;
            if (newItemView != null && newItemView.IsAddingNew)
            {
                _mainGrid.Dispatcher.Invoke(new DispatcherOperationCallback(ResetNewItemTemplate), DispatcherPriority.Send, _mainGrid);
            }
        }

        private void MainDataGrid_OnBeginningEdit(object sender, DataGridBeginningEditEventArgs args)
        {
            _wasEditing = true;
        }

        private void MainDataGrid_OnItemsReset(object sender, System.EventArgs eventArgs)
        {
            if (_isResettingItemsSource) return;
            // Only after an edit: the same ItemsSource binding is read, the property cleared and
            // the binding applied again, so the grid rebuilds its rows. If ItemsSource was set
            // without a binding, no rebind happens.
            if (_wasEditing)
            {
                _wasEditing = false;
                var binding = BindingOperations.GetBinding(_mainGrid, ItemsControl.ItemsSourceProperty);
                if (binding != null)
                {
                    _isResettingItemsSource = true;
                    _mainGrid.ItemsSource = null;
                    _mainGrid.SetBinding(ItemsControl.ItemsSourceProperty, binding);
                    _isResettingItemsSource = false;
                }
            }

            // When a DoubleTextBox inside this control has keyboard focus, UpdateTarget reloads a
            // dirty Text from the source, dropping the typed value, and ClearBinding then detaches
            // the box from its item.
            var focusedElement = Keyboard.FocusedElement as DoubleTextBox;
            if (focusedElement != null
                && focusedElement.IsDescendantOf(this))
            {
                BindingExpression bindingExpression =
                    BindingOperations.GetBindingExpression(focusedElement, TextBox.TextProperty);
                if (bindingExpression == null) return;
                if (bindingExpression.IsDirty)
                {
                    bindingExpression.UpdateTarget();
                }
                BindingOperations.ClearBinding(focusedElement, TextBox.TextProperty);
            }
        }

        private object ResetNewItemTemplate(object arg)
        {
            // Assumes the placeholder is the last item in Items; the callback must return a value,
            // hence null.
            var row = _mainGrid.GetRow(_mainGrid.Items.Count - 1);
            // Skips the relayout when the template is already applied.
            if (row.Template == NewRowControlTemplate) return null;
            row.Template = NewRowControlTemplate;
            row.UpdateLayout();
            return null;
        }

        private void MainDataGrid_OnLoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Captured before the placeholder check, so even if the first loaded row is the
            // placeholder, its unchanged default template is the one recorded.
            if (DefaultRowControlTemplate == null)
            {
                DefaultRowControlTemplate = e.Row.Template;
            }

            if (e.Row.Item != CollectionView.NewItemPlaceholder) return;
            e.Row.Template = NewRowControlTemplate;
            // Registered with handledEventsToo set to true, so it runs even after an earlier
            // handler marked the key event handled.
            e.Row.AddHandler(UIElement.PreviewKeyDownEvent, new RoutedEventHandler(OnPreviewKeydownNewRow), true);
            e.Row.UpdateLayout();
        }
        
        private void OnPreviewKeydownNewRow(object sender, RoutedEventArgs e)
        {
            var row = sender as DataGridRow;
            if (row == null) return;
            var keyArgs = e as KeyEventArgs;
            if (keyArgs == null) return;
            // Once the row shows a real item or has its default template back, Enter is left to
            // the grid's normal handling.
            if (row.Item != CollectionView.NewItemPlaceholder || row.Template != NewRowControlTemplate) return;
            if (keyArgs.Key == Key.Return)
            {
                BeginEditOnNewRow(row);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hook for subclasses; here it does nothing, so Enter on the placeholder is only marked
        /// handled.
        /// </summary>
        protected virtual void BeginEditOnNewRow(DataGridRow row)
        {
        }
        /// <summary>
        /// No handler in this class attaches it; it applies the same placeholder and template test
        /// as the Enter handler before starting an edit.
        /// </summary>
        protected void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var row = sender as DataGridRow;
            if (row == null) return;

            if (!(row.Item == CollectionView.NewItemPlaceholder && row.Template == NewRowControlTemplate)) return;
            BeginEditOnNewRow(row);
        }
    }
}
