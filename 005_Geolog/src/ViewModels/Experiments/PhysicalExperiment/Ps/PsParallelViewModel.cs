/*
 * Shows one Ps parallel as an editable pycnometer row: masses and temperature are read from and
 * written to the PsParallel model, and TareData handles the pycnometer picked for the row. Each
 * input setter takes an undo snapshot through the parent experiment view model before writing,
 * then recomputes the overall result. WeightOfSoil is not stored directly; it is turned into the
 * total mass with the pycnometer.
 */
using Geolog.ViewModels.Experiments.BaseParallel;
using Geolog.ViewModels.LabDevices.Pycnometer;
using Sybedor.Experiments.Physical.Ps;
using Sybedor.LabDevices.Pycnometer;
using JetBrains.Annotations;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.Ps
{
  public sealed class PsParallelViewModel : BaseParallelViewModel<PsParallel, PsParallelCollectionViewModel>
  {
    [UsedByDataGridNewRow]
    public PsParallelViewModel()
    {
      // For the new-row placeholder the parent collection may be missing, so it is read with ?.,
      // and the callback only recomputes the result.
      TareData = new TareDataVm<PycnometerViewModel, PycnometerTare, PycnometerTare.PycnometerData, PsParallel>(
        () => ItemParallel,
        UpdateGeneralResult,
        ParentCollectionVm?.ParentViewModel);
    }

    public PsParallelViewModel(PsParallel item, PsParallelCollectionViewModel parentCollectionVm)
      : base(item, parentCollectionVm)
    {
      // When the tare data changes, both soil masses are announced again before the result is
      // recomputed.
      TareData = new TareDataVm<PycnometerViewModel, PycnometerTare, PycnometerTare.PycnometerData, PsParallel>(
        () => ItemParallel,
        () =>
        {
          RaisePropertyChanged(() => WeightOfSoil);
          RaisePropertyChanged(() => WeightWithSoil);
          UpdateGeneralResult();
        },
        ParentCollectionVm.ParentViewModel);
    }

    /// <summary>
    /// Хранит информацию об устройстве
    /// </summary>
    public TareDataVm<PycnometerViewModel, PycnometerTare, PycnometerTare.PycnometerData, PsParallel> TareData { get; private set; }

    /// <summary>
    /// Масса пикнометра с почвой, г
    /// </summary>
    public double? WeightWithSoil
    {
      get { return ItemParallel.WeightWithSoil; }
      set
      {
        if (!CheckValue(value))
          return;
        // The snapshot comes before the write, so an undo restores the previous total mass.
        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.WeightWithSoil = value;
        UpdateGeneralResult();
        RaisePropertyChanged(() => WeightWithSoil);
        RaisePropertyChanged(() => WeightOfSoil);
        RaisePropertyChanged(() => Result);
      }
    }

    /// <summary>
    /// Масса образца почвы, г
    /// </summary>
    public double? WeightOfSoil
    {
      get { return ItemParallel.WeightOfSoil; }
      set
      {
        if (!CheckValue(value))
          return;

        // Turns the soil mass into the stored total by adding the pycnometer's mass: 12.0 g of
        // soil with a 30.5 g pycnometer stores 42.5 g. With no device mass, the soil mass is
        // stored as the total, and a null value stays null. The WeightWithSoil setter then takes
        // the snapshot and recomputes.
        WeightWithSoil = ItemParallel.DeviceData.Weight == null
          ? value
          : value + ItemParallel.DeviceData.Weight.Value;
        RaisePropertyChanged(() => WeightOfSoil);
      }
    }

    /// <summary>
    /// Масса пикнометра с образцом почвы и водой, г
    /// </summary>
    public double? WeightWithSoilAndWater
    {
      get { return ItemParallel.WeightWithSoilAndWater; }
      set
      {
        if (!CheckValue(value))
          return;
        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.WeightWithSoilAndWater = value;
        UpdateGeneralResult();
        RaisePropertyChanged(() => WeightWithSoilAndWater);
        RaisePropertyChanged(() => Result);
      }
    }

    /// <summary>
    /// Температура, С
    /// </summary>
    public double? Temperature
    {
      get { return ItemParallel.Temperature; }
      set
      {
        // No check is made here, so null and any number are stored as given.
        ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();

        ItemParallel.Temperature = value;
        UpdateGeneralResult();
        
        RaisePropertyChanged(() => Temperature);
        RaisePropertyChanged(() => Result);
      }
    }
  }
}
