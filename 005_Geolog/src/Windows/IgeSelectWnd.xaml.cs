/*
 * Code-behind for a modal dialog that picks an IgeVM. Assigning IgeVM enables OK and copies the
 * selection's Guid into LayersViewModel. The Extra editing button opens a nested dialog over that
 * same model and reverts each hole's edits if the nested dialog is not confirmed. OK returns true;
 * Cancel and Escape return false. LayersViewModel must be assigned before a non-null IgeVM is set.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Probes;
using JetBrains.Annotations;

namespace Geolog.Windows
{
    /// <summary>
    /// Логика взаимодействия для IgeSelectWnd.xaml
    /// </summary>
    internal sealed partial class IgeSelectWnd : System.ComponentModel.INotifyPropertyChanged
    {
        private IgeVM _igeVM;
        public IgeVM IgeVM
        {
            get { return _igeVM; }
            set 
            { 
                _igeVM = value;
                // OK is enabled only while something is selected, so a null selection disables it.
                this.IsOkBtnAvailable = this._igeVM != null;
                if (this.IsOkBtnAvailable)
                {
                    // Keeps the layers model tied to the current selection. This dereferences
                    // LayersViewModel, so it must already be set.
                    this.LayersViewModel.IgeGuid = this._igeVM.Guid;
                }

                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// This is a dependency property, so XAML bindings to the OK button's enabled state refresh
        /// when the IgeVM setter changes it.
        /// </summary>
        public static readonly DependencyProperty IsOkBtnAvailableProperty = DependencyProperty.Register(
          nameof(IsOkBtnAvailable), typeof(bool), typeof(IgeSelectWnd), new PropertyMetadata(default(bool)));

        public bool IsOkBtnAvailable
        {
            get { return (bool)this.GetValue(IsOkBtnAvailableProperty); }
            set { this.SetValue(IsOkBtnAvailableProperty, value); }
        }

        public ProbesToLayersVm LayersViewModel { private get; set; }
        public IgeSelectWnd()
        {
            this.InitializeComponent();
        }

        private void OkBtn_OnClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void CancelBtn_OnClick(object sender, RoutedEventArgs e)
        {
            this.LayersViewModel = null;
            // Setting DialogResult on a window shown with ShowDialog closes it, so no explicit
            // Close call is needed here.
            this.DialogResult = false;
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Escape with no modifier keys cancels the dialog, but unlike Cancel it leaves
            // LayersViewModel assigned.
            if (e.Key == Key.Escape && Keyboard.Modifiers == ModifierKeys.None)
            {
                e.Handled = true;
                this.DialogResult = false;
                this.Close();
            }

            base.OnPreviewKeyDown(e);
        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private void ExtraEditing_OnClick(object sender, RoutedEventArgs e)
        {
            // The nested dialog edits the same LayersViewModel instance and is owned by this
            // window, so it stays on top of it.
            var dialog = new ProbesToLayersDialog(this.LayersViewModel)
            {
                Owner = this
            };
            var result = dialog.ShowDialog();

            // ShowDialog returns a bool?. Both false and null count as not confirmed, and each
            // hole then rolls back through CancelChanges.
            if (result != true)
            {
                //sets default values to ProbesToLayersVm
                foreach (var holeConfigVm in this.LayersViewModel.Holes)
                {
                    holeConfigVm.CancelChanges();
                }
            }

        }
    }
}
