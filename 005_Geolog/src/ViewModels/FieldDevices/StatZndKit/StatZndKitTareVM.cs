/*
 * Edits one static sounding kit tare: the cone working area and the friction sleeve area. Each
 * setter writes to the model and reports the change through Modify under a cached property name.
 * Validation rules require both areas to be greater than zero. The name field is shown with its
 * own title.
 */
using System;
using System.Collections.Generic;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Helpers;
using Sybedor.FieldDevices.StatZndKit;

namespace Geolog.ViewModels.FieldDevices.StatZndKit
{
   //Вью-модель статического зонда
   public sealed class StatZndKitTareVM : BaseItemVM<StatZndKitTare>
   {
      public StatZndKitTareVM(StatZndKitTare statZndKitTare, ICollectionViewModel collectionVm)
         : base(statZndKitTare, collectionVm)
      {
      }

      #region Свойства
      /// Площадь рабочей поверхности конуса
      public double ConeSquare
      {
         get { return DataObject.ConeSquare; }
         set
         {
            // Changes smaller than 1e-07 are ignored; for example, 10.0 to 10.00000005 records
            // nothing.
            if (MathUtils.Equals(DataObject.ConeSquare, value, 1e-07))
               return;

            DataObject.ConeSquare = value;
            Modify(PropertyNames.ConeSquare);
         }
      }

      /// Площадь поверхность муфты трения
      public double MuffSquare
      {
         get { return DataObject.MuffSquare; }
         set
         {
            if (MathUtils.Equals(DataObject.MuffSquare, value, 1e-07))
               return;

            DataObject.MuffSquare = value;
            // Modify receives only the property name here, not the old and new values.
            Modify(PropertyNames.MuffSquare);
         }
      }
      #endregion

      #region Переопределенные методы

      /// Создает правила для базового класса
      protected override List<BaseRule> CreateRules()
      {
         // The base rules are kept, and each area gets a greater-than-zero rule that reads the
         // current value when it is checked.
         var rules = base.CreateRules();

         rules.Add(new DoubleGreaterThanZero(PropertyNames.ConeSquare, "Площадь конуса", () => ConeSquare));
         rules.Add(new DoubleGreaterThanZero(PropertyNames.MuffSquare, "Площадь муфты", () => MuffSquare));

         return rules;
      }
      #endregion

      #region Переопределенные свойства
      /// <summary>
      /// Replaces the base class label for the Name field in this view.
      /// </summary>
      protected override string NameFieldTitle
      {
         get { return "Номер"; }
      }
      #endregion

      #region Статические поля
      private static class PropertyNames
      {
         /// <summary>
         /// Names are taken from property expressions once, when the static class is first used,
         /// and shared by setters and rules.
         /// </summary>
         public static readonly string ConeSquare = CommonHelpers.GetTypePropertyName((StatZndKitTareVM i) => i.ConeSquare);
         public static readonly string MuffSquare = CommonHelpers.GetTypePropertyName((StatZndKitTareVM i) => i.MuffSquare);
      }
      #endregion
   }
}
