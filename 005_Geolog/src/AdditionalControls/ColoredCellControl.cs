/*
 * A Border whose only child is a TextBlock made in the constructor. The change callbacks of Text
 * and Color copy each new value into that TextBlock's Text and the Border's Background, so a
 * binding on either property reaches the visuals.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Geolog.AdditionalControls
{
    /// <summary>
    /// A grid cell's text on a background of its own colour.
    /// </summary>
    internal sealed class ColoredCellControl : Border
    {
        /// <summary>
        /// The callback runs only on a change, so the null default writes nothing and the label
        /// keeps its own empty text.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text",
            typeof(string), typeof(ColoredCellControl), new PropertyMetadata(null, (d, e) => ((ColoredCellControl)d).Label.Text = (string)e.NewValue));

        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color",
            typeof(Brush), typeof(ColoredCellControl), new PropertyMetadata(null, (d, e) => ((ColoredCellControl)d).Background = (Brush)e.NewValue));

        public ColoredCellControl()
        {
            Label = new TextBlock { Margin = new Thickness(2, 0, 2, 0) };
            Child = Label;
        }

        public TextBlock Label { get; }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Brush Color
        {
            get { return (Brush)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
    }
}
