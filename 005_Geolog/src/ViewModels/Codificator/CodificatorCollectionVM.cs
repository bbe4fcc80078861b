/*
 * Backs the soil codificator list and copies chosen codificator rows into the current project's
 * IGE collection. Text typed into FilterByClassificationString becomes a case-insensitive
 * substring filter over each row's ClassificationString. Two commands take the selection, ask the
 * user to confirm, and then work inside a busy state and two nested transactions.
 * InsertIntoIgeCollectionCommand always adds new IGEs. InsertOrChangeInIgeCollectionCommand
 * overwrites project IGEs that have the same name, and adds one only when no name matches. Both
 * commands then renumber the legend of the whole project collection and revalidate it.
 */
using System;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight.Command;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Codificator;
using Sybedor.Iges;
using Dal;
using Geolog.Helpers.Messages;
using Sybedor.Soils;

namespace Geolog.ViewModels.Codificator
{
   /// Коллекция кодификатора грунтов
   public sealed class CodificatorCollectionVM : BaseCollectionVM<Sybedor.Codificator.Codificator, CodificatorVM, CodificatorCollection>
   {
      /// <summary>
      /// Current filter text; null means no filtering is applied.
      /// </summary>
      private string _filterByClassificationString;    
      public CodificatorCollectionVM(CodificatorCollection modelColl)
         : base(modelColl)
      {
         // The last argument is MvvmLight's keepTargetAlive set to false, so the commands refer to
         // their handlers weakly instead of keeping this view model alive.
         InsertIntoIgeCollectionCommand = new RelayCommand<SelectionTrackData<CodificatorVM>>(OnInsertIntoIgeCollection, CanInsertIntoIgeCollection, false);
         InsertOrChangeInIgeCollectionCommand = new RelayCommand<SelectionTrackData<CodificatorVM>>(OnInsertOrChangeInIgeCollection, CanInsertOrChangeInIgeCollection, false);
      }

      public string FilterByClassificationString
      {
         get { return _filterByClassificationString; }
         set
         {
            // Empty text is stored as null, so the single null check below handles both null and
            // "".
            _filterByClassificationString = string.IsNullOrEmpty(value) ? null : value;
            RaisePropertyChanged(() => FilterByClassificationString);
            if (_filterByClassificationString == null)
            {
               // Clearing the predicate shows every row again.
               CollectionViewer.Filter = null;
               return;
            }
            CollectionViewer.Filter = Filter;
         }
      }

      #region Методы

      protected override string GetTabCaption()
      {
         return "Кодификатор грунтов";
      }

      private bool Filter(object obj)
      {
         var ige = obj as CodificatorVM;
         if (ige == null)
            return false;
         // Matching is a case-insensitive substring search; for example, the filter "clay" matches
         // "Sandy Clay" at index 6, because 6 >= 0.
         return ige.ClassificationString.IndexOf(_filterByClassificationString, StringComparison.InvariantCultureIgnoreCase) >= 0;
      }
      #endregion

      #region Переопределенные методы

      protected override CodificatorVM CreateViewModel(Sybedor.Codificator.Codificator dataItem)
      {
         return new CodificatorVM(dataItem, this);
      }

      #endregion

      

      #region Вставка ИГЭ в коллекцию ИГЭ проекта

      public RelayCommand<SelectionTrackData<CodificatorVM>> InsertIntoIgeCollectionCommand { get; set; }

      public RelayCommand<SelectionTrackData<CodificatorVM>> InsertOrChangeInIgeCollectionCommand { get; set; }

