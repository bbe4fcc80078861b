/*
 * Shows one parallel of a Pp experiment as an editable row whose input properties read and write
 * the PpParallel model directly. Each setter follows the same order: it validates the value, takes
 * an undo snapshot through the parent experiment view model, and writes the model. It then
 * recomputes the overall result and raises change notices for the property and for Result.
 */
using Geolog.ViewModels.Experiments.BaseParallel;
using Geolog.ViewModels.LabDevices.Pycnometer;
using Sybedor.Experiments.Physical.Pp;
using JetBrains.Annotations;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.Pp
{
  public sealed class PpParallelViewModel : BaseParallelViewModel<PpParallel, PpParallelCollectionViewModel>
  {
    /// <summary>
    /// The data grid uses this to create its new-row placeholder; unlike the other constructor, it
    /// passes no model item or parent collection to the base.
    /// </summary>
    [UsedByDataGridNewRow]
    public PpParallelViewModel()
    {
    }

    public PpParallelViewModel(PpParallel item, PpParallelCollectionViewModel parentCollectionVm)
      : base(item, parentCollectionVm)
    {
    }

    /// <summary>
    /// Масса образца мерзлой породы (g01), г
    /// </summary>
    /// <value>мерзлой породы (g01), г</value>
    public double? WeightProbe
    {
      get { return ItemParallel.WeightProbe; }
      set
      {
        // If CheckValue rejects the value, the model is left unchanged and no undo state is
        // recorded.
        if (!CheckValue(value))
          return;
        // The snapshot is taken before the model changes, so an undo restores the mass that stood
        // before this edit.
        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.WeightProbe = value;
        // UpdateGeneralResult runs after the write so the recomputed result uses the new mass, and
        // Result is announced as well because it depends on this input.
        UpdateGeneralResult();
        RaisePropertyChanged(() => WeightProbe);
        RaisePropertyChanged(() => Result);
      }
    }

    /// <summary>
    /// Масса парафинированного образца мерзлой породы (g11), г
    /// </summary>
    /// <value>мерзлой породы (g11), г</value>
    public double? WeightProbeInParaffin
    {
      get { return ItemParallel.WeightProbeInParaffin; }
      set
      {
        if (!CheckValue(value))
          return;
        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.WeightProbeInParaffin = value;
        UpdateGeneralResult();
        RaisePropertyChanged(() => WeightProbeInParaffin);
        RaisePropertyChanged(() => Result);
      }
    }

    /// <summary>
    /// Масса цилиндрического сосуда с водой (g21), г
    /// </summary>
    public double? WeightContainerWithWater
    {
      get { return ItemParallel.WeightContainerWithWater; }
      set
      {
        if (!CheckValue(value))
          return;
        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.WeightContainerWithWater = value;
        UpdateGeneralResult();
        RaisePropertyChanged(() => WeightContainerWithWater);
        RaisePropertyChanged(() => Result);
      }
    }

    /// <summary>
    /// Масса сосуда с водой и парафинированным образцом (g2), г
    /// </summary>
    public double? WeightContainerWithWaterAndParaffin
    {
      get { return ItemParallel.WeightContainerWithWaterAndParaffin; }
      set
      {
        if (!CheckValue(value))
          return;
        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.WeightContainerWithWaterAndParaffin = value;
        UpdateGeneralResult();
        RaisePropertyChanged(() => WeightContainerWithWaterAndParaffin);
        RaisePropertyChanged(() => Result);
      }
    }

    /// <summary>
    /// Масса парафинированного мерзлого образца в воде (g12), г
    /// </summary>
    /// <value>воде (g12), г</value>
    public double? WeightProbeInParaffinInWater
    {
      get { return ItemParallel.WeightProbeInParaffinInWater; }
      set
      {
        // A null entry is dropped before CheckValue runs, so this mass cannot be cleared through
        // the property.
        if (!value.HasValue)
          return;

        if (!CheckValue(value))
          return;
        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.WeightProbeInParaffinInWater = value;
        UpdateGeneralResult();
        RaisePropertyChanged(() => WeightProbeInParaffinInWater);
        RaisePropertyChanged(() => Result);
      }
    }

    /// <summary>
    /// Температура, С
    /// </summary>
    /// <value>Температура, С</value>
    public double? Temperature
    {
      get { return ItemParallel.Temperature; }
      set
      {
        // Temperature is not passed through CheckValue: a null is rejected, and any number is
        // stored as given.
        if (!value.HasValue)
          return;

        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.Temperature = value;
        UpdateGeneralResult();
        RaisePropertyChanged(() => Temperature);
        RaisePropertyChanged(() => Result);
      }
    }
  }
}
