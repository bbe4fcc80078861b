using System;
using System.Collections.Generic;
using CommonModel;


namespace Dal.SavingConflicts
{
  /// <summary>
  /// Перечисление возможных конфликтов при сохранении
  /// </summary>
  public enum SavingConflictsTypes
  {
    /// <summary>
    /// Values are fixed numbers, so reordering or renumbering them changes what existing values
    /// mean.
    /// </summary>
    ObjectIsDeleted = 0,                      // Объект, подлежащий сохранению, удален в базе данных
    DependentObjectIsDeleted = 1,             // Объект, к которому привязывается данный, был удален в базе данных
    NewDependentObjectExists = 2,             // Объект, к которому привязывается данный, на стороне базы данных отсутствует, а должен быть добавлен
    /// <summary>
    /// Returned in pairs with the object in the third collection passed to Solve.
    /// </summary>
    ParentObjectNotExists = 3,                // Объект, к которому привязывается данный, отсутствует в базе данных                               
  }

  /// <summary>
  /// Интерфейс обработчика ошибок, возникающих при сохранении объектов в базе
  /// </summary>
  public interface ISaveConflictsResolver
  {
    /// <summary>
    /// Обработать ошибки, представленные в данных последовательностях
    /// </summary>
    /// <param name="objectVersionConflicts">последовательности объектов с конфликтами по версиям</param>
    /// <param name="deletedObjectsConflicts">последовательности объектов с конфликтами об удаленных объектах</param>
    /// <param name="savingObjectsConflicts">последовательность объектов с прочими проблемами при сохранении</param>
    /// <returns>результат обработки - если при обработке обнаруживается, что конфликт не устранен, то true (данные объекты могут быть переданы снова в метод для обработки): </returns>
    bool Solve( IReadOnlyCollection<ObjectVersionConflict> objectVersionConflicts,
                            IReadOnlyCollection<ObjectDeletedConflict> deletedObjectsConflicts,
                            IReadOnlyCollection<Tuple<SyncObject, SavingConflictsTypes>> savingObjectsConflicts
    );
  }
}
