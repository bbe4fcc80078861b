/*
 * Contract for a shift experiment view model. It holds a collection of ShearMeasureVM with add,
 * edit, delete and standard-load commands, an ASIS import view model and three trend lines. It
 * exposes three C and Phi result pairs with their tangents and a Modify method.
 * ShiftResultsChanged passes the ShiftType together with the sending view model, and each
 * RaiseC_Phi_Changed method announces one pair.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Common.Data;
using CommonModel;
using Common.Utils;
using GalaSoft.MvvmLight.Command;
using Sybedor.Experiments.Mechanical.Shift;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Shift.ImportAsis;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift
{
    public interface IShiftExperimentVM : IBaseExpVmProps
    {
        string DeviceName { get; set; }

        event Action<ShiftType, IShiftExperimentVM> ShiftResultsChanged;

        ObservableCollection<ShearMeasureVM> CollectionVM { get; }

        /// <summary>
        /// Write-only: the selection is pushed in and cannot be read back through this contract.
        /// </summary>
        ShearMeasureVM SelectedItem { set; }

        ImportAsisShiftVM ImportAsis { get; }

        Trend NormalLine { get; }

        Trend PreparedSurfaceLine { get; }

        Trend PreparedWettedSurfaceLine { get; }

        ICommand StandardLoadsCmd { get; }

        ICommand AddItemCmd { get; }

        ICommand DeleteItemCmd { get; }

        ICommand EditItemCmd { get; }

        IExpBaseResVmProps C1 { get; }

        IExpBaseResVmProps C2 { get; }
        IExpBaseResVmProps C3 { get; }

        IExpBaseResVmProps Phi1 { get; }
        IExpBaseResVmProps Phi2 { get; }

        IExpBaseResVmProps Phi3 { get; }

        double? TanFi1 { get; }
        double? TanFi2 { get; }

        double? TanFi3 { get; }

        void Modify();

        void RaiseC1Phi1Changed();
        void RaiseC2Phi2Changed();

        void RaiseC3Phi3Changed();

        /// <summary>
        /// Returns the results as soil probe parameters that have values, and as an ExpResults
        /// object.
        /// </summary>
        IEnumerable<SoilProbeParams> GetParamsWithResults();

        ExpResults GetNotNullResult();

        /// <summary>
        /// Imports a sequence of shear measures together with an optional date.
        /// </summary>
        void ImportData(IEnumerable<ShearMeasure> measures, DateTime? date);
    }
}
