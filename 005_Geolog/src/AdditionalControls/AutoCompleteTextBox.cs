/*
 * A WPF text box with a filtered suggestion popup, used to pick one item of ItemsSource by its
 * DisplayMember text or to type free text. Once the template is applied, InitControl wires the
 * editor, popup, list and button parts. Typing refilters and opens the list, arrow keys move a
 * highlight that is copied into the editor, and Return, a click or loss of focus commits. A commit
 * pushes the editor text into Text with SetCurrentValue and writes the chosen item straight to the
 * DataContext property named by the SelectedItem binding path. Pushes still owed are tracked in
 * _needTextUpdate and _needSelItemUpdate, the _isUpdating flags stop programmatic writes from
 * re-entering the change handlers, and long suggestion lists show 25 items at once and append the
 * rest in batches from a worker thread.
 */
namespace Geolog.AdditionalControls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Dynamic;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Threading;
    using Geolog.Helpers;
    using Geolog.Helpers.Exceptions;

    /// <summary>
    /// InitControl throws if the editor, popup, selector or button part is missing; the two content
    /// presenters are looked up only when EditorPreContent or EditorPostContent is set.
    /// </summary>
    [TemplatePart(Name = PartEditor, Type = typeof(TextBox))]
    [TemplatePart(Name = PartPopup, Type = typeof(Popup))]
    [TemplatePart(Name = PartSelector, Type = typeof(Selector))]
    [TemplatePart(Name = PartOpenDropDownBtn, Type = typeof(Button))]
    [TemplatePart(Name = PartEditorPreContent, Type = typeof(ContentPresenter))]
    [TemplatePart(Name = PartEditorPostContent, Type = typeof(ContentPresenter))]
    internal sealed class AutoCompleteTextBox : Control, ISupportCleanUp
    {
        #region Private類

        /// <summary>
        /// Placeholder entry put first in the suggestion list when ShowClearSelectionItem is set.
        /// As a DynamicObject it answers a lookup of the DisplayMember name with
        /// ClearSelectionItemText, so a binding on that path shows the text. Every commit path
        /// turns it into null or empty text.
        /// </summary>
        private sealed class ClearSelectionItem : DynamicObject
        {
            private readonly string _memberName;
            private readonly string _memberValue;

            public ClearSelectionItem(string memberName, string memberValue)
            {
                this._memberName = memberName;
                this._memberValue = memberValue;
            }

            /// <summary>
            /// Only the configured member name is answered; any other name falls back to
            /// DynamicObject, which reports the member as missing.
            /// </summary>
            public override bool TryGetMember(GetMemberBinder binder, out object result)
            {
                if (binder.Name == _memberName)
                {
                    result = _memberValue;
                    return true;
                }
                return base.TryGetMember(binder, out result);
            }
        }

        #endregion
        #region Private поля

        /// <summary>
        /// Orders suggestions; InitControl gives it DisplayMember as its only sort column.
        /// </summary>
        private readonly AlphanumComparator _comparer;
        private const string PartEditor = "PART_Editor";
        private const string PartPopup = "PART_Popup";
        private const string PartSelector = "PART_Selector";
        private const string PartOpenDropDownBtn = "PART_OpenDropDownBtn";
        private const string PartEditorPreContent = "PART_EditorPreContent";
        private const string PartEditorPostContent = "PART_EditorPostContent";
        /// <summary>
        /// Makes InitControl run once, so a second template application does not wire the handlers
        /// again.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// True when Text had a binding at init time; then the bound Text, not SelectedItem, is
        /// what the editor reverts to.
        /// </summary>
        private bool _isTextBindingDefined;
        /// <summary>
        /// Set by a DataContext change and consumed by the next SelectedItem change, which is then
        /// handled as loading a new record rather than as a user choice.
        /// </summary>
        private bool _selDataContextChanged;
        /// <summary>
        /// Set by a DataContext change and consumed by the next Text change, which is then only
        /// displayed.
        /// </summary>
        private bool _textDataContextChanged;
        /// <summary>
        /// Raised while UpdateSelItemSource writes the source, so
        /// SelectedItemPropertyChangedCallback ignores any change arriving during the write.
        /// </summary>
        private bool _isUpdatingSelItemSource;
        /// <summary>
        /// Raised while UpdateTextSource pushes the editor text into Text, so
        /// TextPropertChangedCallBack does not copy it back.
        /// </summary>
        private bool _isUpdatingTextSource;
        /// <summary>
        /// Raised around programmatic editor writes so Editor_OnTextChanged does not treat them as
        /// typing.
        /// </summary>
        private bool _isUpdatingText;
        /// <summary>
        /// _needSelItemUpdate and _needTextUpdate mark a selection or text still owed to the
        /// source; they are cleared when the value is pushed, by SetEditorText with false, or by a
        /// cancel.
        /// </summary>
        private bool _needSelItemUpdate;
        private bool _needTextUpdate;
        /// <summary>
        /// Candidate item for the next UpdateSelItemSource; a null candidate writes null to the
        /// source.
        /// </summary>
        private object _currentSelected;
        /// <summary>
        /// Editor text as last typed by the user; it comes back when the highlight returns to none
        /// or when Escape closes the open list.
        /// </summary>
        private string _filter;
        private Popup _popup;
        private Button _openDropBtn;
        private TextBox _editor;
        private Selector _itemsSelector;
        /// <summary>
        /// The list's scroll bar; presses over it are left to scroll instead of committing.
        /// </summary>
        private ScrollBar _itemsSelectorScrollBar;
        private ScrollViewer _itemsSelectorScrollViewer;
        /// <summary>
        /// Element that had focus when the drop-down button was pressed; ReturnFocusToPrevious
        /// gives focus back to it after a commit.
        /// </summary>
        private IInputElement _focused;
        /// <summary>
        /// Incremented by each OpenDropDown; queued background batches compare against it to drop
        /// items that belong to an older list.
        /// </summary>
        private int _suggestionsVersion;

        #endregion
        #region Properties

        #region DependencyProperties

        public static readonly DependencyProperty TextPaddingProperty =
            DependencyProperty.Register(
                "TextPadding",
                typeof(Thickness),
                typeof(AutoCompleteTextBox),
                new PropertyMetadata(new Thickness(2, 1, 1, 1)));

        /// <summary>
        /// Set true only by OpenDropDown, and only when the list has items and keyboard focus is
        /// inside the control.
        /// </summary>
        public static readonly DependencyProperty IsDropDownOpenProperty =
            DependencyProperty.Register(
                "IsDropDownOpen",
                typeof(bool),
                typeof(AutoCompleteTextBox),
                new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(
                "IsReadOnly",
                typeof(bool),
                typeof(AutoCompleteTextBox),
                new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register(
                "ItemTemplate",
                typeof(DataTemplate),
                typeof(AutoCompleteTextBox),
                new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(
                "SelectedItem",
                typeof(object),
                typeof(AutoCompleteTextBox),
                new FrameworkPropertyMetadata(null, SelectedItemPropertyChangedCallback));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                "Text",
                typeof(string),
                typeof(AutoCompleteTextBox),
                new FrameworkPropertyMetadata(string.Empty, TextPropertChangedCallBack));

        public static readonly DependencyProperty WaterMarkProperty =
            DependencyProperty.Register(
                "WaterMark",
                typeof(string),
                typeof(AutoCompleteTextBox),
                new FrameworkPropertyMetadata(string.Empty));

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(
                "ItemsSource",
                typeof(IEnumerable),
                typeof(AutoCompleteTextBox),
                new PropertyMetadata(null));

        public static readonly DependencyProperty TextAlignmentProperty =
            DependencyProperty.Register(
                "TextAlignment",
                typeof(TextAlignment),
                typeof(AutoCompleteTextBox),
                new PropertyMetadata(TextAlignment.Left));

        /// <summary>
        /// Read once in InitControl; when true the editor's LostKeyboardFocus also runs the
        /// lost-focus commit.
        /// </summary>
        public static readonly DependencyProperty AllowUpdateBindingOnLostFocusProperty =
            DependencyProperty.Register(
                "AllowUpdateBindingOnLostFocus",
                typeof(bool),
                typeof(AutoCompleteTextBox),
                new PropertyMetadata(true));

        /// <summary>
        /// Lets text that matches no item count as valid and be pushed to Text.
        /// </summary>
        public static readonly DependencyProperty AllowInvalidItemsProperty =
            DependencyProperty.Register(
                "AllowInvalidItems",
                typeof(bool),
                typeof(AutoCompleteTextBox),
                new PropertyMetadata(false));

        /// <summary>
        /// Lets PrepareToLeaveFocus commit even while the drop-down is open.
        /// </summary>
        public static readonly DependencyProperty AllowExitOnReturnProperty =
            DependencyProperty.Register(
                "AllowExitOnReturn",
                typeof(bool),
                typeof(AutoCompleteTextBox),
                new PropertyMetadata(false));

        /// <summary>
        /// Computed by the control: true when the text matches an item or is allowed by
        /// AllowInvalidItems or AllowEmptyItem.
        /// </summary>
        public static readonly DependencyProperty IsTextValidProperty =
            DependencyProperty.Register(
                "IsTextValid",
                typeof(bool),
                typeof(AutoCompleteTextBox),
                new PropertyMetadata(false));

        public static readonly DependencyProperty AllowEmptyItemProperty =
            DependencyProperty.Register(
                "AllowEmptyItem",
                typeof(bool),
                typeof(AutoCompleteTextBox),
                new PropertyMetadata(false));

        /// <summary>
        /// When true, a Text change from outside selects the item whose display text equals it.
        /// </summary>
        public static readonly DependencyProperty UpdateSelectionWithTextProperty =
            DependencyProperty.Register(
                "UpdateSelectionWithText",
                typeof(bool),
                typeof(AutoCompleteTextBox),
                new PropertyMetadata(false));

        /// <summary>
        /// When true, Return and mouse commits only mark text and selection as pending; they are
        /// pushed when the editor loses focus.
        /// </summary>
        public static readonly DependencyProperty CommitSelectionOnLostFocusProperty =
            DependencyProperty.Register(
                "CommitSelectionOnLostFocus",
                typeof(bool),
                typeof(AutoCompleteTextBox),
                new PropertyMetadata(false));

        public static readonly DependencyProperty DisableSuggestionsSortingProperty =
            DependencyProperty.Register(
                "DisableSuggestionsSorting",
                typeof(bool),
                typeof(AutoCompleteTextBox),
                new PropertyMetadata(false));

        /// <summary>
        /// Initial MaxWidth of the list and, after a long list has finished loading, the lowest
        /// MaxWidth it gets.
        /// </summary>
        public static readonly DependencyProperty MaxDropdownWidthProperty =
            DependencyProperty.Register(
                "MaxDropdownWidth",
                typeof(double),
                typeof(AutoCompleteTextBox),
                new PropertyMetadata(260.0));


        #endregion
        #region Обычные свойства

        public Thickness TextPadding
        {
            get { return (Thickness)GetValue(TextPaddingProperty); }
            set { SetValue(TextPaddingProperty, value); }
        }

        public IEnumerable ItemsSource
        {
            private get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            private set { SetValue(IsDropDownOpenProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public object SelectedItem
        {
            private get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public string WaterMark
        {
            get { return (string)GetValue(WaterMarkProperty); }
            set { SetValue(WaterMarkProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)GetValue(TextAlignmentProperty); }
            set { SetValue(TextAlignmentProperty, value); }
        }

        public bool AllowInvalidItems
        {
            private get { return (bool) GetValue(AllowInvalidItemsProperty); }
            set { SetValue(AllowInvalidItemsProperty, value); }
        }

        public bool AllowUpdateBindingOnLostFocus
        {
            private get { return (bool)GetValue(AllowUpdateBindingOnLostFocusProperty); }
            set { SetValue(AllowUpdateBindingOnLostFocusProperty, value); }
        }

        public bool AllowExitOnReturn
        {
            private get { return (bool)GetValue(AllowExitOnReturnProperty); }
            set { SetValue(AllowExitOnReturnProperty, value); }
        }

        public bool AllowEmptyItem
        {
            private get { return (bool)GetValue(AllowEmptyItemProperty); }
            set { SetValue(AllowEmptyItemProperty, value); }
        }

        public bool IsTextValid
        {
            get { return (bool)GetValue(IsTextValidProperty); }
            private set { SetValue(IsTextValidProperty, value); }
        }

        public bool UpdateSelectionWithText
        {
            private get { return (bool)GetValue(UpdateSelectionWithTextProperty); }
            set { SetValue(UpdateSelectionWithTextProperty, value); }
        }

        public bool CommitSelectionOnLostFocus
        {
            private get { return (bool)GetValue(CommitSelectionOnLostFocusProperty); }
            set { SetValue(CommitSelectionOnLostFocusProperty, value); }
        }

        public bool DisableSuggestionsSorting
        {
            private get { return (bool)GetValue(DisableSuggestionsSortingProperty); }
            set { SetValue(DisableSuggestionsSortingProperty, value); }
        }

        public double MaxDropdownWidth
        {
            get { return (double)GetValue(MaxDropdownWidthProperty); }
            set { SetValue(MaxDropdownWidthProperty, value); }
        }

        /// <summary>
        /// Property path shown for each item; InitControl requires it, and the value "." together
        /// with a converter on the Text binding converts the whole item instead.
        /// </summary>
        public string DisplayMember { private get; set; }

        public SearchModes SearchMode { private get; set; }

        /// <summary>
        /// Read in InitControl to create the clear item and in GetSuggestions to put it first.
        /// </summary>
        public bool ShowClearSelectionItem { private get; set; }

        public string ClearSelectionItemText { private get; set; }

        /// <summary>
        /// Both content values are cast to UIElement and placed in the template's pre and post
        /// presenters by InitControl.
        /// </summary>
        public object EditorPreContent { private get; set; }

        public object EditorPostContent { private get; set; }

        /// <summary>
        /// True makes the editor column Auto and the post-content column Star; false swaps them.
        /// </summary>
        public bool SetEditorAligmentAuto { private get; set; }
        #endregion
        #region Прочее

        /// <summary>
        /// AnywhereIgnoreCase matches the filter at any position and StartIgnoreCase only at
        /// position 0, both ignoring case in the invariant culture.
        /// </summary>
        public enum SearchModes
        {
            AnywhereIgnoreCase,
            StartIgnoreCase
        }

        /// <summary>
        /// Exposes the Type of the private clear item to outside code, for example to recognize it
        /// in SelectionChangedByKeys.
        /// </summary>
        public static readonly Type ClearSelectionItemType = typeof(ClearSelectionItem);

        private ClearSelectionItem _clearSelectionItem;

        #endregion
        #endregion
        #region Конструкторы

        /// <summary>
        /// Points the control at its default style and sets a default 1-pixel border and a default
        /// maximum height of 180.
        /// </summary>
        static AutoCompleteTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoCompleteTextBox), new FrameworkPropertyMetadata(typeof(AutoCompleteTextBox)));
            BorderThicknessProperty.OverrideMetadata(typeof(AutoCompleteTextBox), new FrameworkPropertyMetadata(new Thickness(1)));
            MaxHeightProperty.OverrideMetadata(typeof(AutoCompleteTextBox), new FrameworkPropertyMetadata(180.0));
        }

        /// <summary>
        /// StartIgnoreCase is set explicitly because the enum's default value is
        /// AnywhereIgnoreCase; the comparer starts with no sort columns until InitControl adds
        /// DisplayMember.
        /// </summary>
        public AutoCompleteTextBox()
        {
            this.SearchMode = SearchModes.StartIgnoreCase;
            this._comparer = new AlphanumComparator(new List<ExtendedKeyvaluePair<string, bool>>());
        }

        #endregion
        /// <summary>
        /// Updates the editor when SelectedItem changes; changes made during UpdateSelItemSource or
        /// before the template is ready are ignored.
        /// </summary>
        private static void SelectedItemPropertyChangedCallback(DependencyObject dep, DependencyPropertyChangedEventArgs e)
        {
            var autoCompleteTextBox = dep as AutoCompleteTextBox;

            if (autoCompleteTextBox == null || autoCompleteTextBox._isUpdatingSelItemSource || autoCompleteTextBox._editor == null)
            {
                return;
            }
            // The first change after a DataContext switch is a load: the flag is consumed and,
            // only when Text is not bound, the editor shows the new item's text without marking
            // anything pending.
            if (autoCompleteTextBox._selDataContextChanged)
            {
                autoCompleteTextBox._selDataContextChanged = false;
                if (!autoCompleteTextBox._isTextBindingDefined)
                {
                    autoCompleteTextBox.SetEditorText(autoCompleteTextBox.GetDisplayText(e.NewValue) ?? string.Empty, false);
                }
            }
            else
            {
                autoCompleteTextBox.UpdateTextFromSelected();

            }
        }

        /// <summary>
        /// Mirrors a Text change into the editor and revalidates it; changes pushed by
        /// UpdateTextSource are ignored.
        /// </summary>
        private static void TextPropertChangedCallBack(DependencyObject dep, DependencyPropertyChangedEventArgs e)
        {
            var autoCompleteTextBox = dep as AutoCompleteTextBox;

            if (autoCompleteTextBox == null || autoCompleteTextBox._isUpdatingTextSource || autoCompleteTextBox._editor == null)
            {
                return;
            }
            autoCompleteTextBox.SetEditorText((string)e.NewValue, false);
            autoCompleteTextBox.IsTextValid = autoCompleteTextBox.GetTextValidity((string)e.NewValue);
            // After a DataContext switch the first Text change is only displayed, so loading a
            // record does not also rewrite its selected item.
            if (autoCompleteTextBox._textDataContextChanged)
            {
                autoCompleteTextBox._textDataContextChanged = false;
                return;
            }
            if (autoCompleteTextBox.UpdateSelectionWithText)
            {
                autoCompleteTextBox.UpdateSelectedFromText();
            }
        }

        /// <summary>
        /// Raised with the editor text after each user edit; writes made through SetEditorText do
        /// not raise it.
        /// </summary>
        public event Action<string> EditorTextChanged;
        /// <summary>
        /// Raised after each arrow-key move with the highlighted item, which is null when the
        /// highlight returns to the typed text and may be the clear item.
        /// </summary>
        public event Action<object> SelectionChangedByKeys;

        /// <summary>
        /// Keeps IsDropDownOpen false after the popup closes for any reason, and clears the list's
        /// ItemsSource.
        /// </summary>
        private void Popup_OnClosed(object sender, EventArgs eventArgs)
        {
            this.IsDropDownOpen = false;
            this._itemsSelector.ItemsSource = null;
        }

        /// <summary>
        /// Toggles the list and shows all suggestions unfiltered. The focused element is remembered
        /// so a commit can return focus to it, and the editor takes focus because OpenDropDown
        /// opens only with keyboard focus inside the control.
        /// </summary>
        private void OpenDropBtn_OnClick(object sender, RoutedEventArgs e)
        {
            _focused = Keyboard.FocusedElement;
            if (!ReferenceEquals(_focused, _editor))
            {
                _editor.Focus();
            }

            if (IsDropDownOpen)
            {
                IsDropDownOpen = false;
                return;
            }
            OpenDropDown(true);
        }

        /// <summary>
        /// A press anywhere in the list except its scroll bar commits the item under the mouse;
        /// marking the event handled stops it routing further.
        /// </summary>
        private void ItemsSelector_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!_itemsSelectorScrollBar.IsMouseOver)
            {
                e.Handled = true;
                CommitMouseSelection();
            }
        }

        private void ItemsSelector_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((ListBox)this._itemsSelector).ScrollIntoView(this._itemsSelector.SelectedItem);
        }

        /// <summary>
        /// Escape cancels, Return commits and is swallowed, Down moves the highlight or opens the
        /// filtered list, and Up moves the highlight only while the list is open.
        /// </summary>
        private void Editor_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    CancelSelection();
                    break;
                case Key.Return:
                    CommitSelection();
                    e.Handled = true;
                    break;
                case Key.Down:
                    if (this.IsDropDownOpen)
                    {
                        IncrementSelection();
                    }
                    else
                    {
                        OpenDropDown(false);
                    }
                    break;
                case Key.Up:
                    if (this.IsDropDownOpen)
                    {
                        DecrementSelection();
                    }
                    break;
            }
        }

        private void Editor_OnLostFocus(object sender, RoutedEventArgs e)
        {
            txtbox_LostFocusEvent();
        }

        /// <summary>
        /// User typing marks both text and selection pending, stores the text as the filter,
        /// refilters the list and revalidates. It is skipped for SetEditorText writes and before
        /// InitControl has found the list.
        /// </summary>
        private void Editor_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (_isUpdatingText || this._itemsSelector == null)
            {
                return;
            }
            _needTextUpdate = true;
            _needSelItemUpdate = true;
            _filter = _editor.Text;
            OpenDropDown(false);
            IsTextValid = GetTextValidity(_filter);
            if (EditorTextChanged != null)
            {
                EditorTextChanged(_editor.Text);
            }
        }

        /// <summary>
        /// Arms the two one-shot flags so the next Text and SelectedItem changes are handled as a
        /// record load.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this._textDataContextChanged = true;
            this._selDataContextChanged = true;
        }

        /// <summary>
        /// Fallback item template: a right-aligned TextBlock bound to DisplayMember, parsed from
        /// XAML with the standard WPF and XAML namespaces.
        /// </summary>
        private DataTemplate GetDefaultTemplate()
        {
            var xaml = "<DataTemplate>" + "<TextBlock Text=\"{Binding " + this.DisplayMember + "}\" HorizontalAlignment=\"Right\"/>" + "</DataTemplate>";
            var parserContext = new ParserContext { XamlTypeMapper = new XamlTypeMapper(new string[0]) };

            parserContext.XmlnsDictionary.Add(string.Empty, "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
            parserContext.XmlnsDictionary.Add("x", "http://schemas.microsoft.com/winfx/2006/xaml");
            return (DataTemplate)XamlReader.Parse(xaml, parserContext);
        }

        /// <summary>
        /// Does nothing if the template lacks either named column.
        /// </summary>
        private void SetEditorAligment()
        {
            var column = (ColumnDefinition)this.Template.FindName("EditorColumn", this);
            var postContentColumn = (ColumnDefinition)this.Template.FindName("PostContentColumn", this);
            if (column != null && postContentColumn != null)
            {
                column.Width = new GridLength(1, this.SetEditorAligmentAuto ? GridUnitType.Auto : GridUnitType.Star);
                postContentColumn.Width = new GridLength(1, this.SetEditorAligmentAuto ? GridUnitType.Star : GridUnitType.Auto);
                this._editor.MinWidth = 50;
            }
        }

        /// <summary>
        /// Finds and checks the template parts, wires the handlers, supplies the default item
        /// template, shows the starting text and sets the sort column. Throws if a required part or
        /// DisplayMember is missing.
        /// </summary>
        private void InitControl()
        {
            if (_initialized)
            {
                return;
            }
            _initialized = true;
            this.DataContextChanged += this.OnDataContextChanged;
            _editor = (TextBox)Template.FindName(PartEditor, this);
            // The flag is read only here, so changing it after initialization has no effect.
            if (AllowUpdateBindingOnLostFocus)
            {
                _editor.LostKeyboardFocus += this.txtbox_LostKeyboardFocus;
            }

            _openDropBtn = (Button)Template.FindName(PartOpenDropDownBtn, this);
            _itemsSelector = (Selector)Template.FindName(PartSelector, this);
            _popup = (Popup)Template.FindName(PartPopup, this);
            
            if (_editor == null)
            {
                throw new ResourceKeyNotFoundException("Поле ввода не найдено в шаблоне элемента управления");
            }
            if (_popup == null)
            {
                throw new ResourceKeyNotFoundException("Вспливающее окно не найдено в шаблоне элемента управления");
            }
            if (_itemsSelector == null)
            {
                throw new ResourceKeyNotFoundException("Список вариантов не найден в шаблоне элемента управления");
            }
            if (_openDropBtn == null)
            {
                throw new ResourceKeyNotFoundException("Кнопка открытия списка не найдена в шаблоне элемента управления");
            }
            if (string.IsNullOrWhiteSpace(DisplayMember))
            {
                throw new ArgumentException("DisplayMember не задан");
            }
            
            if (EditorPreContent != null)
            {
                var editorPreContent = (ContentPresenter)this.Template.FindName(PartEditorPreContent, this);
                editorPreContent.Content = (UIElement)EditorPreContent;
            }
            if (EditorPostContent != null)
            {
                var editorPostContent = (ContentPresenter)this.Template.FindName(PartEditorPostContent, this);
                editorPostContent.Content = (UIElement)EditorPostContent;
            }
            this.SetEditorAligment();

            // Templates are applied first so the inner ScrollViewer and ScrollBar exist to be
            // found; the mouse handler and OpenDropDown use both.
            _itemsSelector.ApplyTemplate();
            this._itemsSelector.MaxWidth = this.MaxDropdownWidth;
            _itemsSelectorScrollViewer = _itemsSelector.FindVisualUiChild<ScrollViewer>();
            _itemsSelectorScrollViewer.ApplyTemplate();
            _itemsSelectorScrollBar = _itemsSelectorScrollViewer.FindVisualUiChild<ScrollBar>();
            _itemsSelectorScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;

            _editor.TextChanged += Editor_OnTextChanged;
            _editor.PreviewKeyDown += Editor_OnPreviewKeyDown;
            _editor.LostFocus += Editor_OnLostFocus;
            _popup.Closed += Popup_OnClosed;
            _itemsSelector.SelectionChanged += ItemsSelector_OnSelectionChanged;
            _itemsSelector.PreviewMouseDown += ItemsSelector_OnPreviewMouseDown;

            // SetCurrentValue keeps any binding or style on ItemTemplate in place.
            if (ItemTemplate == null)
            {
                this.SetCurrentValue(ItemTemplateProperty, GetDefaultTemplate());
            }
            _openDropBtn.Click += OpenDropBtn_OnClick;
            // Whether Text is bound decides the starting text: the bound Text, else the display
            // text of SelectedItem.
            this._isTextBindingDefined = (BindingOperations.GetBinding(this, TextProperty) != null);
            this.SetEditorText(this._isTextBindingDefined ? this.Text : this.GetDisplayText(this.SelectedItem), false);
            this.IsTextValid = GetTextValidity(this.Text);
            // Sorting uses DisplayMember, paired with true, as its only column.
            _comparer.SortCols.Clear();
            _comparer.SortCols.Add(new ExtendedKeyvaluePair<string, bool>(DisplayMember, true));
            // Created once here, so ShowClearSelectionItem and ClearSelectionItemText must be set
            // before the template is applied.
            if (ShowClearSelectionItem)
            {
                _clearSelectionItem = new ClearSelectionItem(DisplayMember, ClearSelectionItemText);
            }
        }

        /// <summary>
        /// Checked in order: no ItemsSource or AllowInvalidItems means valid; with AllowEmptyItem,
        /// empty text or a match is valid; otherwise only a match is. Example: with AllowEmptyItem
        /// false, "" is invalid, because FindObject never matches empty text.
        /// </summary>
        private bool GetTextValidity(string text)
        {
            if (ItemsSource == null || AllowInvalidItems)
            {
                return true;
            }
            bool flag = FindObject(text) == null;
            if (AllowEmptyItem)
            {
                if (string.IsNullOrEmpty(text) || !flag)
                {
                    return true;
                }
            }
            return !flag;
        }

        /// <summary>
        /// Returns the first list item whose ListBoxItem container has the mouse over it, or null
        /// when the pointer is over no item.
        /// </summary>
        private object GetMouseHoveredItem()
        {
            return (from entry in (from object item in _itemsSelector.Items select new { item, container = _itemsSelector.ItemContainerGenerator.ContainerFromItem(item) })
                    select new { entry, lItem = entry.container as ListBoxItem }
                    into b
                    where b.lItem != null && b.lItem.IsMouseOver
                    select b.entry.item).FirstOrDefault();
        }

        /// <summary>
        /// Writes the editor with change handling suppressed and puts the caret at the end. It sets
        /// _needTextUpdate to needUpdate, so passing false also clears a pending text push.
        /// </summary>
        private void SetEditorText(string text, bool needUpdate)
        {
            this._isUpdatingText = true;
            _editor.Text = text;
            if (text != null)
            {
                _editor.SelectionStart = text.Length;
                _editor.SelectionLength = 0;
            }
            _needTextUpdate = needUpdate;
            this._isUpdatingText = false;
        }

        /// <summary>
        /// Commits the clicked item, with the clear item turned into null. With
        /// CommitSelectionOnLostFocus the text and item are only marked pending; otherwise Text and
        /// the selected-item source are written at once. A click over no item commits null, which
        /// shows empty text.
        /// </summary>
        private void CommitMouseSelection()
        {
            object obj = GetMouseHoveredItem();
            if (obj is ClearSelectionItem)
            {
                obj = null;
            }
            var text = this.GetDisplayText(obj);
            if (this.CommitSelectionOnLostFocus)
            {
                SetEditorText(text, true);
                _currentSelected = obj;
                _needSelItemUpdate = true;
            }
            else
            {
                this.SetEditorText(text, false);
                this.UpdateTextSource();
                this._currentSelected = obj;
                this.UpdateSelItemSource();
            }
            this.IsDropDownOpen = false;
            // Text taken from a list item counts as valid without a recheck.
            this.IsTextValid = true;
            ReturnFocusToPrevious();
        }

        /// <summary>
        /// Null gives empty text. With DisplayMember "." and a converter on the Text binding, the
        /// converter gets the whole item; otherwise the DisplayMember path is read through
        /// CommonHelpers. A null result also gives empty text.
        /// </summary>
        private string GetDisplayText(object dataItem)
        {
            if (dataItem == null)
            {
                return string.Empty;
            }
            var b = (BindingOperations.GetBinding(this, TextProperty));
            object obj = (DisplayMember == "." && b != null && b.Converter != null) ? b.Converter.Convert(dataItem, typeof(string), null, null) : CommonHelpers.GetPropertyValue<object>(DisplayMember, dataItem);
            if (obj != null)
            {
                return obj.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Moves the highlight up: from no highlight (-1) it wraps to the last item, and from the
        /// first item it goes back to -1. Example with 3 items: -1, then 2, 1, 0, -1.
        /// </summary>
        private void DecrementSelection()
        {
            if (this._itemsSelector.SelectedIndex == -1)
            {
                this._itemsSelector.SelectedIndex = this._itemsSelector.Items.Count - 1;
            }
            else
            {
                Selector itemsSelector = this._itemsSelector;
                itemsSelector.SelectedIndex--;
            }
            ChangeSelection();
        }

        /// <summary>
        /// Rebuilds the list from GetSuggestions, with every item when allSuggestions is true and
        /// filtered by the editor text otherwise. The first 25 are added at once, nothing is
        /// highlighted, and the list opens only if it has items and keyboard focus is inside the
        /// control.
        /// </summary>
        private void OpenDropDown(bool allSuggestions)
        {
            // NaN lets the list size itself to the new content.
            this._itemsSelector.Width = double.NaN;
            // The new version makes batches still queued from an earlier call return without
            // adding items.
            int version = ++this._suggestionsVersion;
            // Materialized on the UI thread, so the worker below only indexes the array.
            var suggestions = GetSuggestions(allSuggestions ? null : this._editor.Text).ToArray();
            this._itemsSelector.Items.Clear();
            for (int i = 0; i < Math.Min(25, suggestions.Length); i++)
            {
                this._itemsSelector.Items.Add(suggestions[i]);
            }
            this._itemsSelector.SelectedIndex = -1;
            this.IsDropDownOpen = this._itemsSelector.HasItems && this.IsKeyboardFocusWithin;
            this._itemsSelectorScrollViewer.ScrollToTop();
            // With 25 or more items, MaxWidth is held at the current width so the appended items
            // cannot widen the list while they load.
            if (suggestions.Length >= 25)
            {
                _itemsSelector.MaxWidth = _itemsSelector.ActualWidth;

                // The rest is added in batches of 25. Example with 60 suggestions: items 0 to 24
                // now, then 25 to 49 and 50 to 59; j is set to end - 1 so the loop's j++ lands on
                // the next start.
                ThreadPool.QueueUserWorkItem(delegate(object state)
                {
                    for (int j = 25; j < suggestions.Length; j++)
                    {
                        // start and end are declared inside the loop so each queued lambda keeps
                        // its own bounds.
                        int start = j;
                        int end = j + 25;

                        if (end > suggestions.Length)
                        {
                            end = suggestions.Length;
                        }
                        j = end - 1;

                        // Invoke blocks the worker until the UI thread has added the batch at
                        // Background priority; the scroll position is restored after adding.
                        this.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() =>
                        {
                            if (version != this._suggestionsVersion)
                            {
                                return;
                            }
                            var offset = this._itemsSelectorScrollViewer.VerticalOffset;

                            for (int i = start; i < end; i++)
                            {
                                _itemsSelector.Items.Add(suggestions[i]);
                            }
                            this._itemsSelectorScrollViewer.ScrollToVerticalOffset(offset);
                        }));
                    }
                    // After the last batch the width limit becomes the larger of MaxDropdownWidth
                    // and the control's width.
                    this.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() =>
                    {
                        this._itemsSelector.MaxWidth = Math.Max(MaxDropdownWidth, this.ActualWidth);
                    }));

                });
            }
            else
            {
                // A short list may grow to the control's width when the control is wider than the
                // list.
                if (this.ActualWidth > this._itemsSelector.ActualWidth)
                {
                    this._itemsSelector.MaxWidth = this.ActualWidth;
                }
            }
        }

        /// <summary>
        /// Moves the highlight down, and past the last item back to -1, which shows the typed text
        /// again. Example with 3 items: -1, 0, 1, 2, -1; with an empty list it stays at -1.
        /// </summary>
        private void IncrementSelection()
        {
            if (this._itemsSelector.SelectedIndex == this._itemsSelector.Items.Count - 1)
            {
                this._itemsSelector.SelectedIndex = -1;
            }
            else
            {
                Selector itemsSelector = this._itemsSelector;
                itemsSelector.SelectedIndex++;
            }
            ChangeSelection();
        }

        /// <summary>
        /// Copies the highlight into the editor and marks the text pending. With no highlight the
        /// typed filter comes back and validity is checked against it; the clear item shows empty
        /// text; any other item shows its display text and counts as valid.
        /// </summary>
        private void ChangeSelection()
        {
            if (this._itemsSelector.SelectedItem == null)
            {
                this.IsTextValid = (this.ItemsSource == null || FindObject(_filter) != null);
                SetEditorText(_filter, true);
            }
            else
            {
                IsTextValid = true;
                if(_itemsSelector.SelectedItem is ClearSelectionItem)
                {
                    this.SetEditorText(string.Empty,true);
                }
                else
                {
                    this.SetEditorText(GetDisplayText(this._itemsSelector.SelectedItem), true);
                }
                
            }
            if (SelectionChangedByKeys != null)
            {
                SelectionChangedByKeys(_itemsSelector.SelectedItem);
            }
        }
        /// <summary>
        /// Gives keyboard focus to the inner editor.
        /// </summary>
        public void FocusEditor()
        {
            _editor.Focus();
        }

        /// <summary>
        /// True while a text or selection push is still owed, for example under
        /// CommitSelectionOnLostFocus.
        /// </summary>
        public bool NeedUpdate()
        {
            return _needSelItemUpdate || _needTextUpdate;
        }
        /// <summary>
        /// With the list open, restores the typed filter and closes it; otherwise reverts to the
        /// bound Text, or to the selected item's text when Text is unbound. Both pending flags end
        /// up false.
        /// </summary>
        private void CancelSelection()
        {
            if (this.IsDropDownOpen)
            {
                this.SetEditorText(_filter, false);
                this.IsDropDownOpen = false;
            }
            else
            {
                this.SetEditorText(_isTextBindingDefined ? this.Text : this.GetDisplayText(this.SelectedItem), false);
            }
            _needSelItemUpdate = false;
            this.IsTextValid = GetTextValidity(this._editor.Text);
        }

        /// <summary>
        /// Gives focus back to the element remembered by OpenDropBtn_OnClick, once, unless it was
        /// the editor itself.
        /// </summary>
        private void ReturnFocusToPrevious()
        {
            if (_focused != null && !ReferenceEquals(_focused, _editor))
            {
                _focused.Focus();
                _focused = null;
            }
        }

        /// <summary>
        /// Writes _currentSelected to the property at the SelectedItem binding's path on
        /// DataContext, then clears the candidate and the pending flag. Without a SelectedItem
        /// binding it writes nothing and leaves both as they are.
        /// </summary>
        private void UpdateSelItemSource()
        {
            this._isUpdatingSelItemSource = true;
            var binding = (BindingOperations.GetBinding(this, SelectedItemProperty));
            if(binding == null)
            {
                this._isUpdatingSelItemSource = false;
                return;
            }
            CommonHelpers.SetPropertyValue<object>(CommonHelpers.GetPropertyPath(binding.Path), this.DataContext, this._currentSelected);
            this._needSelItemUpdate = false;
            this._currentSelected = null;
            this._isUpdatingSelItemSource = false;
        }

        /// <summary>
        /// SetCurrentValue puts the editor text into Text without replacing a binding on it; the
        /// guard stops the Text callback from copying it back.
        /// </summary>
        private void UpdateTextSource()
        {
            this._isUpdatingTextSource = true;
            this._needTextUpdate = false;
            this.SetCurrentValue(TextProperty, this._editor.Text);
            this._isUpdatingTextSource = false;
        }

        /// <summary>
        /// Picks the item whose display text equals Text exactly, and null when more than one
        /// matches. While the editor has keyboard focus the push waits for the lost-focus commit.
        /// </summary>
        private void UpdateSelectedFromText()
        {
            if (this.ItemsSource == null)
            {
                return;
            }
            var array = (from b in (from object d in this.ItemsSource.Cast<object>() select new { d, str = this.GetDisplayText(d) })
                         where b.str != null && b.str == this.Text
                         select b.d).ToArray();
            this._currentSelected = ((array.Length > 1) ? null : array.FirstOrDefault());
            if (this._editor.IsKeyboardFocused)
            {
                this._needSelItemUpdate = true;
                return;
            }
            this.UpdateSelItemSource();
        }

        /// <summary>
        /// Shows the selected item's text; while the editor is focused it stays pending, otherwise
        /// it is pushed into Text at once.
        /// </summary>
        private void UpdateTextFromSelected()
        {
            var displayText = this.GetDisplayText(this.SelectedItem);
            if (this._editor.IsKeyboardFocused)
            {
                SetEditorText(displayText, true);
                return;
            }
            this.SetEditorText(displayText, false);
            this.UpdateTextSource();
        }

        /// <summary>
        /// The candidate is the highlighted item, else the first item whose display text equals the
        /// editor text ignoring case.
        /// </summary>
        private void CommitSelection()
        {
            this._currentSelected = (this._itemsSelector.SelectedItem ?? this.FindObject(this._editor.Text));
            // The clear item commits as no selection.
            if (this._currentSelected is ClearSelectionItem)
            {
                this._currentSelected = null;
            }
            if (this._currentSelected == null)
            {
                // Empty text: without AllowEmptyItem the editor reverts to the bound Text or
                // SelectedItem's text; with it, a pending edit also queues a null selection.
                if (string.IsNullOrEmpty(this._editor.Text))
                {
                    if (!this.AllowEmptyItem)
                    {
                        this.SetEditorText(this._isTextBindingDefined ? this.Text : this.GetDisplayText(this.SelectedItem), false);
                    }
                    this.IsTextValid = this.GetTextValidity(this._editor.Text);
                    this._needSelItemUpdate = (this.AllowEmptyItem && this._needTextUpdate);
                }
                else
                {
                    // Unmatched text is kept only with AllowInvalidItems, which also queues a null
                    // selection when the edit is pending; otherwise the editor reverts.
                    if (!this.AllowInvalidItems)
                    {
                        this.SetEditorText(this._isTextBindingDefined ? this.Text : this.GetDisplayText(this.SelectedItem), false);
                    }
                    this.IsTextValid = this.GetTextValidity(this._editor.Text);
                    this._needSelItemUpdate = (this.AllowInvalidItems && this._needTextUpdate);
                }
            }
            else
            {
                // A match replaces the editor text with its display text, marked pending if the
                // list was open or an edit was already pending; the selection is marked pending on
                // the same condition.
                this.SetEditorText(this.GetDisplayText(this._currentSelected), this.IsDropDownOpen || this._needTextUpdate);
                this._needSelItemUpdate = (this.IsDropDownOpen || this._needSelItemUpdate);
                this.IsTextValid = true;
            }
            this.IsDropDownOpen = false;
            // Unless commits wait for lost focus, the pending text and selection are pushed now.
            if (!this.CommitSelectionOnLostFocus)
            {
                if (this._needTextUpdate)
                {
                    this.UpdateTextSource();
                }
                if (this._needSelItemUpdate)
                {
                    this.UpdateSelItemSource();
                }
            }
            ReturnFocusToPrevious();
        }

        /// <summary>
        /// Builds the suggestions lazily: all items, then a display-text filter when one is given,
        /// then sorting unless disabled, then the clear item in front. A null or empty filter means
        /// no filtering, and a null ItemsSource gives no items.
        /// </summary>
        private IEnumerable<object> GetSuggestions(string filter)
        {
            IEnumerable<object> result = ItemsSource == null ? Enumerable.Empty<object>() : ItemsSource.Cast<object>();
            if (!string.IsNullOrEmpty(filter))
            {
                result = from c in result.Select(item => new { item, value = GetDisplayText(item) })
                         where IsValueMatchingFilter(c.value, filter)
                         select c.item;
            }
            if (!this.DisableSuggestionsSorting)
            {
                result = result.OrderBy(it => it, _comparer);
            }
            if (ShowClearSelectionItem)
            {
                result = Enumerable.Repeat(_clearSelectionItem, 1).Concat(result);
            }
            return result;
        }

        /// <summary>
        /// First item whose non-empty display text equals filter ignoring case in the invariant
        /// culture, or null; a null or empty filter never matches.
        /// </summary>
        private object FindObject(string filter)
        {
            if (ItemsSource == null)
            {
                return null;
            }
            return (from object it in ItemsSource.Cast<object>()
                    let value = GetDisplayText(it)
                    where !string.IsNullOrEmpty(value) && value.Equals(filter, StringComparison.InvariantCultureIgnoreCase)
                    select it).FirstOrDefault();
        }

        /// <summary>
        /// Returns false while the list is open unless AllowExitOnReturn is set; otherwise commits
        /// and returns true.
        /// </summary>
        public bool PrepareToLeaveFocus()
        {
            if (!AllowExitOnReturn && this.IsDropDownOpen)
            {
                return false;
            }
            CommitSelection();
            return true;
        }

        /// <summary>
        /// Sets the text from code as a pending edit and refilters. OpenDropDown is called directly
        /// because SetEditorText suppresses the TextChanged handler, which also leaves _filter
        /// unchanged.
        /// </summary>
        public void SetText(string text)
        {
            this.SetEditorText(text, true);
            this.OpenDropDown(false);
        }

        /// <summary>
        /// Example with filter "ab": "Cab" matches in AnywhereIgnoreCase (index 1) but not in
        /// StartIgnoreCase, which needs index 0; a null value never matches.
        /// </summary>
        private bool IsValueMatchingFilter(object value, string filter)
        {
            if (value == null)
            {
                return false;
            }
            switch (SearchMode)
            {
                case SearchModes.AnywhereIgnoreCase:
                    return value.ToString().IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) >= 0;
                case SearchModes.StartIgnoreCase:
                    return value.ToString().IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) == 0;
            }
            // Reached only for a SearchModes value outside the two named members.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Initialization is skipped in design mode.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.InitControl();
            }
        }

        #region Datagrid cell edit methods

        /// <summary>
        /// Closes the list. A pending edit is accepted if AllowInvalidItems is set, if it is empty
        /// with AllowEmptyItem, or if it matches an item, and the match becomes the candidate
        /// unless one was already chosen. Otherwise the editor reverts to Text and the selection
        /// push is cancelled. A selection still pending is then written.
        /// </summary>
        private void txtbox_LostFocusEvent()
        {
            this.IsDropDownOpen = false;
            if (this._needTextUpdate)
            {
                object obj = FindObject(this._editor.Text);
                if (this._currentSelected == null)
                {
                    this._currentSelected = obj;
                }
                bool flag = obj == null;
                bool flag2 = string.IsNullOrEmpty(this._editor.Text);
                if (this.AllowInvalidItems || ((flag2 && this.AllowEmptyItem) || !flag))
                {
                    this.UpdateTextSource();
                }
                else
                {
                    this.SetEditorText(this.Text, false);
                    this.IsTextValid = this.GetTextValidity(this.Text);
                    this._needSelItemUpdate = false;
                }
            }
            if (this._needSelItemUpdate)
            {
                this.UpdateSelItemSource();
            }
        }

        /// <summary>
        /// Also wired to LostFocus, so both handlers can run for one focus change.
        /// </summary>
        private void txtbox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            txtbox_LostFocusEvent();
        }

        #endregion

        /// <summary>
        /// Detaches the DataContextChanged handler added in InitControl.
        /// </summary>
        public void CleanUp()
        {
            this.DataContextChanged -= this.OnDataContextChanged;
        }
    }
}
