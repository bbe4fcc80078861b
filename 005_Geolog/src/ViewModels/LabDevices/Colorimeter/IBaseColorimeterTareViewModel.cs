/*
 * Colorimeter tare view model: a settable name, a measures collection view model, and an event
 * that passes a read-only collection of measures.
 */
using System;
using System.Collections.Generic;

namespace Geolog.ViewModels.LabDevices.Colorimeter
{
    interface IBaseColorimeterTareViewModel
    {
        string Name { get; set; }

        event Action<IReadOnlyCollection<Sybedor.LabDevices.Colorimeter.BaseColorimeterTare.Measure>> MeasuresChanged;

        ColorimeterMeasureCollectionViewModel MeasuresVmColl { get; }
    }
}
