using System;
using CommonModel;


namespace Dal.ChangeLog
{
  /// <summary>
  /// Возможные состояния объекта, для записи в журнал изменений.
  /// </summary>
  [Flags]
  public enum ObjectState
  {
    Added = 0x1, // объект добавлен.
    Modified = 0x2, // объект модифицирован.
    Deleted = 0x4, // объект удален.
  }

  /// <summary>
  /// Класс записи в журнал изменений.
  /// </summary>
  public sealed class ChangeLogRecord
  {
    /// <summary>
    /// A fresh record has no row yet, so the first save inserts it. GetChangeLogRecord clears this
    /// flag for loaded records so that they are updated.
    /// </summary>
    public ChangeLogRecord()
    {
      IsNewSyncObject = true;
    }

    /// <summary>
    /// Ключ объекта.
    /// </summary>
    public Guid ObjectGuid { get; set; }

    /// <summary>
    /// Имя типа объекта синхронизации.
    /// </summary>
    public string ObjectTypeName { get; set; }

    /// <summary>
    /// Состояние объекта (новый/модифицирован/удален/без изменений)
    /// </summary>
    public ObjectState State { get; set; }

    /// <summary>
    /// Флаг того, что объект новый.
    /// </summary>
    public bool IsNewSyncObject { get; set; }

    /// <summary>
    /// Добавляет к записи в журнале изменений состояние SyncObject.
    /// </summary>
    /// <param name="syncObject">Синхронизируемый объект.</param>
    public void AddSyncObjectState(SyncObject syncObject)
    {
      // Flags only accumulate. An added object that is modified later keeps both Added and
      // Modified, and no flag is ever cleared here.
      if (syncObject.IsNotChanged)
        return; // объект не менал своего состояния. Возвращаемся.
      if (syncObject.IsAdded)
        State |= ObjectState.Added;
      if (syncObject.IsModified)
        State |= ObjectState.Modified;
    }
  }
}
