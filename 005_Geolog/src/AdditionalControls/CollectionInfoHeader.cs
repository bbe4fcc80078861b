/*
 * Declares a templated control with no logic of its own: its style supplies all visuals, and it
 * exposes a collection-info adapter view model and a title string as dependency properties for
 * that template to bind to.
 */
using System.Windows;
using System.Windows.Controls;
using Geolog.ViewModels.ViewNavigator;

namespace Geolog.AdditionalControls
{
    ///<summary>
    /// шапка информации о коллекции
    ///</summary>
    internal sealed class CollectionInfoHeader : Control
    {
        /// <summary>
        /// The default value is one adapter created when the type is loaded, so every header that
        /// never gets its own value shares that same instance.
        /// </summary>
        public static readonly DependencyProperty CollInfoVMProperty = DependencyProperty.Register(
            nameof(CollInfoVM),
            typeof(CollectionBaseInfoAdapterVM),
            typeof(CollectionInfoHeader),
            new PropertyMetadata(new CollectionBaseInfoAdapterVM()));

        ///<summary>
        /// адаптер для биндинга информации о коллекции
        ///</summary>
        public CollectionBaseInfoAdapterVM CollInfoVM
        {
            get => (CollectionBaseInfoAdapterVM)GetValue(CollInfoVMProperty);
            set => SetValue(CollInfoVMProperty, value);
        }

        /// <summary>
        /// Until a title is set or bound, the header shows the default text given here.
        /// </summary>
        public static readonly DependencyProperty CollTitleProperty = DependencyProperty.Register(
            nameof(CollTitle),
            typeof(string),
            typeof(CollectionInfoHeader),
            new PropertyMetadata("design title"));

        ///<summary>
        /// заголовок под шапкой
        ///</summary>
        public string CollTitle
        {
            get => (string)GetValue(CollTitleProperty);
            set => SetValue(CollTitleProperty, value);
        }
    }
}
