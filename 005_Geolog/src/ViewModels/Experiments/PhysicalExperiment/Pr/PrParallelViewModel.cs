/*
 * Shows one Pr parallel as an editable ring measurement row: ring name, mass, mass with soil and
 * volume are read from and written to the PParallel model. A whole ring can be picked through
 * RingViewModel, which copies its data in a single edit. The numeric setters return early on
 * unchanged values, so no undo snapshot is taken for them.
 */
using Common.Utils;
using Geolog.ViewModels.Experiments.BaseParallel;
using Geolog.ViewModels.LabDevices.Ring;
using Sybedor.Experiments.Physical;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.Pr
{
  public sealed class PrParallelViewModel : BaseParallelViewModel<PParallel, PrParallelCollectionViewModel>
  {
    public PrParallelViewModel(PParallel item, PrParallelCollectionViewModel parentCollectionVm)
      : base(item, parentCollectionVm)
    {
    }

    public RingViewModel RingViewModel
    {
      // Reading always returns null; only setting the property has an effect, which is to copy in
      // the chosen ring.
      get { return null; }
      set
      {
        if (value == null)
          return;
        // One snapshot covers all three copied fields, so a single undo restores the name, mass
        // and volume together.
        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.Name = value.Name;
        ItemParallel.Weight = value.Weight;
        ItemParallel.Volume = value.Volume;
        UpdateGeneralResult();
        // RingName has no setter, so within this class its change notice is raised only here.
        RaisePropertyChanged(() => RingName);
        RaisePropertyChanged(() => RingWeight);
        RaisePropertyChanged(() => RingVolume);
        RaisePropertyChanged(() => Result);
      }
    }

    /// <summary>
    /// Номер кольца
    /// </summary>
    public string RingName => ItemParallel.Name;

    /// <summary>
    /// Масса кольца, г
    /// </summary>
    public double? RingWeight
    {
      get { return ItemParallel.Weight; }
      set
      {
        if (!CheckValue(value))
          return;
        // An equal value returns before the snapshot, so typing the same mass again adds no undo
        // step and raises no notices.
        if (MathUtils.Equals(ItemParallel.Weight, value))
          return;

        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.Weight = value;
        UpdateGeneralResult();
        RaisePropertyChanged(() => RingWeight);
        RaisePropertyChanged(() => Result);
      }
    }

    /// <summary>
    /// Масса кольца с почвой, г
    /// </summary>
    public double? RingWeightWithSoil
    {
      get { return ItemParallel.WeightWithSoil; }
      set
      {
        if (!CheckValue(value))
          return;

        // The same equality check applies to the mass with soil, so resubmitting the current value
        // is a no-op.
        if (MathUtils.Equals(ItemParallel.WeightWithSoil, value))
          return;

        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.WeightWithSoil = value;
        UpdateGeneralResult();
        RaisePropertyChanged(() => RingWeightWithSoil);
        RaisePropertyChanged(() => Result);
      }
    }

    /// <summary>
    /// Объем кольца, см3
    /// </summary>
    /// <value>кольца</value>
    public double? RingVolume
    {
      get { return ItemParallel.Volume; }
      set
      {
        if (!CheckValue(value))
          return;
        if (MathUtils.Equals(ItemParallel.Volume, value))
          return;
        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.Volume = value;
        UpdateGeneralResult();
        RaisePropertyChanged(() => RingVolume);
        RaisePropertyChanged(() => Result);
      }
    }
  }
}
