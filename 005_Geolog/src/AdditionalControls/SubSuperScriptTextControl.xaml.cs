/*
 * A WPF user control shows a parameter name as normal text with optional subscript and superscript
 * text, held in three string dependency properties that the XAML can bind to. The static factory
 * GetControl fills them from a ParamInfo and leaves the subscript and superscript unset when asked
 * to hide them. When both end up null, it switches the grid columns and text wrapping so that the
 * name alone is centred.
 */
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Geolog.AdditionalControls
{
    /// <summary>
    /// Логика взаимодействия для SubSuperScriptTextControl.xaml
    /// </summary>
    [ValueConversion(typeof(double), typeof(double))]
    internal sealed partial class SubSuperScriptTextControl : UserControl
    {
        public const double NormalToSubSuperScriptRatio = 1.25;

        /// <summary>
        /// Registered with default metadata, so the default value is null, and GetControl relies on
        /// that null when it decides to centre.
        /// </summary>
        public static readonly DependencyProperty NormalTextProperty = DependencyProperty.Register(
            "NormalText", typeof(string), typeof(SubSuperScriptTextControl), new PropertyMetadata());

        public static readonly DependencyProperty SubscriptTextProperty = DependencyProperty.Register(
            "SubscriptText", typeof(string), typeof(SubSuperScriptTextControl), new PropertyMetadata());

        public static readonly DependencyProperty SuperscriptTextProperty = DependencyProperty.Register(
            "SuperscriptText", typeof(string), typeof(SubSuperScriptTextControl), new PropertyMetadata());

        public SubSuperScriptTextControl()
        {
            InitializeComponent();
        }

        public static SubSuperScriptTextControl GetControl(Options.UI.ParamsInfo.ParamInfo probeParamsInfo, bool hideSubSuperScriptText = false)
        {
            SubSuperScriptTextControl control = new SubSuperScriptTextControl()
            {
                NormalText = probeParamsInfo.Name,
            };

            // When hiding, both side texts stay null, so the centring branch below always runs.
            if (!hideSubSuperScriptText)
            {
                control.SubscriptText = probeParamsInfo.NameSubscript;
                control.SuperscriptText = probeParamsInfo.NameSuperscript;
            }
            
            // Only null counts as absent; an empty string keeps the default column layout.
            if (control.SubscriptText == null && control.SuperscriptText == null)
            {
                // Если нет ни нижнего, ни верхнего текста, то меняем параметры так, чтобы текст центрировался.
                control.MainTextColumn.Width = new GridLength(1, GridUnitType.Star);
                // The main column now takes the star share of the width, and the side column
                // shrinks to fit its content.
                control.OtherTextColumn.Width = new GridLength(1, GridUnitType.Auto);
                // A long name can wrap onto more lines within the star-sized column.
                control.NormalTextBlock.TextWrapping = TextWrapping.WrapWithOverflow;
            }

            return control;
        }

        public string NormalText
        {
            get { return (string)GetValue(NormalTextProperty); }
            set { SetValue(NormalTextProperty, value); }
        }

        public string SubscriptText
        {
            get { return (string)GetValue(SubscriptTextProperty); }
            set { SetValue(SubscriptTextProperty, value); }
        }

        public string SuperscriptText
        {
            get { return (string)GetValue(SuperscriptTextProperty); }
            set { SetValue(SuperscriptTextProperty, value); }
        }
    }
}
