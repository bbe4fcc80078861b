/*
 * Defines result rows, each a header and a value read from one Calculation, and a list of them
 * that exposes Add and IEnumerable, so rows can be filled with collection-initializer syntax and
 * are enumerated in the order they were added.
 */
using System.Collections;
using System.Collections.Generic;
using Sybedor.SubsidenceType;

namespace Geolog.ViewModels.SubsidenceType
{
  public abstract class TotalResultItemViewModel
  {
    protected TotalResultItemViewModel(Calculation calculationResult)
    {
      CalcResult = calculationResult;
    }

    protected Calculation CalcResult { get; private set; }
    public abstract string RowHeader { get; }
    /// <summary>
    /// Typed as object so each row can supply any kind of value for display.
    /// </summary>
    public abstract object CellValue { get; }
  }

  public sealed class TotalResultViewModel : IEnumerable<TotalResultItemViewModel>
  {
    private readonly List<TotalResultItemViewModel> _totalResults;

    public TotalResultViewModel()
    {
      _totalResults = new List<TotalResultItemViewModel>();
    }

    public void Add(TotalResultItemViewModel resultItemViewModel)
    {
      _totalResults.Add(resultItemViewModel);
    }

    #region Реализация IEnumerable<TotalResultItemViewModel>

    public IEnumerator<TotalResultItemViewModel> GetEnumerator()
    {
      return _totalResults.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    #endregion
  }
}
