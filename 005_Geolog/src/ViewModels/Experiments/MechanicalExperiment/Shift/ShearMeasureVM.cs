/*
 * A view model that exposes one shear measurement record (the ShearMeasure model) to the UI. Each
 * editable setter follows the same path: skip if the new value is within 0.0000001 of the stored
 * one, snapshot the experiment state for undo, write the model, raise change events for the
 * property and any property tied to it, then call OnChangeResExp so the owning experiment
 * refreshes its three C/Phi results and is marked modified. Ring and buksa pickers are write-only
 * properties that copy a device's data into the model. The extension class at the end makes the
 * undo snapshot a no-op for experiments that do not implement IExpUndoProps.
 */
using Common.Utils;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.LabDevices.Buksa;
using Geolog.ViewModels.LabDevices.Ring;
using Sybedor.Experiments.Mechanical.Shift;
using System;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift
{
    public sealed class ShearMeasureVM : BaseValidationVM
    {
        /// <summary>
        /// Owning experiment. It receives the undo snapshots and result-change notifications, and
        /// it is cast to IExpUndoProps for transactions.
        /// </summary>
        readonly IShiftExperimentVM _expirement;

        /// <summary>
        /// Raises the C1Phi1, C2Phi2 and C3Phi3 changes and then calls Modify, in that order. Every
        /// edit that reaches the model ends here.
        /// </summary>
        void OnChangeResExp()
        {
            _expirement.RaiseC1Phi1Changed();
            _expirement.RaiseC2Phi2Changed();
            _expirement.RaiseC3Phi3Changed();
            _expirement.Modify();
        }

        public ShearMeasureVM(ShearMeasure data, IShiftExperimentVM expirement)
        {
            Model = data;
            _expirement = expirement;
        }

        /// <summary>
        /// The wrapped record. Every property below reads from it and writes to it directly, so the
        /// model is the only store of state.
        /// </summary>
        public ShearMeasure Model { get; private set; }

        /// <summary>
        /// Write-only selector: the getter always returns null, so a bound picker never shows a
        /// selection and only pushes a ring choice into the model.
        /// </summary>
        public RingViewModel RingViewModel
        {
            get => null;
            set
            {
                // The direct cast requires the experiment to implement IExpUndoProps; otherwise
                // this line throws. The RingSquare write below opens its own transaction inside
                // this one.
                using (GeoApiCopyExpObjStateTransactManager.Instance.BeginTransaction((IExpUndoProps)_expirement))
                {
                    // Clearing the ring empties both the name and the area. The return still
                    // leaves the using block, so the transaction is disposed.
                    if (value == null)
                    {
                        RingName = null;
                        RingSquare = null;
                        return;
                    }
                    RingName = value.Name;
                    // The area comes from the ring's diameter. Assigning it through RingSquare
                    // rather than the model runs that setter's tolerance check, notifications and
                    // result refresh.
                    RingSquare = value.Diameter.AreaOfCircle(); //внесение данных о кольце в Model
                }
            }
        }

        public string RingName
        {
            get => Model.RingName;
            // Private because the name only changes together with the area through RingViewModel.
            // No snapshot or result refresh is done here.
            private set
            {
                if (RingName == value)
                    return;
                Model.RingName = value;
                RaisePropertyChanged(() => RingName);
            }
        }

        public double? RingSquare
        {
            get => Model.RingSquare;
            set
            {
                // Tolerance compare: for example, stored 10.0 and incoming 10.00000005 count as
                // equal, so nothing is written and no undo snapshot is taken.
                if (Model.RingSquare.Equals(value, 0.0000001))
                    return;
                using (GeoApiCopyExpObjStateTransactManager.Instance.BeginTransaction((IExpUndoProps)_expirement))
                {
                    Model.RingSquare = value;
                    RaisePropertyChanged(() => RingSquare);
                    // A new area affects every force/stress pair, so all six are re-raised for
                    // bindings to reread them from the model.
                    RaisePropertyChanged(() => F1);
                    RaisePropertyChanged(() => F2);
                    RaisePropertyChanged(() => F3);
                    RaisePropertyChanged(() => T1);
                    RaisePropertyChanged(() => T2);
                    RaisePropertyChanged(() => T3);
                    OnChangeResExp();
                }
            }
        }

        public double? P
        {
            get => Model.P;
            set
            {
                if (Model.P.Equals(value, 0.0000001))
                    return;
                // The snapshot is taken before the model is written, so undo restores the previous
                // value.
                _expirement.CopyObjStateBeforeEdit();
                Model.P = value;
                RaisePropertyChanged(() => P);
                OnChangeResExp();
            }
        }

        public double? F1
        {
            get => Model.F1;
            set
            {
                if (Model.F1.Equals(value, 0.0000001))
                    return;
                _expirement.CopyObjStateBeforeEdit();
                Model.F1 = value;
                RaisePropertyChanged(() => F1);
                // F1 and T1 are raised as a pair. Each setter of F1/T1, F2/T2 and F3/T3 also
                // raises its partner so a view showing both rereads the model.
                RaisePropertyChanged(() => T1);
                OnChangeResExp();
            }
        }

        public double? T1
        {
            get => Model.T1;
            set
            {
                if (Model.T1.Equals(value, 0.0000001))
                    return;
                _expirement.CopyObjStateBeforeEdit();
                Model.T1 = value;
                RaisePropertyChanged(() => T1);
                RaisePropertyChanged(() => F1);
                OnChangeResExp();
            }
        }

        public double? F2
        {
            get => Model.F2;
            set
            {
                if (Model.F2.Equals(value, 0.0000001))
                    return;
                _expirement.CopyObjStateBeforeEdit();
                Model.F2 = value;
                RaisePropertyChanged(() => F2);
                RaisePropertyChanged(() => T2);
                OnChangeResExp();
            }
        }

        public double? T2
        {
            get => Model.T2;
            set
            {
                if (Model.T2.Equals(value, 0.0000001))
                    return;
                _expirement.CopyObjStateBeforeEdit();
                Model.T2 = value;
                RaisePropertyChanged(() => T2);
                RaisePropertyChanged(() => F2);
                OnChangeResExp();
            }
        }

        public double? F3
        {
            get => Model.F3;
            set
            {
                if (Model.F3.Equals(value, 0.0000001))
                    return;
                _expirement.CopyObjStateBeforeEdit();
                Model.F3 = value;
                RaisePropertyChanged(() => F3);
                RaisePropertyChanged(() => T3);
                OnChangeResExp();
            }
        }

        public double? T3
        {
            get => Model.T3;
            set
            {
                if (Model.T3.Equals(value, 0.0000001))
                    return;
                _expirement.CopyObjStateBeforeEdit();
                Model.T3 = value;
                RaisePropertyChanged(() => T3);
                RaisePropertyChanged(() => F3);
                OnChangeResExp();
            }
        }

        /// <summary>
        /// Write-only like RingViewModel: the getter always returns null. This setter takes no undo
        /// snapshot and opens no transaction.
        /// </summary>
        public BuksaViewModel BuksaViewModel
        {
            get => null;
            set
            {
                // Removing the buksa also discards the wet and dry ground weights recorded with
                // it. Selecting one keeps any existing weights and only replaces the name and tare
                // weight.
                if (value == null)
                {
                    Model.BuksaName = null;
                    Model.BuksaWeight = null;
                    Model.DryGroundWeight = null;
                    Model.WetGroundWeight = null;
                }
                else
                {
                    Model.BuksaName = value.Name;
                    Model.BuksaWeight = value.Weight;
                }

                // W is cleared in both branches, so a buksa change always drops a directly entered
                // moisture value.
                Model.W = null;
                RaisePropertyChanged(() => BuksaName);
                RaisePropertyChanged(() => BuksaWeight);
                RaisePropertyChanged(() => DryGroundWeight);
                RaisePropertyChanged(() => WetGroundWeight);
                RaisePropertyChanged(() => W);
                OnChangeResExp();
            }
        }

        public string BuksaName
        {
            get => Model.BuksaName;
            set
            {
                if (BuksaName == value)
                    return;
                _expirement.CopyObjStateBeforeEdit();
                Model.BuksaName = value;
                RaisePropertyChanged(() => BuksaName);
                OnChangeResExp();
            }
        }

        public double? BuksaWeight
        {
            get => Model.BuksaWeight;
            set
            {
                if (Model.BuksaWeight.Equals(value, 0.0000001))
                    return;
                _expirement.CopyObjStateBeforeEdit();
                Model.BuksaWeight = value;
                RaisePropertyChanged(() => BuksaWeight);
                // The buksa weight and the two ground weights feed W, so W is re-raised whenever
                // one of them changes.
                RaisePropertyChanged(() => W);
                OnChangeResExp();
            }
        }

        public double? WetGroundWeight
        {
            get => Model.WetGroundWeight;
            set
            {
                if (Model.WetGroundWeight.Equals(value, 0.0000001)) return;
                _expirement.CopyObjStateBeforeEdit();
                Model.WetGroundWeight = value;
                RaisePropertyChanged(() => WetGroundWeight);
                RaisePropertyChanged(() => W);
                OnChangeResExp();
            }
        }

        public double? DryGroundWeight
        {
            get => Model.DryGroundWeight;
            set
            {
                if (Model.DryGroundWeight.Equals(value, 0.0000001)) return;
                _expirement.CopyObjStateBeforeEdit();
                Model.DryGroundWeight = value;
                RaisePropertyChanged(() => DryGroundWeight);
                RaisePropertyChanged(() => W);
                OnChangeResExp();
            }
        }
        /// <summary>
        /// Direct entry of W is the alternative to the buksa weighing inputs. Setting it clears
        /// them, just as a buksa change clears W.
        /// </summary>
        public double? W
        {
            get => Model.W;
            set
            {
                if (Model.W.Equals(value, 0.0000001))
                    return;
                _expirement.CopyObjStateBeforeEdit();
                Model.W = value;
                // The buksa fields are written on the model rather than through their setters, to
                // avoid extra snapshots and repeated OnChangeResExp calls. The change events for
                // them are raised manually below.
                Model.BuksaName = null;
                Model.BuksaWeight = null;
                Model.DryGroundWeight = null;
                Model.WetGroundWeight = null;
                RaisePropertyChanged(() => BuksaName);
                RaisePropertyChanged(() => BuksaWeight);
                RaisePropertyChanged(() => DryGroundWeight);
                RaisePropertyChanged(() => WetGroundWeight);
                RaisePropertyChanged(() => W);
                OnChangeResExp();
            }
        }
    }

    /// <summary>
    /// Lets setters request an undo snapshot without casting the experiment themselves.
    /// </summary>
    static class ExpUndoPropsExt
    {
        public static void CopyObjStateBeforeEdit(this IShiftExperimentVM val)
        {
            // An experiment that lacks IExpUndoProps is skipped silently, so edits still apply but
            // leave no undo point.
            if (val is IExpUndoProps)
                (val as IExpUndoProps).CopyObjStateBeforeEdit();
        }
    }
}
