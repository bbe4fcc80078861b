/*
 * WPF user control whose code loads its XAML layout and, on cleanup, detaches this instance from
 * the shared messenger.
 */
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using Geolog.AdditionalControls;

namespace Geolog.Views.StatZnd
{
    public sealed partial class StatZndIgeTable : UserControl, ISupportCleanUp
    {
        public StatZndIgeTable()
        {
            InitializeComponent();
        }

        public void CleanUp()
        {
            // Drops every default-messenger registration held for this instance, so messages stop
            // reaching it.
            Messenger.Default.Unregister(this);
        }
    }
}
