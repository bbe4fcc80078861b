/*
 * Options view model for the holes import dialog. Apart from the file path, every flag reads and
 * writes the ImportHolesDialogState object from the global options, so choices carry over to the
 * next holes import. Unlike the common import dialog, its setters raise no change notification and
 * no flag depends on another.
 */
using Common.Data.Import;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.ImportHelpers
{
    public sealed class ImportHolesDataVM : UpdateBindingsVM, IHoleImportData
    {
        /// <summary>
        /// Settings object read from the global options in the constructor; all flags delegate to
        /// it.
        /// </summary>
        private readonly IHoleImportData _options;

        public ImportHolesDataVM(string filePath)
        {
            _options = VMLocator.GlobalStatic.Options.Other.ImportHolesDialogState;

            FilePath = filePath;
        }

        /// <summary>
        /// Fixed at construction; ImportHolesHelper reads it back from the dialog message to know
        /// which file to parse.
        /// </summary>
        public string FilePath { get; }

        public bool OverwriteCoordinatesXY
        {
            get => _options.OverwriteCoordinatesXY;
            set => _options.OverwriteCoordinatesXY = value;
        }

        public bool OverwriteCoordinateZ
        {
            get => _options.OverwriteCoordinateZ;
            set => _options.OverwriteCoordinateZ = value;
        }

        public bool OverwriteHorizons
        {
            get => _options.OverwriteHorizons;
            set => _options.OverwriteHorizons = value;
        }

        public bool OverwriteWaterHorizons
        {
            get => _options.OverwriteWaterHorizons;
            set => _options.OverwriteWaterHorizons = value;
        }

        public bool OverwritePenetrationMethod
        {
            get => _options.OverwritePenetrationMethod;
            set => _options.OverwritePenetrationMethod = value;
        }

        public bool OverwriteWaterProbes
        {
            get => _options.OverwriteWaterProbes;
            set => _options.OverwriteWaterProbes = value;
        }

        public bool OverwriteSoilProbes
        {
            get => _options.OverwriteSoilProbes;
            set => _options.OverwriteSoilProbes = value;
        }

        public bool OverwriteDiameter
        {
            get => _options.OverwriteDiameter;
            set => _options.OverwriteDiameter = value;
        }
    }
}
