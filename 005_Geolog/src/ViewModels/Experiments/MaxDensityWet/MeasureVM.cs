/*
 * Wraps one Measure row of the max-density experiment: its density, its moisture W and the
 * cylinder and container (Buksa) weighings behind them. Numeric setters ignore changes within
 * 1e-07, snapshot the parent through CopyObjStateBeforeEdit, write the model and raise change
 * notifications for dependent properties. They then fire ChangeMeasure, which the owning
 * experiment uses to recalculate. The weighing setters also reject negative input. Cylinder inputs
 * drive Density through DensityByCylinder, and container and ground weights drive W through WCalc.
 * The Selected*VM properties act as write-only pickers that copy a device's values into the row.
 */
using System;
using Common.Utils;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.LabDevices.Buksa;
using Geolog.ViewModels.LabDevices.Cylinder;
using Sybedor.Experiments.MaxDensityWet.Data;
using JetBrains.Annotations;
using OxyPlot;

namespace Geolog.ViewModels.Experiments.MaxDensityWet
{
    public sealed class MeasureVM : UpdateBindingsVM
    {
        /// <summary>
        /// Chains to the main constructor with a fresh, empty Measure, for rows created by the
        /// insert command.
        /// </summary>
        public MeasureVM(IExpUndoProps parent)
            : this(new Measure(), parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Receives CopyObjStateBeforeEdit before each change, so the experiment can snapshot its
        /// state prior to the edit.
        /// </summary>
        private IExpUndoProps Parent { get; set; }
        private readonly WeakEventImplAction _changeMeasure = new WeakEventImplAction();

        /// <summary>
        /// Wraps an existing model measure without copying it, so edits here change that Measure
        /// directly.
        /// </summary>
        public MeasureVM(Measure data, IExpUndoProps parent)
        {
            Parent = parent;
            ModelData = data;
        }

        public Measure ModelData { get; private set; }

        public double? Density
        {
            get { return ModelData.Density; }
            set
            {
                // Equal values within tolerance return before the snapshot, so no undo step or
                // recalculation is produced.
                if (MathUtils.Equals(ModelData.Density, value, 1e-07))
                    return;
                Parent.CopyObjStateBeforeEdit();
                ModelData.Density = value;
                RaisePropertyChanged(() => Density);
                // DryDestiny has no setter of its own and is re-read from the model, so it is
                // refreshed whenever Density or W changes.
                RaisePropertyChanged(() => DryDestiny);
                OnChangeMeasure();
            }
        }

        public double? W
        {
            get { return ModelData.W; }
            set
            {
                if (MathUtils.Equals(ModelData.W, value, 1e-07))
                    return;
                Parent.CopyObjStateBeforeEdit();
                ModelData.W = value;
                RaisePropertyChanged(() => W);
                RaisePropertyChanged(() => DryDestiny);
                OnChangeMeasure();
            }
        }

        /// <summary>
        /// Read-only; it exposes the model's DryDensity under this name.
        /// </summary>
        public double? DryDestiny
        {
            get { return ModelData.DryDensity; }
        }

        /// <summary>
        /// Maps a row to a plot point of (W, dry density). A missing value becomes NaN instead of a
        /// number: W 12.5 with no dry density gives (12.5, NaN).
        /// </summary>
        public static Func<object, DataPoint> MappingToPlot
        {
            get { return item => new DataPoint(((MeasureVM) item).W ?? double.NaN, ((MeasureVM) item).DryDestiny ?? double.NaN); }
        }

        private void OnChangeMeasure()
        {
            _changeMeasure.Invoke();
        }

        /// <summary>
        /// Raised after each accepted change; the experiment view model subscribes to it to
        /// recalculate.
        /// </summary>
        public event Action ChangeMeasure
        {
            add { _changeMeasure.AddSubscriber(value); }
            remove { _changeMeasure.RemoveSubscriber(value); }
        }

        public string CylinderName
        {
            get { return ModelData.CylinderName; }
            private set
            {
                ModelData.CylinderName = value;
                RaisePropertyChanged(() => CylinderName);
            }
        }

        public CylinderViewModel SelectedCylinderVM
        {
            // The getter always returns null; the property serves only to receive a chosen
            // cylinder.
            get { return null; }
            [UsedImplicitly]
            set
            {
                Parent.CopyObjStateBeforeEdit();
                // Clearing the selection empties the weight, the volume and the name together.
                if (value == null)
                {
                    ModelData.CylinderWeight = null;
                    ModelData.CylinderVolume = null;
                    CylinderName = null;
                }
                else
                {
                    ModelData.CylinderWeight = value.Weight;
                    ModelData.CylinderVolume = value.Volume;
                    CylinderName = value.Name;
                }
                // Assigning through the Density setter applies its tolerance check, snapshot and
                // ChangeMeasure as well, before this setter raises its own notifications and
                // ChangeMeasure.
                Density = ModelData.DensityByCylinder;
                RaisePropertyChanged(() => SelectedCylinderVM);
                RaisePropertyChanged(() => WeightCylinder);
                RaisePropertyChanged(() => VolumeCylinder);
                RaisePropertyChanged(() => Density);
                OnChangeMeasure();
            }
        }

        public double? WeightCylinderWithGround
        {
            get { return ModelData.CylinderWeightWithGround; }
            set
            {
                if (MathUtils.Equals(ModelData.CylinderWeightWithGround, value, 1e-07))
                    return;
                // A negative value is not stored. Re-raising the property makes the bound control
                // read back the old value, so typing -3 leaves the previous weight shown.
                if (value.HasValue && MathUtils.LessZero(value.Value, 1e-07))
                {
                    RaisePropertyChanged(() => WeightCylinderWithGround);
                    return;
                }
                Parent.CopyObjStateBeforeEdit();
                ModelData.CylinderWeightWithGround = value;
                // The new weight is folded into Density through the cylinder formula held by the
                // model.
                Density = ModelData.DensityByCylinder;
                RaisePropertyChanged(() => Density);
                RaisePropertyChanged(() => WeightCylinderWithGround);
                OnChangeMeasure();
            }
        }

        public double? WeightCylinder
        {
            get { return ModelData.CylinderWeight; }
            set
            {
                if (MathUtils.Equals(ModelData.CylinderWeight, value, 1e-07))
                    return;
                if (value.HasValue && MathUtils.LessZero(value.Value, 1e-07))
                {
                    RaisePropertyChanged(() => WeightCylinder);
                    return;
                }
                Parent.CopyObjStateBeforeEdit();
                // A hand-typed weight no longer matches a named cylinder, so the name is cleared
                // and SelectedCylinderVM is re-raised.
                CylinderName = null;
                ModelData.CylinderWeight = value;
                Density = ModelData.DensityByCylinder;
                RaisePropertyChanged(() => WeightCylinder);
                RaisePropertyChanged(() => SelectedCylinderVM);
                RaisePropertyChanged(() => Density);
                OnChangeMeasure();
            }
        }

        public double? VolumeCylinder
        {
            get { return ModelData.CylinderVolume; }
            set
            {
                if (MathUtils.Equals(ModelData.CylinderVolume, value, 1e-07))
                    return;
                if (value.HasValue && MathUtils.LessZero(value.Value, 1e-07))
                {
                    RaisePropertyChanged(() => VolumeCylinder);
                    return;
                }
                Parent.CopyObjStateBeforeEdit();
                // As with the weight, editing the volume by hand detaches the row from the named
                // cylinder.
                CylinderName = null;
                ModelData.CylinderVolume = value;
                // Volume changes feed DensityByCylinder the same way the cylinder weights do.
                Density = ModelData.DensityByCylinder;
                RaisePropertyChanged(() => VolumeCylinder);
                RaisePropertyChanged(() => SelectedCylinderVM);
                RaisePropertyChanged(() => Density);
                OnChangeMeasure();
            }
        }

        public string BuksaName
        {
            get { return ModelData.BuksaName; }
            private set
            {
                ModelData.BuksaName = value;
                RaisePropertyChanged(() => BuksaName);
            }
        }

        public BuksaViewModel SelectedBuksaVM
        {
            get { return null; }
            [UsedImplicitly]
            set
            {
                Parent.CopyObjStateBeforeEdit();
                // A null selection clears both the container weight and its name.
                ModelData.BuksaWeight = value?.Weight;
                BuksaName = value == null ? null : value.Name;
                // W is recomputed from the weighings via the W setter, which applies its own
                // tolerance check and ChangeMeasure.
                W = ModelData.WCalc;
                RaisePropertyChanged(() => BuksaWeight);
                RaisePropertyChanged(() => W);
                OnChangeMeasure();
            }
        }

        public double? BuksaWeight
        {
            get { return ModelData.BuksaWeight; }
            set
            {
                if (MathUtils.Equals(ModelData.BuksaWeight, value, 1e-07))
                    return;
                if (value.HasValue && MathUtils.LessZero(value.Value, 1e-07))
                {
                    RaisePropertyChanged(() => BuksaWeight);
                    return;
                }
                Parent.CopyObjStateBeforeEdit();
                ModelData.BuksaWeight = value;
                W = ModelData.WCalc;
                // A hand-typed container weight detaches the row from the named container.
                BuksaName = null;
                RaisePropertyChanged(() => BuksaWeight);
                RaisePropertyChanged(() => SelectedBuksaVM);
                RaisePropertyChanged(() => W);
                OnChangeMeasure();
            }
        }

        public double? WetGroundWeight
        {
            get { return ModelData.WetGroundWeight; }
            set
            {
                if (MathUtils.Equals(ModelData.WetGroundWeight, value, 1e-07))
                    return;
                if (value.HasValue && MathUtils.LessZero(value.Value, 1e-07))
                {
                    RaisePropertyChanged(() => WetGroundWeight);
                    return;
                }
                Parent.CopyObjStateBeforeEdit();
                ModelData.WetGroundWeight = value;
                // The wet weight is one input of WCalc, so W follows it immediately.
                W = ModelData.WCalc;
                RaisePropertyChanged(() => W);
                RaisePropertyChanged(() => WetGroundWeight);
                OnChangeMeasure();
            }
        }

        public double? DryGroundWeight
        {
            get { return ModelData.DryGroundWeight; }
            set
            {
                if (MathUtils.Equals(ModelData.DryGroundWeight, value, 1e-07))
                    return;
                if (value.HasValue && MathUtils.LessZero(value.Value, 1e-07))
                {
                    RaisePropertyChanged(() => DryGroundWeight);
                    return;
                }
                Parent.CopyObjStateBeforeEdit();
                ModelData.DryGroundWeight = value;
                // The dry weight is the other WCalc input besides the container weight, so W is
                // recalculated here too.
                W = ModelData.WCalc;
                RaisePropertyChanged(() => W);
                RaisePropertyChanged(() => DryGroundWeight);
                OnChangeMeasure();
            }
        }
    }
}