      /// <summary>
      /// Adds one new project IGE per selected row and copies the codificator fields into it. Names
      /// are not compared with existing IGEs, so the same row inserted twice gives two IGEs with
      /// the same name.
      /// </summary>
      private void OnInsertIntoIgeCollection(SelectionTrackData<CodificatorVM> selectionData)
      {
         if (!selectionData.HasSelection)
            return;

         if (!MsgSender.Question($"Выбранные грунты будут скопированы в коллекцию ИГЭ текущего проекта. Продолжить?"))
            return;

         // The selection is materialised once and is not read again from the live selection.
         var codificatorIges = selectionData.Selected.ToArray();

         if (!codificatorIges.Any())
            return;

         // All edits and the renumbering happen inside both transactions. They are disposed when
         // the block exits, whether it ends normally or by an exception.
         using (new BusyStateHelper(true))
         {
            var container = VMLocator.ModelStatic.ProjectData;
            using (GeoApiTransactManager.Instance.BeginTransaction())
            using (DataUpdateManager.Instance.BeginTransaction())
            {
               var iges = container.IgeCollectionVM;

               foreach (var codificatorIge in codificatorIges)
               {
                  // AddNew creates the IGE in the project collection before its fields are filled
                  // in.
                  var ige = iges.AddNew();
                  ige.Name = codificatorIge.Name;

                  ige.DwgStyle = codificatorIge.DwgStyle;
                  
                  // Classifications are copied as XML strings and marked manual, so the IGE keeps
                  // the codificator's classification as given.
                  ige.IsClassificationManual = true;
                  ige.GeoApiClassification = SoilClassificationObj.ToXmlString(codificatorIge.Classification);
                  ige.IsSpClassificationManual = true;
                  ige.GeoApiSpClassification = SpSoilClassificationObj.ToXmlString(codificatorIge.SpClassification);
                  ige.Color = codificatorIge.Color;
                  ige.IgeDescription = codificatorIge.CodificatorDescription;
                  ige.GeoAge = codificatorIge.GeoAge;
                  ige.GeneticIndex = codificatorIge.GeneticIndex;
                  ige.NumberGesn = codificatorIge.NumberGesn;
                  ige.IgeSoilType = codificatorIge.IgeSoilType;
                  ige.IgeSoilTypeDescription = codificatorIge.IgeSoilTypeDescription;
               }

               //обновляем легенду
               var legendId = 0;
               // Every IGE in the collection, old and new, is numbered 1..n in collection order;
               // for example, 3 existing plus 2 inserted gives LegendIds 1 to 5.
               foreach (var igeVm in iges.ViewModelCollection)
               {
                  igeVm.LegendId = ++legendId;
               }

               // Validation runs once, after all rows are copied and renumbered.
               iges.CheckAllObjectsForErrors();
            }
         }
      }

      private bool CanInsertIntoIgeCollection(SelectionTrackData<CodificatorVM> arg)
      {
         // Always enabled; an empty selection is handled inside the execute method instead.
         return true;
      }
      #endregion

      #region Вставка и обновление ИГЭ в коллекцию ИГЭ проекта

      /// <summary>
      /// Same flow as the insert command, except that rows are matched to project IGEs by exact,
      /// case-sensitive Name.
      /// </summary>
      private void OnInsertOrChangeInIgeCollection(SelectionTrackData<CodificatorVM> selectionData)
      {
         if (!selectionData.HasSelection)
            return;

         if (!MsgSender.Question($"Выбранные грунты будут скопированы в коллекцию ИГЭ текущего проекта. Продолжить?"))
            return;

         var codificatorIges = selectionData.Selected.ToArray();

         if (!codificatorIges.Any())
            return;

         using (new BusyStateHelper(true))
         {
            var container = VMLocator.ModelStatic.ProjectData;
            using (GeoApiTransactManager.Instance.BeginTransaction())
            using (DataUpdateManager.Instance.BeginTransaction())
            {
               var iges = container.IgeCollectionVM;

               foreach (var codificatorIge in codificatorIges)
               {
                  // Every project IGE with the same name is overwritten. A null or empty result
                  // falls back to a single newly added IGE.
                  var foundIges = iges.FindViewModels(ige => ige.Name == codificatorIge.Name);
                  if (foundIges == null || !foundIges.Any())
                     foundIges = new IgeVM[] { iges.AddNew() };

                  // Loops over an array copy of the matches, so the loop does not enumerate the
                  // search result while the matched IGEs are being modified.
                  foreach (var ige in foundIges.ToArray())
                  {
                     ige.Name = codificatorIge.Name;

                     ige.DwgStyle = codificatorIge.DwgStyle;

                     ige.IsClassificationManual = true;
                     ige.GeoApiClassification = SoilClassificationObj.ToXmlString(codificatorIge.Classification);
                     ige.IsSpClassificationManual = true;
                     ige.GeoApiSpClassification = SpSoilClassificationObj.ToXmlString(codificatorIge.SpClassification);
                     ige.Color = codificatorIge.Color;
                     ige.IgeDescription = codificatorIge.CodificatorDescription;
                     ige.GeoAge = codificatorIge.GeoAge;
                     ige.GeneticIndex = codificatorIge.GeneticIndex;
                     ige.NumberGesn = codificatorIge.NumberGesn;
                     ige.IgeSoilType = codificatorIge.IgeSoilType;
                     ige.IgeSoilTypeDescription = codificatorIge.IgeSoilTypeDescription;
                  }
               }

               //обновляем легенду
               var legendId = 0;
               foreach (var igeVm in iges.ViewModelCollection)
               {
                  igeVm.LegendId = ++legendId;
               }

               iges.CheckAllObjectsForErrors();
            }
         }
      }

      /// <summary>
      /// Always enabled, like the plain insert command.
      /// </summary>
      private bool CanInsertOrChangeInIgeCollection(SelectionTrackData<CodificatorVM> arg)
      {
         return true;
      }
      #endregion
   }
}
