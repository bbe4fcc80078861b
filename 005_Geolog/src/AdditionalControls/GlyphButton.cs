/*
 * Defines a button that shows a glyph object and a caption text block from its template. The
 * caption block is collapsed while the caption is empty, and three places keep this true: the
 * property-changed callback, the Caption setter and OnApplyTemplate, which covers a caption set
 * before the template existed.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.AdditionalControls
{
    /// <summary>
    /// Кнопка со значком и заголовком.
    /// </summary>
    [TemplatePart(Name = "CaptionTextBlock", Type = typeof(TextBlock))]
    internal sealed class GlyphButton : Button
    {
        /// <summary>
        /// Идентификатор зависимого свойства "Значок кнопки".
        /// </summary>
        public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register("Glyph",
            typeof(object), typeof(GlyphButton));

        /// <summary>
        /// Идентификатор зависимого свойства "Текст кнопки".
        /// </summary>
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption",
            typeof(string), typeof(GlyphButton), new PropertyMetadata(string.Empty, OnCaptionChanged));

        /// <summary>
        /// Runs for every change of CaptionProperty, including changes made by bindings and styles.
        /// Before the template is applied, the text block is unknown and nothing happens here.
        /// </summary>
        private static void OnCaptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = (GlyphButton)d;
            if (button._captionTextBlock != null)
            {
                button._captionTextBlock.Visibility = string.IsNullOrEmpty((string)e.NewValue)
                    ? Visibility.Collapsed
                    : Visibility.Visible;
            }
        }

        private TextBlock _captionTextBlock;

        /// <summary>
        /// With the default style key set to Button, the theme's Button style applies to this
        /// control, so a template containing CaptionTextBlock has to come from a style or template
        /// set on the control.
        /// </summary>
        static GlyphButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GlyphButton),
                new FrameworkPropertyMetadata(typeof(Button)));
        }

        /// <summary>
        /// Значок кнопки.
        /// </summary>
        public object Glyph
        {
            get => GetValue(GlyphProperty);
            set => SetValue(GlyphProperty, value);
        }

        /// <summary>
        /// Текст кнопки.
        /// </summary>
        public string Caption
        {
            get => (string)GetValue(CaptionProperty);
            set
            {
                // Visibility is also updated by the property-changed callback, so a binding or
                // style that sets CaptionProperty directly is handled too.
                SetValue(CaptionProperty, value);
                if (_captionTextBlock != null)
                {
                    _captionTextBlock.Visibility = string.IsNullOrEmpty(value)
                        ? Visibility.Collapsed
                        : Visibility.Visible;
                }
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // If the template has no TextBlock named CaptionTextBlock, the field stays null and
            // every visibility update is skipped.
            _captionTextBlock = Template.FindName("CaptionTextBlock", this) as TextBlock;
            // Applies the starting visibility, because the caption may have been set before the
            // template was applied.
            if (_captionTextBlock != null && string.IsNullOrWhiteSpace(Caption))
            {
                _captionTextBlock.Visibility = Visibility.Collapsed;
            }
        }
    }
}
