using System;

namespace CommonModel
{
    /// <summary>
    /// Состояние синхронизируемого объекта относительно базы данных. Флаги накапливаются:
    /// добавленный и затем измененный объект имеет Added | Modified.
    /// </summary>
    [Flags]
    public enum SyncObjectState
    {
        /// <summary>Объект не менялся с последней загрузки или сохранения.</summary>
        NotChanged = 0x0,
        /// <summary>Объект новый, в базе его еще нет.</summary>
        Added = 0x1,
        /// <summary>Объект изменен.</summary>
        Modified = 0x2,
        /// <summary>Объект удален.</summary>
        Deleted = 0x4,
        /// <summary>Объект вставлен в базу напрямую, минуя журнал изменений.</summary>
        Inserted = 0x8,
    }
}

namespace CommonModel
{
    public static class SyncObjectStateExtensions
    {
        /// <summary>Состояние без данного флага.</summary>
        public static SyncObjectState RemoveFlag(this SyncObjectState state, SyncObjectState flag)
        {
            return state & ~flag;
        }
    }
}
