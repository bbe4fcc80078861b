/*
 * Dialog model that starts from the recalculation state stored in the global options. The
 * constructor takes Clone of each of the seven RecalcExperimentData entries and exposes the
 * results as settable properties. A Clone result of another type makes the matching property null
 * through the as cast.
 */
using Geolog.ViewModels.Locator;
using GalaSoft.MvvmLight;

using Options.Other;

namespace Geolog.ViewModels.Probes
{
    public sealed class RecalcLaboratoryDataDialogVM : ViewModelBase
    {
        public RecalcLaboratoryDataDialogVM()
        {
            var tmpObj = VMLocator.GlobalStatic.Options.Other.RecalcLaboratoryDataDialogState;

            WData = tmpObj.WData.Clone() as RecalcExperimentData;
            WlData = tmpObj.WlData.Clone() as RecalcExperimentData;
            WpData = tmpObj.WpData.Clone() as RecalcExperimentData;

            WCompressData = tmpObj.WCompressData.Clone() as RecalcExperimentData;
            WShiftData = tmpObj.WShiftData.Clone() as RecalcExperimentData;

            PData = tmpObj.PData.Clone() as RecalcExperimentData;
            PsData = tmpObj.PsData.Clone() as RecalcExperimentData;
        }

        public RecalcExperimentData WData { get; set; }

        public RecalcExperimentData WlData { get; set; }

        public RecalcExperimentData WpData { get; set; }

        public RecalcExperimentData WCompressData { get; set; }

        public RecalcExperimentData WShiftData { get; set; }

        public RecalcExperimentData PData { get; set; }

        public RecalcExperimentData PsData { get; set; }
    }
}
