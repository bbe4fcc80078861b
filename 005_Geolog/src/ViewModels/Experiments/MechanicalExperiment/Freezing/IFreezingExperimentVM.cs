/*
 * Contract for a freezing experiment view model. It extends the base experiment properties with a
 * result sub view model, device name, temperature, sigma, a note, ring tare data (a write-only
 * ring view model plus its name, height and diameter) and a FreezingExperimentTableVM. Table work
 * is exposed as commands: insert or delete rows, conditional stabilization, stage exclusion, point
 * cutting and XML import. FreezingExperimentChanged gives subscribers the table view model.
 */
using System;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.LabDevices.Ring;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Freezing
{
    public interface IFreezingExperimentVM : IBaseExpVmProps
    {
        IExpBaseResVmProps Raf { get; }

        string TypeName { get; }

        string DeviceName { get; set; }

        double? Temperature { get; set; }

        double? Sigma { get; set; }

        string Note { get; set; }

        #region Ring

        RingViewModel RingTare { set; }

        string RingName { get; set; }

        double? RingHeight { get; set; }

        double? RingDiameter { get; set; }

        #endregion

        event Action<FreezingExperimentTableVM> FreezingExperimentChanged;

        FreezingExperimentTableVM FreezingExperimentTable { get; }

        void Modify();

        ICommand InsertRowTableCmd { get; }

        ICommand DeleteRowsTableCmd { get; }

        ICommand ConditionalStabilizationCmd { get; }

        ICommand ExcludeStageCmd { get; }

        ICommand CutPointCmd { get; }

        ICommand ImportXmlCmd { get; }
    }
}
