using System;
using System.Collections.Generic;
using System.Linq;
using Common.Comparers;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using GalaSoft.MvvmLight;

namespace Geolog.ViewModels.SubsidenceType
{
  /// <summary>
  /// Описывает данные для выбора ИГЭ.
  /// </summary>
  internal sealed class SelectIgesViewModel : ViewModelBase
  {
    #region Поля

    /// <summary>
    /// An empty sequence means every hole in the project is considered.
    /// </summary>
    private readonly IEnumerable<Guid> _holes;
    /// <summary>
    /// Defaults to true, so only collapsing elements are offered at first.
    /// </summary>
    private bool _allowSubsidenceIgesOnly = true;

    #endregion

    #region Конструктор

    /// <summary>
    /// Инициализирует экземпляр <see cref="SelectIgesViewModel"/>.
    /// </summary>
    /// <param name="selectedIge">GUID выбранного ИГЭ.</param>
    /// <param name="holes">GUID'ы выбранных скважин, из встречающихся ИГЭ в которых необходимо выбрать ИГЭ.</param>
    public SelectIgesViewModel(Guid selectedIge, IEnumerable<Guid> holes)
    {
      SelectedIge = selectedIge;
      _holes = holes;
    }

    #endregion

    #region Свойства

    private static ProjectDataVMContainer ProjectData
    {
      get { return VMLocator.ModelStatic.ProjectData; }
    }

    /// <summary>
    /// Получает выбранный ИГЭ.
    /// </summary>
    public Guid SelectedIge { get; set; }

    /// <summary>
    /// Получает список доступных ИГЭ, из которых можно выбрать нужный.
    /// </summary>
    public IEnumerable<IgeVM> AvailableIges
    {
      get
      {
        // Both lists are kept sorted so BinarySearch and the ~index insert position stay valid.
        // Each Guid lands in exactly one of them.
        var iges = new List<Guid>();
        // Caches elements already found to be non-collapsing, so IsSubsidence runs once per
        // element rather than once per layer.
        var excludeIges = new List<Guid>();
        var allHoles = !_holes.Any();
        foreach (var hole in ProjectData.HoleCollectionVM.ModelCollection)
        {
          if (allHoles || _holes.Contains(hole.Guid))
          {
            foreach (var geolayer in hole.GeoLayers)
            {
              var index = iges.BinarySearch(geolayer.Ige);
              if (index < 0)
              {
                var excludeIndex = excludeIges.BinarySearch(geolayer.Ige);
                if (excludeIndex < 0)
                {
                  if (AllowSubsidenceIgesOnly && !IsSubsidence(geolayer.Ige))
                    excludeIges.Insert(~excludeIndex, geolayer.Ige);
                  else
                    iges.Insert(~index, geolayer.Ige);
                }
              }
            }
          }
        }

        // Recomputed on every read. The result keeps only elements present in the chosen holes,
        // ordered naturally by name.
        return ProjectData.IgeCollectionVM.ViewModelCollection.Cast<IgeVM>().
          Where(ige => iges.BinarySearch(ige.Guid) >= 0).OrderBy(ige => ige.Name, new NaturalStringComparer());
      }
    }

    /// <summary>
    /// Получает или задает значение, указывающее, следует ли включать в результат только ИГЭ, 
    /// находящиеся в зоне просадочности.
    /// </summary>
    /// <remarks>Используется для того, чтобы отображать только просадочные ИГЭ при выборе ИГЭ.</remarks>
    public bool AllowSubsidenceIgesOnly
    {
      get { return _allowSubsidenceIgesOnly; }
      set
      {
        if (value != _allowSubsidenceIgesOnly)
        {
          _allowSubsidenceIgesOnly = value;
          RaisePropertyChanged(() => AllowSubsidenceIgesOnly);
          // The list depends on this flag, so bindings to it are refreshed as well.
          RaisePropertyChanged(() => AvailableIges);
        }
      }
    }

    #endregion


    /// <summary>
    /// Определяет, является ли заданный ИГЭ просадочным.
    /// </summary>
    /// <param name="ige">GUID ИГЭ.</param>
    /// <returns>Является ли заданный ИГЭ просадочным.</returns>
    private static bool IsSubsidence(Guid ige)
    {
      // An element counts as collapsing when at least one of its probes has a compression SigPr
      // value of 0.01 or more, the same threshold drawn on the plot.
      return ProjectData.SoilProbeCollectionVM.ModelCollection.Select(probe => new {probe, probeIge = probe.Ige}).
        Where(b => b.probeIge != null && b.probeIge.Guid == ige).Where(b => b.probe.Compression != null).
        Select(b => b.probe.Compression.SigPr.Value).Any(relativeSubsidence => relativeSubsidence.HasValue && relativeSubsidence.Value >= 0.01);
    }
  }
}
