/*
 * Backs the common import dialog with options kept in global settings. Every property except the
 * file path and the buffer flag reads and writes the ImportDialogState object taken from the
 * options at construction, so the user's choices become the next dialog's defaults. Some setters
 * cascade. Changing InsertAllAsNew re-notifies the flags derived from it. Switching off hole
 * overwriting switches off both probe flags, and once both probe flags are off, experiment
 * overwriting is switched off too.
 */
using System.Linq.Expressions;
using Common.Data.Import;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.ImportHelpers
{
    public sealed class CommonImportDataVm : UpdateBindingsVM, ICommonImportData
    {
        private readonly string _filePath;

        /// <summary>
        /// Settings object read from the global options once, in the constructor; all option
        /// properties delegate to it.
        /// </summary>
        private readonly ICommonImportData _options;

        public CommonImportDataVm(string filePath, bool isImportingFromBuffer)
        {
            _filePath = filePath;
            IsImportFromBuffer = isImportingFromBuffer;
            _options = VMLocator.GlobalStatic.Options.Other.ImportDialogState;
        }

        public string FilePath => _filePath;

        public bool IsImportFromBuffer { get; private set; }

        public bool IsImportNotFromBuffer => !IsImportFromBuffer;

        /// <summary>
        /// Inverse of InsertAllAsNew: when objects are not all inserted as new, existing ones are
        /// found by name.
        /// </summary>
        public bool FindObjecsByName => !InsertAllAsNew;

        /// <summary>
        /// Overwrite options are available only for a buffer import that matches by name, e.g.
        /// buffer import with InsertAllAsNew false gives true, and any file import gives false.
        /// </summary>
        public bool CanActivateOvewrites => IsImportFromBuffer && FindObjecsByName;

        public string NameSuffix
        {
            get => _options.NameSuffix;
            set => _options.NameSuffix = value;
        }

        public bool InsertAllAsNew
        {
            get => _options.InsertAllAsNew;
            // The two derived properties have no setters of their own, so this setter must raise
            // their notifications or bound controls keep showing the old state.
            set
            {
                _options.InsertAllAsNew = value;
                RaisePropertyChanged(() => InsertAllAsNew);
                RaisePropertyChanged(() => FindObjecsByName);
                RaisePropertyChanged(() => CanActivateOvewrites);
            }
        }

        public bool ClearBufferAfterInsert
        {
            get => _options.ClearBufferAfterInsert;
            set => _options.ClearBufferAfterInsert = value;
        }

        public bool OverwriteHoles
        {
            get => _options.OverwriteHoles;
            set
            {
                _options.OverwriteHoles = value;
                RaisePropertyChanged(() => OverwriteHoles);

                // Turning hole overwriting on leaves the probe flags as they are; only turning it
                // off forces both off.
                if (value)
                {
                    return;
                }

                // These assignments run the probe setters. The soil setter returns early while
                // water is still on, then the water setter sees both off and clears
                // OverWriteExperiments.
                OverwriteSoilProbes = false;
                OverwriteWaterProbes = false;
                RaisePropertyChanged(() => OverwriteSoilProbes);
                RaisePropertyChanged(() => OverwriteWaterProbes);
            }
        }

        public bool OverwriteSoilProbes
        {
            get => _options.OverwriteSoilProbes;
            set
            {
                _options.OverwriteSoilProbes = value;
                RaisePropertyChanged(() => OverwriteSoilProbes);

                // Experiments stay allowed while either probe type is still overwritten, e.g. soil
                // off with water on leaves OverWriteExperiments unchanged.
                if (value || OverwriteWaterProbes)
                {
                    return;
                }

                OverWriteExperiments = false;
                RaisePropertyChanged(() => OverWriteExperiments);
            }
        }

        public bool OverwriteWaterProbes
        {
            get => _options.OverwriteWaterProbes;
            set
            {
                _options.OverwriteWaterProbes = value;
                RaisePropertyChanged(() => OverwriteWaterProbes);

                if (value || OverwriteSoilProbes)
                {
                    return;
                }

                OverWriteExperiments = false;
                RaisePropertyChanged(() => OverWriteExperiments);
            }
        }

        /// <summary>
        /// This and the following overwrite flags are plain pass-throughs that raise no change
        /// notification.
        /// </summary>
        public bool OverwriteStatZndPoints
        {
            get => _options.OverwriteStatZndPoints;
            set => _options.OverwriteStatZndPoints = value;
        }

        public bool OverwriteDynZndPoints
        {
            get => _options.OverwriteDynZndPoints;
            set => _options.OverwriteDynZndPoints = value;
        }

        public bool OverwriteStamps
        {
            get => _options.OverwriteStamps;
            set => _options.OverwriteStamps = value;
        }

        public bool OverwriteImpellers
        {
            get => _options.OverwriteImpellers;
            set => _options.OverwriteImpellers = value;
        }

        public bool OverwriteIges
        {
            get => _options.OverwriteIges;
            set => _options.OverwriteIges = value;
        }

        public bool OverwriteWaterHorizons
        {
            get => _options.OverwriteWaterHorizons;
            set => _options.OverwriteWaterHorizons = value;
        }

        public bool OverwriteSubsidenceTypes
        {
            get => _options.OverwriteSubsidenceTypes;
            set => _options.OverwriteSubsidenceTypes = value;
        }

        public bool OverwriteCarryingCapacities
        {
            get => _options.OverwriteCarryingCapacities;
            set => _options.OverwriteCarryingCapacities = value;
        }

        /// <summary>
        /// Setting this directly raises no notification; the probe setters raise it themselves when
        /// they clear it.
        /// </summary>
        public bool OverWriteExperiments
        {
            get => _options.OverWriteExperiments;
            set => _options.OverWriteExperiments = value;
        }
    }
}
