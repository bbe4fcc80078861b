/*
 * Collection view model for a project's water horizons, wrapping each WaterHorizon in a
 * WaterHorizonVM. It listens to the current project's yearly average temperature and tells every
 * horizon to update the values that depend on it. The subscription made in the constructor is
 * removed in CleanUp. Deleting a horizon broadcasts its Guid through the messenger.
 */
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;
using Sybedor.WaterHorizons;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers.Messages;

namespace Geolog.ViewModels.WaterHorizons
{
    public sealed class WaterHorizonCollectionVM : BaseCollectionVM<WaterHorizon, WaterHorizonVM, WaterHorizonCollection>
    {
        private void OnYearlyAverageTemperatureChanged()
        {
            foreach (WaterHorizonVM wh in ViewModelCollection)
            {
                wh.UpdateYearlyAverageTemperatureDependencies();
            }
        }

        public WaterHorizonCollectionVM(WaterHorizonCollection modelColl) : base(modelColl)
        {
            // A current project must exist at construction; CleanUp unsubscribes from whichever
            // project is current when it runs.
            var currentProject = VMLocator.ModelStatic.CurrentProjectVM;
            currentProject.YearlyAverageTemperatureChanged += OnYearlyAverageTemperatureChanged;
        }

        public override void CleanUp()
        {
            var currentProject = VMLocator.ModelStatic.CurrentProjectVM;
            currentProject.YearlyAverageTemperatureChanged -= OnYearlyAverageTemperatureChanged;
        }

        protected override string GetTabCaption()
        {
            return "Водоносные горизонты";
        }

        protected override WaterHorizonVM CreateViewModel(WaterHorizon dataItem)
        {
            return new WaterHorizonVM(dataItem, this);
        }

        protected override void OnItemDeleted(WaterHorizonVM itemVM, bool cycleDelete)
        {
            // The message is sent for every deleted item, whatever the value of cycleDelete.
            var message = new WaterHorizonRemovedMessage(itemVM.Guid);
            Messenger.Default.Send(message);
        }
    }
}
