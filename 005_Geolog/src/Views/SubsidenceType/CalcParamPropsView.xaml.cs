using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.SubsidenceType;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.Views.SubsidenceType
{
    /// <summary>
    /// Properties of one subsidence type calculation: its name, holes, IGE, pressures and results.
    /// </summary>
    internal sealed partial class CalcParamPropsView
    {
        private readonly PressureVariationViewModel _pressureVariation = new PressureVariationViewModel();
        private readonly RelativeSubsidenceViewModel _relativeSubsidence = new RelativeSubsidenceViewModel();
        private readonly RelativeSubsidenceExViewModel _relativeSubsidenceEx = new RelativeSubsidenceExViewModel();

        public CalcParamPropsView()
        {
            InitializeComponent();
            RegisterMessages();
        }

        private void RegisterMessages()
        {
            Messenger.Default.Register<ModalDialogMessage<SelectHolesViewModel>>(this, msg => ShowDialog(msg, vm => new SelectHolesWnd(vm)));
            Messenger.Default.Register<ModalDialogMessage<SelectIgesViewModel>>(this, msg => ShowDialog(msg, vm => new SelectIgesWnd(vm)));
            Messenger.Default.Register<ModalDialogMessage<SelectPressuresViewModel>>(this, msg => ShowDialog(msg, vm => new SelectPressuresWnd(vm)));
        }

        /// <summary>
        /// Every open view receives the message; only the view whose button sent it opens the
        /// dialog, and a dialog closed otherwise than by OK reaches the callback as false.
        /// </summary>
        private void ShowDialog<TViewModel>(ModalDialogMessage<TViewModel> msg, Func<TViewModel, Window> createWindow)
            where TViewModel : ViewModelBase
        {
            if (!ReferenceEquals(this, msg.Sender))
                return;

            var wnd = createWindow(msg.ViewModel);
            wnd.Owner = ApplicationExtensions.GetActiveWindow(Application.Current);
            msg.Callback(wnd.ShowDialog().GetValueOrDefault(), msg.ViewModel);
        }

        /// <summary>
        /// A new result (or none, for an invalid calculation) remakes the layers' pressure columns
        /// and redraws the charts; without a result the charts are taken off their views.
        /// </summary>
        private void Results_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var results = e.NewValue as CalcResultsViewModel;
            SetPressureColumns(LayersGrid, CalculationLayerViewModel.RelativeSubsidencePropertyName, results);
            if (results != null)
            {
                _pressureVariation.Redraw(results.CalculationResult);
                _relativeSubsidence.Redraw(results.CalculationResult);
                _relativeSubsidenceEx.Redraw(results.CalculationResult);
            }

            PressureVariationPlot.Model = results == null ? null : _pressureVariation.Diagram;
            RelativeSubsidencePlot.Model = results == null ? null : _relativeSubsidence.Diagram;
            RelativeSubsidenceExPlot.Model = results == null ? null : _relativeSubsidenceEx.Diagram;
        }

        private void LayersGrid_OnLoadingRowDetails(object sender, DataGridRowDetailsEventArgs e)
        {
            SetPressureColumns((DataGrid)e.DetailsElement, ProbeDetailViewModel.RelativeSubsidencePropertyName,
                LayersGrid.DataContext as CalcResultsViewModel);
        }

        /// <summary>
        /// Gives the grid one column a chosen pressure, bound to the row's relative subsidence at
        /// that pressure's index, in place of those made before. The grid's own columns are
        /// counted once, in its Tag; the columns after them are the ones made here.
        /// </summary>
        private static void SetPressureColumns(DataGrid grid, string relativeSubsidencePath, CalcResultsViewModel results)
        {
            if (!(grid.Tag is int ownColumns))
                grid.Tag = ownColumns = grid.Columns.Count;
            while (grid.Columns.Count > ownColumns)
                grid.Columns.RemoveAt(ownColumns);
            if (results == null)
                return;

            for (var i = 0; i < results.SelectedPressures.Count; i++)
            {
                grid.Columns.Add(new NullableDoubleColumn
                {
                    Header = string.Format("Относительная просадочность при {0} МПа",
                        results.SelectedPressures[i].ToString(DoubleViewModel.UserInterfaceCulture)),
                    Binding = new Binding(string.Format("{0}[{1}]", relativeSubsidencePath, i)) { Mode = BindingMode.OneWay }
                });
            }
        }

        protected override void FocusFirstField()
        {
            if (NameTbox.IsVisible)
                NameTbox.Focus();
        }
    }
}
