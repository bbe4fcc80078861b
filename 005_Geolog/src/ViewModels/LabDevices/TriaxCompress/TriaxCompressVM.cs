/*
 * Edits a triaxial compression tare's sample height, sample diameter and stamp area. Each setter
 * writes to the model, flags the item modified and ignores values within 1e-07 of the current one.
 * Square and Volume are read-only values taken from the model. The setters raise change
 * notifications for them so views re-read them after height or diameter changes.
 */
namespace Geolog.ViewModels.LabDevices.TriaxCompress
{
    using System.Linq.Expressions;
    using BaseCode;
    using global::Common.Utils;
    using Sybedor.LabDevices.TriaxCompress;

    /// <summary>
    /// Обертка для прибора трехосного сжатия
    /// </summary>
    public sealed class TriaxCompressVM : BaseItemVM<TriaxCompressTare>
    {
        public TriaxCompressVM(TriaxCompressTare compressTare, ICollectionViewModel collectionVm)
            : base(compressTare, collectionVm)
        {
        }

        protected override string NameFieldTitle => "Номер";

        /// <summary>
        /// Высота образца
        /// </summary>
        public double? Height
        {
            get { return DataObject.Height; }
            set
            {
                // Equal within 1e-07 means nothing is written or flagged, and no notifications are
                // raised.
                if (MathUtils.Equals(DataObject.Height, value, 1e-07))
                {
                    return;
                }

                DataObject.Height = value;

                Modify(() => Height);
                // Volume is re-announced because it is read from the model and the code treats it
                // as depending on height; Square is not raised here.
                RaisePropertyChanged(() => Volume);
            }
        }

        /// <summary>
        /// Диаметра образца
        /// </summary>
        public double? Diameter
        {
            get { return DataObject.Diameter; }
            set
            {
                if (MathUtils.Equals(DataObject.Diameter, value, 1e-07))
                {
                    return;
                }

                DataObject.Diameter = value;

                Modify(() => Diameter);
                // Diameter is treated as feeding both the sample area and the volume, so both are
                // re-announced.
                RaisePropertyChanged(() => Square);
                RaisePropertyChanged(() => Volume);
            }
        }

        /// <summary>
        /// Площадь штампа
        /// </summary>
        public double? StockSquare
        {
            get { return DataObject.StockSquare; }
            set
            {
                if (MathUtils.Equals(DataObject.StockSquare, value, 1e-07))
                {
                    return;
                }

                DataObject.StockSquare = value;
                // The stamp area raises no other notification, since neither Square nor Volume is
                // treated as depending on it.
                Modify(() => StockSquare);
            }
        }

        /// <summary>
        /// Площадь образца
        /// </summary>
        public double? Square => DataObject.Square;

        /// <summary>
        /// объем образца
        /// </summary>
        public double? Volume => DataObject.Volume;
    }
}
