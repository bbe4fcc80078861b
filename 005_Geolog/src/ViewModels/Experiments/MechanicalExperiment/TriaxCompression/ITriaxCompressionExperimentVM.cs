/*
 * Contract for a triaxial compression experiment view model that combines base experiment and undo
 * properties with nullable C and Fi results and their strain versions. Measures appear both as
 * five fixed properties, Measure1 to Measure5, and as an observable collection. The add, delete
 * and import commands take the TabControl as their parameter. OnChangeMeasure is the entry point
 * for measure edits, ExpChanged is an event, and Parent exposes the underlying
 * TriaxCompressionExperiment.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Command;
using Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression
{
    public interface ITriaxCompressionExperimentVM : IBaseExpVmProps, IExpUndoProps
    {
        double? C { get; set; }

        double? Fi { get; set; }

        double? CStrain { get; set; }

        double? FiStrain { get; set; }

        RelayCommand<TabControl> AddMeasure { get; }

        RelayCommand<TabControl> DeleteMeasure { get; }

        RelayCommand<TabControl> ImportFile { get; }

        TriaxCompressionMeasureVM Measure1 { get; }
        TriaxCompressionMeasureVM Measure2 { get; }
        TriaxCompressionMeasureVM Measure3 { get; }
        TriaxCompressionMeasureVM Measure4 { get; }
        TriaxCompressionMeasureVM Measure5 { get; }

        ObservableCollection<TriaxCompressionMeasureVM> Measures { get; }

        bool IsActiveView { get; }

        Sybedor.Experiments.Mechanical.TriaxCompression.TriaxCompressionExperiment Parent { get; }

        void OnChangeMeasure();

        event Action ExpChanged;
    }
}
