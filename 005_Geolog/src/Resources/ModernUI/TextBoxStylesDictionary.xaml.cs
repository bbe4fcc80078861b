/*
 * Handles text-box style events. Escape reverts an edited binding to its source value, Ctrl+Enter
 * inserts a line break in multiline boxes, plain Enter is consumed in them, and losing focus
 * scrolls the text back or hands off to a helper.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Geolog.AdditionalControls;
using Geolog.AdditionalControls.TextBoxes;
using Geolog.Helpers;
using JetBrains.Annotations;

namespace Geolog.ResourceDictionaries.ModernUI
{
    [UsedImplicitly]
    partial class TextBoxStylesDictionary
    {
        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            // A null sender makes ScrollToHome throw NullReferenceException, which is swallowed,
            // but a sender of another type still fails the cast.
            try
            {
                ((DoubleTextBox)sender).ScrollToHome();
            }
            catch (NullReferenceException)
            {
                // ignored
            }
        }
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || e.Key != Key.Escape) return;
            if (!(sender is TextBox textbox)) return;
            // Escape is left alone when FindVisualUiParent finds one of these hosts. Otherwise
            // UpdateTarget reloads the text from the binding source, discarding edits not yet
            // pushed back.
            if (textbox.FindVisualUiParent<AutoCompleteTextBox>() != null) return;
            if (textbox.FindVisualUiParent<ComboBox>() != null) return;
            if (textbox.FindVisualUiParent<DatePicker>() != null) return;
            if (textbox.FindVisualUiParent<DataGrid>() != null) return;

            var bindingExp = textbox.GetBindingExpression(TextBox.TextProperty);
            if (bindingExp != null && bindingExp.IsDirty) bindingExp.UpdateTarget();
        }
        
        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Handled && e.Key == Key.Return && e.KeyboardDevice.Modifiers == ModifierKeys.Control)
            {
                var textbox = sender as TextBox;
                if (textbox == null) return;
                if (!textbox.AcceptsReturn) return;
                e.Handled = true;
                var caretIndex = textbox.CaretIndex;
                // With no selection, the line break goes in at the caret, and a null Text becomes
                // just the line break.
                if (string.IsNullOrEmpty(textbox.SelectedText))
                {
                    textbox.Text = textbox.Text == null ? Environment.NewLine : textbox.Text.Insert(caretIndex, Environment.NewLine);
                    // Steps the caret past the whole of Environment.NewLine, which is two characters on
                    // Windows.
                    textbox.CaretIndex = caretIndex + Environment.NewLine.Length;
                }
                else
                {
                    // This counts the characters after the selection so the caret can sit right
                    // after the inserted break. For "abcdef" with "cd" selected, trailCount is 2,
                    // the text becomes "ab" plus NewLine plus "ef" (length 6 on Windows), and the
                    // caret lands at 4.
                    var trailCount = textbox.Text == null ? 0 : textbox.Text.Length - textbox.SelectionStart - textbox.SelectionLength;
                    textbox.Text = textbox.Text == null ? Environment.NewLine : textbox.Text.Remove(textbox.SelectionStart, textbox.SelectionLength).Insert(textbox.SelectionStart, Environment.NewLine);
                    textbox.CaretIndex = textbox.Text.Length - trailCount;
                }
            }

            // fix for DataGrid annoying behaviour https://stackoverflow.com/questions/32548351/how-to-fix-datagrid-enter-behave-funny
            if (!e.Handled && e.Key == Key.Return && e.KeyboardDevice.Modifiers == ModifierKeys.None)
            {
                var textbox = sender as TextBox;
                if (textbox == null) return;
                // Handling plain Enter in the preview stage stops it from reaching the box's own
                // line-break handling. As a result, only Ctrl+Enter, handled above, adds lines.
                if (textbox.AcceptsReturn)
                {
                    e.Handled = true;
                }
            }
        }

        private void txtbox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            LostKeyBoardFocusHelper.LostKeyboardFocus(sender, e);
        }
    }
}
