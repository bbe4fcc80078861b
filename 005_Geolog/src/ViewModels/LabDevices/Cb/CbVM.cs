/*
 * Wraps a cone tare model (CbTare) for editing and holds a DepthConsistenceCollectionVM over the
 * model's DepthConsistenceTable list. Any change the table reports through ChangeColl marks this
 * item as modified. When the base class swaps the data object, or when a standard set of values is
 * loaded, the table view model is rebuilt over the model's current list. A property change is then
 * raised so bindings pick up the new table instance.
 */
namespace Geolog.ViewModels.LabDevices.Cb
{
    using System.Linq.Expressions;
    using BaseCode;
    using global::Cb;
    using GalaSoft.MvvmLight.Messaging;
    using Geolog.Helpers;
    using Geolog.Helpers.Rules;

    /// <summary>
    /// Обертка для конуса
    /// </summary>
    public sealed class CbVM : BaseItemVM<CbTare>
    {
        public CbVM(CbTare coneTare, ICollectionViewModel collectionVm) : base(coneTare, collectionVm)
        {
            // Built like Refreshing but without raising PropertyChanged. The handler is attached
            // before loading, and LoadConsistenceCollection fills Items directly, so loading does
            // not itself fire ChangeColl.
            DepthConsistenceTableVM = new DepthConsistenceCollectionVM();
            DepthConsistenceTableVM.ChangeColl += OnDepthConsistenceTableChanged;
            DepthConsistenceTableVM.DepthConsistenceItems = DataObject.DepthConsistenceTable;
            DepthConsistenceTableVM.LoadConsistenceCollection();
        }

        /// <summary>
        /// Adds no rules beyond those of the base class.
        /// </summary>
        protected override System.Collections.Generic.List<BaseRule> CreateRules()
        {
            return base.CreateRules();
        }

        protected override string NameFieldTitle => "Номер";

        /// <summary>
        /// Обработка изменения значений в коллекции плотности
        /// </summary>
        private void OnDepthConsistenceTableChanged()
        {
            Modify(PropertyNames.DepthConsistenceTableVM);
        }

        /// <summary>
        /// обновление VM
        /// </summary>
        private void Refreshing()
        {
            // A new collection instance replaces the old one, so views bound to
            // DepthConsistenceTableVM only see it through the RaisePropertyChanged below.
            DepthConsistenceTableVM = new DepthConsistenceCollectionVM();
            DepthConsistenceTableVM.ChangeColl += OnDepthConsistenceTableChanged;
            DepthConsistenceTableVM.DepthConsistenceItems = DataObject.DepthConsistenceTable;
            DepthConsistenceTableVM.LoadConsistenceCollection();
            RaisePropertyChanged(PropertyNames.DepthConsistenceTableVM);
        }

        protected override void OnDataObjectChanged()
        {
            Refreshing();
        }

        /// <summary>
        /// плотность структурно неустойчивого грунта
        /// </summary>
        public DepthConsistenceCollectionVM DepthConsistenceTableVM { get; private set; }

        /// <summary>
        /// Вычисляем и выставляем стандартный набор значений
        /// </summary>
        public void GenerateStandardSetOfValues()
        {
            // The model fills in its values first, then the item is marked modified, then the
            // table is rebuilt so it reads the model's list as it stands after loading.
            DataObject.LoadStandardSetOfValues();
            OnDepthConsistenceTableChanged();
            Refreshing();
        }

        /// <summary>
        /// названия свойств
        /// </summary>
        private static class PropertyNames
        {
            static PropertyNames()
            {
                // The name is taken from a lambda, so it follows any rename of the property.
                DepthConsistenceTableVM = CommonHelpers.GetTypePropertyName((CbVM i) => i.DepthConsistenceTableVM);
            }

            public static string DepthConsistenceTableVM { get; private set; }
        }
    }
}
