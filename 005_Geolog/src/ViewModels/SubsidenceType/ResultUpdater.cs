using System;

namespace Geolog.ViewModels.SubsidenceType
{
  /// <summary>
  /// Предотвращает несколько обновлений подряд при изменении исходных данных. Сначала выполняется перебор исходных данных,
  /// потом обновление.
  /// </summary>
  /// <remarks>
  /// Причина необходимости этого обновления: если смениваются строки в таблице сразу в нескольких скважинах
  /// (состав деформированных пограничных пластов), то каждый раз происходит обновление результатов при изменении
  /// скважин - это плохо, т.к. выполняется много ненужных вычислений, замедляющих UI. Поэтому необходимо, чтобы
  /// обновление результатов выполнялось единожды и после перебора исходных данных.
  /// </remarks>
  internal sealed class ResultUpdater
  {
    #region Поля

    /// <summary>
    /// Set by AbortUpdate and cleared by every BeginUpdate and EndUpdate, so an abort affects only
    /// the current outermost batch.
    /// </summary>
    private bool _abortUpdate;
    /// <summary>
    /// Nesting depth of BeginUpdate calls. The update action runs only when this returns to zero.
    /// </summary>
    private int _updateLockCount;
    private readonly Action _updateAction;

    #endregion

    #region Конструктор

    public ResultUpdater(Action updateAction)
    {
      _updateAction = updateAction;
    }

    #endregion

    #region Методы

    /// <summary>
    /// Начинает обновление результатов. В течение всего обновления результатов, обновление не будет запущено.
    /// </summary>
    public void BeginUpdate()
    {
      // Calls may nest, and each must be matched by an EndUpdate, otherwise the update never runs.
      _updateLockCount++;
      _abortUpdate = false;
    }

    /// <summary>
    /// Заканчивает обновление результатов. Вызывается обновлении <see cref="_updateAction"/>.
    /// </summary>
    public void EndUpdate()
    {
      // An EndUpdate without a matching BeginUpdate drives the counter negative, and later updates
      // stop firing.
      _updateLockCount--;
      if (_updateLockCount == 0 && !_abortUpdate)
        _updateAction.Invoke();
      // Cleared even at inner nesting levels, so an abort set before an inner EndUpdate is lost
      // for the outer one.
      _abortUpdate = false; // сбрасываем глобальный флаг отмены обновления
    }

    /// <summary>
    /// Отменяет обновление. Служит, например, когда нет исходных данных для расчета и обновлять результат бессмысленно.
    /// </summary>
    public void AbortUpdate()
    {
      _abortUpdate = true;
    }

    #endregion
  }
}
