/*
 * Abstract base for grid columns that wraps each header value in a zero-padded Label and binds
 * that Label's tooltip to the column's own ToolTip dependency property. The static constructor
 * registers ToolTip and overrides the Header metadata, so every header assigned to a derived
 * column first passes through HeaderCoerceCallBack. GetSettingsKey builds a key from the binding
 * path or paths of the column. Derived columns share the margin and padding constants and the
 * nested helper, which focuses an editing TextBox.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Geolog.Helpers;

namespace Geolog.AdditionalControls.DataGridColumns
{
    public abstract class ToolTipColumn : DataGridBoundColumn, IExtendedDataGridColumn
    {
        private const string ToolTipPropname = "ToolTip";

        /// <summary>
        /// Binding to this instance's ToolTip property, built once in the constructor so the coerce
        /// callback can attach it to every header Label it creates.
        /// </summary>
        private readonly Binding _toolTipBind;

        public DataGrid ParentDataGrid
        {
            get { return DataGridOwner; }
        }

        /// <summary>
        /// Write-only; it only stores the value. The header reads it back through the binding, so a
        /// later assignment also updates an existing header's tooltip.
        /// </summary>
        public object ToolTip
        {
            set { SetValue(ToolTipProperty, value); }
        }

        public static readonly DependencyProperty ToolTipProperty;

        static ToolTipColumn()
        {
            ToolTipProperty = DependencyProperty.Register(ToolTipPropname, typeof (object), typeof (ToolTipColumn));

            // With this override, the stored Header becomes the Label returned by the coerce
            // callback rather than the raw value; the change callback does nothing.
            DataGridColumn.HeaderProperty.OverrideMetadata(typeof (ToolTipColumn),
                                                           new FrameworkPropertyMetadata(OnHeaderChanged,
                                                                                         HeaderCoerceCallBack));
        }

        protected ToolTipColumn()
        {
            _toolTipBind = new Binding(ToolTipPropname) {Source = this};
        }

        private static readonly Thickness ZeroThikness = new Thickness(0);

        protected static readonly Thickness TextBlockMargin = new Thickness(3.5, 0, 3.5, 0);
        protected static readonly Thickness TextBoxMargin = new Thickness(-1, -1, -1, -1);
        protected static readonly Thickness TextBoxPadding = new Thickness(1, 0, .5, 0);

        private static object HeaderCoerceCallBack(DependencyObject d, object basevalue)
        {
            var col = d as ToolTipColumn;
            if (col == null)
            {
                return basevalue;
            }

            // A string header becomes a wrapping TextBlock inside the Label, so Header "Depth"
            // yields a Label holding a TextBlock "Depth"; any other content goes into the Label as
            // it is.
            var lbl = new Label{ Content = basevalue is string
                ? new TextBlock{ Text = (string)basevalue, TextWrapping = TextWrapping.Wrap }
                : basevalue };
            lbl.Padding = ZeroThikness;
            lbl.Margin = ZeroThikness;

            BindingOperations.SetBinding(lbl, FrameworkElement.ToolTipProperty, col._toolTipBind);
            return lbl;
        }

        private static void OnHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        protected static class ColumnHelper
        {
            /// <summary>
            /// When text was entered, it restores that text, moves the caret to its end if the text
            /// is not empty, and clears the ref flag so the next call selects all instead;
            /// otherwise it selects the whole content.
            /// </summary>
            public static void FocusOnTextBox(TextBox editingElement, ref bool textWasEntered, string prevEnteredText)
            {
                editingElement.Focus();
                if (textWasEntered)
                {
                    editingElement.Text = prevEnteredText;
                    textWasEntered = false;

                    if (string.IsNullOrEmpty(editingElement.Text) == false)
                    {
                        editingElement.CaretIndex = editingElement.Text.Length;
                    }
                }
                else
                {
                    editingElement.SelectAll();
                }
            }
        }

        /// <summary>
        /// A plain Binding gives its property path; a MultiBinding or PriorityBinding joins its
        /// child paths with "_", so paths A and B give "A_B". Each child must be a Binding, because
        /// Cast throws otherwise; any other binding type yields null.
        /// </summary>
        public virtual string GetSettingsKey()
        {
            var binding = Binding as Binding;
            if (binding != null)
            {
                return CommonHelpers.GetPropertyPath(binding.Path);
            }

            var multiBinding = Binding as MultiBinding;
            if (multiBinding != null)
            {
                return string.Join("_",
                                   multiBinding.Bindings.Cast<Binding>()
                                               .Select(b => CommonHelpers.GetPropertyPath(b.Path)));
            }

            var pb = Binding as PriorityBinding;
            if (pb != null)
            {
                return string.Join("_",
                                   pb.Bindings.Cast<Binding>()
                                     .Select(b => CommonHelpers.GetPropertyPath(b.Path)));
            }

            return null;
        }
    }
}
