/*
 * Ranks every codificator entry by how similar it is to the given IGE and tracks which ranked
 * entry the user has picked, so its description can be shown. The constructor copies the display
 * fields from every entry in the shared codificator collection, asks each entry for its similarity
 * score and then sorts the list. Selecting an item copies its description into CurrentDescription
 * and raises change notification for it.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using JetBrains.Annotations;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.Codificator
{
    internal sealed class CodificatorIgeSelectionVM : ViewModelBase
    {
        public CodificatorIgeSelectionVM(IgeVM igeForSelection)
        {
            IgeSimilarities = new List<CodificatorIgeSimilarity>();
            foreach (var cod in VMLocator.ModelStatic.SharedData.CodificatorCollectionVM.ViewModelCollection)
                IgeSimilarities.Add(new CodificatorIgeSimilarity
                {
                    IgeName = cod.Name,
                    Description = cod.CodificatorDescription,
                    GeoAgeString = cod.GeoAgeString,
                    GeoAgeRtf = cod.GeoAgeRtf,
                    GeneticIndexesString = cod.GeneticIndexesString,
                    GeneticIndexRtf = cod.GeneticIndexRtf,
                    ClassificationString = cod.ClassificationString,
                    Similarity = cod.CalculateSimilarity(igeForSelection),
                    CodificatorIgeSource = cod
                });
            // Sorts by Similarity descending, and ties by IgeName ascending ignoring case; if
            // either name is null the pair counts as equal. Example: scores 0.8, 0.5, 0.5 with
            // names "b" and "A" on the 0.5 entries give the order 0.8, "A", "b".
            IgeSimilarities.Sort((c1, c2) => c1.Similarity < c2.Similarity
                ? 1
                : c1.Similarity > c2.Similarity
                    ? -1
                    : (c1.IgeName != null && c2.IgeName != null) ? String.Compare(c1.IgeName, c2.IgeName, StringComparison.OrdinalIgnoreCase) < 0
                        ? -1
                        : String.Compare(c1.IgeName, c2.IgeName, StringComparison.OrdinalIgnoreCase) > 0 ? 1 : 0 : 0);
        }

        public string CurrentDescription { get; private set; }

        private CodificatorIgeSimilarity selectedItem;

        public CodificatorIgeSimilarity SelectedItem
        {
            get => selectedItem;

            set
            {
                selectedItem = value;

                // Assigning null keeps the previous description but still raises the notification.
                if (selectedItem != null)
                    CurrentDescription = selectedItem.Description;
                RaisePropertyChanged(() => CurrentDescription);
            }
        }

        public List<CodificatorIgeSimilarity> IgeSimilarities { get; set; }
    }
}
