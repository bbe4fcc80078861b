/*
 * Collection view model for the rocky soil catalog that wraps each RockyType in a RockyTypeVM. Its
 * command replaces the catalog with the model's standard types. That load clears both sides, lets
 * the model fill itself, then builds a view model for each type and calls Modify on each one.
 */
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using CommonModel.SyncCollection;
using GalaSoft.MvvmLight.CommandWpf;
using Sybedor.RockySoilsCatalog;
using System.Linq;
using Geolog.Properties;

namespace Geolog.ViewModels.RockySoilsCatalog
{
	/// <summary>
	///ViewModel коллекции скальных грунтов
	/// </summary>
	public sealed class RockyTypesCollectionVM : BaseCollectionVM<RockyType, RockyTypeVM, RockyTypesCollection>
    {
        public RockyTypesCollectionVM(RockyTypesCollection coll) : base(coll)
        {
            StandardTypesCommand = new RelayCommand(SetStandardTypes, false);
        }

        protected override RockyTypeVM CreateViewModel(RockyType dataItem)
        {
            return new RockyTypeVM(dataItem, this);
        }
        
        /// <summary>
        /// Наименования закладки
        /// </summary>
        /// <returns></returns>
        protected override string GetTabCaption()
        {
            return "Каталог скальных грунтов";
        }

        public RelayCommand StandardTypesCommand { get;  private set; }

        private void SetStandardTypes()
        {
            // The user is asked only when the catalog already has items. Declining leaves the
            // catalog untouched.
            if (ViewModelCollection.Any() && !MsgSender.Question(Resources.OverwriteDataByStandardValues_Question))
                return;

            Clear();
            ModelCollection.SetStandardTypes();
            foreach (var rockyType in ModelCollection)
            {
                ViewModelCollection.Add(CreateViewModel(rockyType));
            }
            // Each new view model goes through ModifyObject, so the loaded entries pass through
            // the same Modify path as an edit.
            foreach (var viewModel in ViewModelCollection)
            {
                viewModel.ModifyObject();
            }
        }
    }
}
