/*
 * Wraps one codificator row for editing. Its properties read and write either the row itself
 * (DataObject) or the row's Soil. Each setter compares against the current value, stores the new
 * one, reports it through Modify and raises the display properties that depend on it.
 * Classification, geo index, SP classification and GESN number are edited in modal dialogs sent
 * through the MvvmLight Messenger. Their callbacks apply results only when the dialog was
 * confirmed. The parent collection reads ClassificationString for filtering, and reads
 * Classification, SpClassification and the other fields when it copies rows into project IGEs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using Common;
using Common.EnumExtensions;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Classificator;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Codificator;
using Sybedor.Iges;
using Sybedor.Soils;

namespace Geolog.ViewModels.Codificator
{
   /// Вью-модель кодификатора грунтов
   public sealed class CodificatorVM : BaseItemVM<Sybedor.Codificator.Codificator>
   {
      #region Конструктор
      /// <summary>
      /// Commands are created with keepTargetAlive false, so they hold their handlers weakly.
      /// </summary>
      public CodificatorVM(Sybedor.Codificator.Codificator codificator, CodificatorCollectionVM parentColl)
         : base(codificator, parentColl)
      {
         SelectGeoIndexCmd = new RelayCommand<object>(SelectGeoIndexCmd_OnExecute, false);
         SelectNumberGesnCommand = new RelayCommand<object>(ShowNumberGesnDialog, false);
         SelectSoilClassificationCmd = new RelayCommand<object>(SelectSoilClassificationCmd_OnExecute, false);
         SelectSpSoilClassificationCommand = new RelayCommand<object>(ShowSpClassificatorDialog, false);
      }
      #endregion

      /// Открывает диалог для изменения классификации грунта
      private void SelectSoilClassificationCmd_OnExecute(object invocator)
      {
         // The dialog starts from the soil's current classification. ClassificatorDialogCallback
         // receives the result.
         var message = new ModalDialogMessage<ClassificatorDialogViewModel>(
            new ClassificatorDialogViewModel(Soil.SoilClassification), ClassificatorDialogCallback,
            invocator);

         Messenger.Default.Send(message);
      }




      #region SpClassificator



      /// <summary>
      /// Opens the SP classification dialog on the row's own SP classification; the result comes
      /// back through SpClassificatorDialogCallback.
      /// </summary>
      private void ShowSpClassificatorDialog(object invocator)
      {
         var message = new ModalDialogMessage<SpClassificatorDlgVM>(
            new SpClassificatorDlgVM(DataObject.SpClassification), SpClassificatorDialogCallback,
            invocator);

         Messenger.Default.Send(message);
      }

      /// <summary>
      /// Replaces the soil classification only when confirmed, then reports ClassificationString as
      /// changed, because that text is built from the classification.
      /// </summary>
      private void ClassificatorDialogCallback(bool confirmed, ClassificatorDialogViewModel dialogVm)
      {
         if (!confirmed)
            return;

         Soil.SoilClassification = dialogVm.SoilClassificationObj;

         Modify(() => ClassificationString);
      }

      private void SpClassificatorDialogCallback(bool confirmed, SpClassificatorDlgVM dialogVm)
      {
         if (!confirmed)
            return;

         // The dialog result is serialised to XML and then deserialised again by the
         // GeoApiSpClassification setter, so it goes through the same path as any other XML
         // assignment.
         GeoApiSpClassification = SoilClassificationXmlSerializer.SerializeToXml(dialogVm.SoilClassificationObj);
      }

      public string GeoApiSpClassification
      {
         // The XML is regenerated on every read; no cached string is kept.
         get { return SoilClassificationXmlSerializer.SerializeToXml(DataObject.SpClassification); }
         set
         {
            // The old XML is captured before replacement so Modify can receive both the old and
            // the new value.
            var oldValue = SoilClassificationXmlSerializer.SerializeToXml(DataObject.SpClassification);
            DataObject.SpClassification = SoilClassificationXmlSerializer.DeSerializeSpFromXml(value);
            Modify(() => GeoApiSpClassification, oldValue, value);
            // The displayed SP text depends on the deserialised object, so it is raised
            // separately.
            RaisePropertyChanged(() => SpClassificationString);
         }
      }

      #endregion




      #region GeoAge GeneticIndex

      /// Открывает диалог для изменения геоиндекса грунта
      private void SelectGeoIndexCmd_OnExecute(object invocator)
      {
         // The dialog is seeded with the soil's current age and genetic index. The callback
         // assigns both back through the setters.
         var mvm = new GeoIndexDialogViewModel(Soil.GeoAge, Soil.GeneticIndex);
         var message = new ModalDialogMessage<GeoIndexDialogViewModel>(mvm, GeoIndexDialogCallback, invocator);

         Messenger.Default.Send(message);
      }

      public GeoAge GeoAge
      {
         get { return Soil.GeoAge; }
         set
         {
            // Equal values return early, so no change is recorded and no notifications are raised.
            if (Soil.GeoAge.Equals(value))
               return;

            var oldValue = Soil.GeoAge;
            Soil.GeoAge = value;
            Modify(() => GeoAge, oldValue, Soil.GeoAge);
            // The RTF and plain-text forms are derived from GeoAge, so they are refreshed with it.
            RaisePropertyChanged(() => GeoAgeRtf);
            RaisePropertyChanged(() => GeoAgeString);
         }
      }

      public GeneticIndex GeneticIndex
      {
         get { return Soil.GeneticIndex; }
         set
         {
            if (Soil.GeneticIndex.Equals(value))
               return;

            var oldValue = Soil.GeneticIndex;
            Soil.GeneticIndex = value;
            Modify(() => GeneticIndex, oldValue, Soil.GeneticIndex);
            RaisePropertyChanged(() => GeneticIndexRtf);
            RaisePropertyChanged(() => GeneticIndexesString);
         }
      }

      private void GeoIndexDialogCallback(bool confirmed, GeoIndexDialogViewModel dialogVm)
      {
         if (!confirmed)
            return;

         // Each assignment goes through its own setter, so an unchanged age or index records no
         // change.
         GeoAge = dialogVm.GeoAge;
         GeneticIndex = dialogVm.GeneticIndex;
      }

      public string CodificatorDescription
      {
         get { return DataObject.Description; }
         set
         {
            // Skips the update when the text is identical. Null equals null here, so null-to-null
            // is ignored.
            if (DataObject.Description == value)
               return;

            DataObject.Description = value;
            Modify(() => CodificatorDescription);
         }
      }

      #endregion



      /// <summary>
      /// Shortcut to the row's soil; most geological properties below read and write through it.
      /// </summary>
      public Sybedor.Soils.Soil Soil => DataObject.Soil;
      public string GeoAgeString => Soil.GeoAge.GeoAgeString;
      public string GeoAgeRtf => Soil.GeoAge.GeoAgeRtf;

      public string GeneticIndexesString => Soil.GeneticIndex.GeneticIndexesString;
      public string GeneticIndexRtf => Soil.GeneticIndex.GeneticIndexRtf;

      #region Классификация

      /// <summary>
      /// Display text used by the collection filter and the GESN dialog. The soil type description
      /// comes first, then the classification.
      /// </summary>
      public string ClassificationString
      {
         get
         {
            // Water and ice rows show only their type description, or an empty string when it is
            // blank.
            if (IsWaterOrIceSoilType)
            {
               if (string.IsNullOrWhiteSpace(IgeSoilTypeDescription))
                  return string.Empty;
               return IgeSoilTypeDescription;
            }
            else
            {
               // For other types, a blank description shows the classification alone. Otherwise
               // the result is "description – classification"; for example, "Fill" and "Sand" give
               // "Fill – Sand".
               if (string.IsNullOrWhiteSpace(IgeSoilTypeDescription))
               {
                  if (Soil.SoilClassification == null)
                     return string.Empty;
                  return Soil.SoilClassification.ClassificationString;
               }
               else return IgeSoilTypeDescription + (Soil.SoilClassification != null
                  ? " – " + Soil.SoilClassification.ClassificationString
                  : string.Empty);
            }
         }
      }
      public string SpClassificationString
      {
         get
         {
            // A missing SP classification is shown as an empty string instead of null.
            if (DataObject.SpClassification == null)
               return string.Empty;
            return DataObject.SpClassification.ClassificationString;
         }
      }

      public SoilClassificationObj Classification
      {
         get { return Soil.SoilClassification; }
      }

      public SpSoilClassificationObj SpClassification
      {
         get { return DataObject.SpClassification; }
      }

      /// <summary>
      /// Delegates to the model, which compares this row with the project IGE's data object.
      /// </summary>
      public double CalculateSimilarity(IgeVM ige)
      {
         return DataObject.CalculateSimilarity(ige.DataObject);
      }


     

      #endregion

      #region Команды

      public RelayCommand<object> SelectGeoIndexCmd { get; private set; }
      public RelayCommand<object> SelectSoilClassificationCmd { get; private set; }
      public RelayCommand<object> SelectSpSoilClassificationCommand { get; private set; }

      #endregion

      #region Переопределенные методы

      protected override List<Geolog.Helpers.Rules.BaseRule> CreateRules()
      {
         // Keeps the base rules and adds a check that fails when Name is null or empty.
         var rules = base.CreateRules();
         rules.Add(new Geolog.Helpers.Rules.DelegateRule(CommonHelpers.GetInstancePropertyName(() => Name), "Номер ИГЭ не может быть пустым",
            () => !string.IsNullOrEmpty(Name)));

         return rules;
      }

      #endregion

      #region NumberGesn

      public System.Windows.Media.Color Color
      {
         get { return DataObject.Color; }
         set
         {
            // The old colour is captured so Modify gets both values.
            if (DataObject.Color == value)
               return;
            var oldValue = DataObject.Color;
            DataObject.Color = value;
            Modify(() => Color, oldValue, DataObject.Color);
         }
      }

      public string NumberGesn
      {
         get { return DataObject.NumberGesn; }
         set
         {
            // The early return needs a non-null current value. When the current value is null, the
            // assignment always goes ahead, even when the new value is also null.
            if (DataObject.NumberGesn != null && DataObject.NumberGesn.Equals(value))
               return;
            var oldValue = DataObject.NumberGesn;
            DataObject.NumberGesn = value;
            Modify(() => NumberGesn, oldValue, DataObject.NumberGesn);
         }
      }

      #endregion

      #region IgeSoilType и IgeSoilTypeDescription

      public bool IsWaterOrIceSoilType
      {
         // True only for the Ice and Water types; ClassificationString uses it to drop the
         // classification part.
         get { return DataObject.IgeSoilType == Sybedor.Iges.IgeSoilType.Ice || DataObject.IgeSoilType == Sybedor.Iges.IgeSoilType.Water; }
      }

      public Sybedor.Iges.IgeSoilType IgeSoilType
      {
         get { return DataObject.IgeSoilType; }
         set
         {
            if (DataObject.IgeSoilType == value)
               return;
            var oldValue = DataObject.IgeSoilType;
            DataObject.IgeSoilType = value;
            // A specific type fills in its enum description automatically. Main clears the
            // description.
            if (value != Sybedor.Iges.IgeSoilType.Main)
            {
               // The description is looked up in the enum's value-description pairs.
               // FirstOrDefault gives null if the value has no pair.
               DataObject.IgeSoilTypeDescription = IgeSoilTypes.Where(item => item.Key == value)
                  .Select(item => item.Value).FirstOrDefault();
            }
            else
            {
               DataObject.IgeSoilTypeDescription = string.Empty;
            }
            // Raises IsMainSoilType and IsWaterOrIceSoilType because both depend on the type.
            // ClassificationString is raised as well, since it depends on the type and description.
            Modify(() => IgeSoilType, oldValue, DataObject.IgeSoilType);
            RaisePropertyChanged(() => IgeSoilTypeDescription);
            RaisePropertyChanged(() => IsMainSoilType);
            RaisePropertyChanged(() => IsWaterOrIceSoilType);
            RaisePropertyChanged(() => ClassificationString);
         }
      }

      public string IgeSoilTypeDescription
      {
         get { return DataObject.IgeSoilTypeDescription; }
         set
         {
            if (DataObject.IgeSoilTypeDescription != null && DataObject.IgeSoilTypeDescription.Equals(value))
               return;
            var oldValue = DataObject.IgeSoilTypeDescription;
            DataObject.IgeSoilTypeDescription = value;
            Modify(() => IgeSoilTypeDescription, oldValue, DataObject.IgeSoilTypeDescription);
            RaisePropertyChanged(() => ClassificationString);
         }
      }
      #endregion

      #region NumberGesn

      public RelayCommand<object> SelectNumberGesnCommand { get; private set; }

      private void ShowNumberGesnDialog(object invocator)
      {
         // The dialog is prefilled with the current classification text and GESN number.
         var viewModel = new NumberGesnDialogViewModel(this.ClassificationString, "Hello")
         {
            NumberGesn = NumberGesn
         };

         var message = new ModalDialogMessage<NumberGesnDialogViewModel>(viewModel, NumberGesnDialogCallback,
            invocator);
         Messenger.Default.Send(message);
      }

      private void NumberGesnDialogCallback(bool confirmed, NumberGesnDialogViewModel dialogVm)
      {
         // Applies the result only when confirmed and the stored number is null or differs from
         // the dialog's number. A null stored number is tested first, so Equals is never called on
         // null.
         if ((confirmed && DataObject.NumberGesn == null) || (confirmed && (!DataObject.NumberGesn.Equals(dialogVm.NumberGesn))))
         {
            NumberGesn = dialogVm.NumberGesn;

            // After the value is stored, the dialog is asked to refresh its GESN bindings.
            dialogVm.UpdateNumberGesnBindings();
         }
      }
      #endregion

      #region Свойства

      /// <summary>
      /// Rebuilt from the enum on every read. The IgeSoilType setter uses it to find a type's
      /// description.
      /// </summary>
      public IEnumerable<KeyValuePair<Sybedor.Iges.IgeSoilType, string>> IgeSoilTypes
      {
         get { return EnumUtils.GetEnumValuesAndDescriptions<Sybedor.Iges.IgeSoilType>(); }
      }

      public bool IsMainSoilType
      {
         get { return DataObject.IgeSoilType == Sybedor.Iges.IgeSoilType.Main; }
      }

      /// <summary>
      /// Reads the global options on each access; the DwgStyle setter uses it.
      /// </summary>
      private static OtherOptionsVM OtherOptionsVM
      {
         get { return VMLocator.GlobalStatic.Options.Other; }
      }

      #region DwgStyle

      public string DwgStyle
      {
         get { return DataObject.DwgStyle; }
         set
         {
            if (DataObject.DwgStyle == value)
               return;

            var oldValue = DataObject.DwgStyle;
            // The stored style is whatever the options' DwgStyles.SetValue returns for the old and
            // new style, so it may differ from the assigned value. Modify records the stored
            // result.
            DataObject.DwgStyle = OtherOptionsVM.DwgStyles.SetValue(DataObject.DwgStyle, value);
            Modify(() => DwgStyle, oldValue, DataObject.DwgStyle);
         }
      }
      #endregion

      #endregion
   }
}
