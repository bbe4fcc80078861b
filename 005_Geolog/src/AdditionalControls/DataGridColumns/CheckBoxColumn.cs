/*
 * Shows a bool as a centered CheckBox that writes straight to the data item, with no DataGrid edit
 * mode. The Binding setter replaces any plain Binding with a two-way binding that commits on each
 * change. GenerateElement binds each cell's CheckBox to that binding, so a click updates the
 * source at once. Because the column is read-only, the grid never opens an editor. Keyboard input
 * arrives through InvokeEditOnTextInput instead, which flips the CheckBox in the cell when a space
 * is typed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;

namespace Geolog.AdditionalControls.DataGridColumns
{
    /// <summary>
    /// Колонка с CheckBox.
    /// </summary>
    internal class CheckBoxColumn : ToolTipColumn, ITextInputEditableColumn
    {
        /// <inheritdoc />
        public CheckBoxColumn()
        {
            // Read-only keeps the DataGrid from entering cell edit mode, which would call
            // GenerateEditingElement and throw; the display CheckBox itself stays clickable.
            IsReadOnly = true;
        }

        /// <inheritdoc />
        public override BindingBase Binding
        {
            set
            {
                if (value is Binding b)
                {
                    // Only the path is taken from the given binding, so its converter, source and
                    // other settings are dropped; the new binding updates the source on every
                    // change of IsChecked.
                    var bindingTwoWay = new Binding(b.Path.GetPropertyPath())
                    {
                        Mode = BindingMode.TwoWay,
                        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                    };

                    base.Binding = bindingTwoWay;
                }
                else
                {
                    base.Binding = value;
                }
            }
        }

        /// <inheritdoc />
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // The blank new-item row has no data item to bind, so its cell stays empty.
            if (dataItem == CollectionView.NewItemPlaceholder)
            {
                return null;
            }

            var checkBox = new CheckBox
            {
                IsTabStop = false,
                IsHitTestVisible = true,
                IsThreeState = false,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };

            BindingOperations.SetBinding(checkBox, ToggleButton.IsCheckedProperty, Binding);

            return checkBox;
        }

        /// <inheritdoc />
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            throw new GeologException("Эта колонка не предусматрывает режима редактирования");
        }

        /// <summary>
        /// Вызов перехода в режим редактирования по вводу с клавиатуры.
        /// </summary>
        /// <param name="cell">Ячейка, в которой необходимо начать редактирование.</param>
        /// <param name="e">Данные о событии ввода текста.</param>
        public void InvokeEditOnTextInput(DataGridCell cell, TextCompositionEventArgs e)
        {
            if (e.Text != " ")
            {
                return;
            }

            // The value is set on the cell's CheckBox rather than on the source, and the two-way
            // binding carries it to the data item: true becomes false, false becomes true, and
            // null stays null.
            if (cell.FindVisualUiChild<CheckBox>() is { } checkbox)
            {
                checkbox.SetCurrentValue(ToggleButton.IsCheckedProperty, checkbox.IsChecked is { } val ? !val : null);
            }
        }

        /// <summary>
        /// Можно ли редактировать колонку по тексту?
        /// </summary>
        public bool CanEdit { get { return true; } }
    }
}
