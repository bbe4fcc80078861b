/*
 * Collection view model for static sounding kit tares: it supplies the tab caption and wraps each
 * StatZndKitTare model in a StatZndKitTareVM owned by this collection.
 */
using Geolog.ViewModels.BaseCode;
using Sybedor.FieldDevices.StatZndKit;

namespace Geolog.ViewModels.FieldDevices.StatZndKit
{
   //Коллекция статического зондирования
   public sealed class StatZndKitCollectionVM : BaseCollectionVM<StatZndKitTare, StatZndKitTareVM, StatZndKitTareCollection>
   {
      public StatZndKitCollectionVM(StatZndKitTareCollection modelColl) : base(modelColl)
      {
      }

      #region Overrides of CollectionVmBase
      
      protected override string GetTabCaption()
      {
         return "Комплекты статического зондирования";
      }
      protected override StatZndKitTareVM CreateViewModel(StatZndKitTare dataItem)
      {
         return new StatZndKitTareVM(dataItem, this);
      }

      #endregion
   }
}
