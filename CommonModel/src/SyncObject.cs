using System;

namespace CommonModel
{
    /// <summary>
    /// Базовый класс объектов модели, которые сохраняются в базу и синхронизируются с сервером:
    /// ключ, ключи родителя и проекта, версия, сведения об изменившем, состояние и данные в XML.
    /// </summary>
    public class SyncObject
    {
        private readonly UserInfo _userInfo = new UserInfo();

        /// <summary>Ключ объекта.</summary>
        public Guid Guid { get; set; }

        /// <summary>Ключ объекта-владельца (для зависимых объектов, например опытов пробы).</summary>
        public Guid ParentGuid { get; set; }

        /// <summary>Ключ проекта, к которому относится объект.</summary>
        public Guid ProjectGuid { get; set; }

        /// <summary>Версия объекта на сервере; растет при каждом сохранении на сервер.</summary>
        public int Version { get; set; }

        public UserInfo UserInfo
        {
            get { return _userInfo; }
        }

        public SyncObjectState State { get; private set; }

        /// <summary>
        /// Сохранение объекта отложено из-за конфликта; пока флаг стоит, объект не записывается.
        /// </summary>
        public bool HasSavingConflict { get; set; }

        /// <summary>
        /// Данные объекта в виде XML. Здесь это просто строка: такой объект создает база при
        /// чтении одних коротких данных; наследники хранят в ней свои данные.
        /// </summary>
        public virtual string DataString { get; set; }

        /// <summary>Тип объекта (локализуемая строка).</summary>
        public virtual string TypeName
        {
            get { return GetType().Name; }
        }

        public bool IsAdded
        {
            get { return State.HasFlag(SyncObjectState.Added); }
        }

        public bool IsModified
        {
            get { return State.HasFlag(SyncObjectState.Modified); }
        }

        public bool IsAddedOrModified
        {
            get { return IsAdded || IsModified; }
        }

        public bool IsNotChanged
        {
            get { return !IsAddedOrModified; }
        }

        /// <summary>
        /// Добавляет состояние к текущему и записывает в сведения об изменении текущего
        /// пользователя, компьютер и время.
        /// </summary>
        public void Modify(SyncObjectState state)
        {
            State |= state;
            _userInfo.SetCurrent();
        }

        /// <summary>Помечает объект измененным.</summary>
        public void Modify()
        {
            Modify(SyncObjectState.Modified);
        }

        /// <summary>
        /// Добавляет состояние, не трогая сведения об изменении (например, состояние из журнала
        /// изменений: добавленный и затем измененный объект остается добавленным).
        /// </summary>
        public void SetState(SyncObjectState state)
        {
            State |= state;
        }

        /// <summary>
        /// Заменяет состояние и сведения об изменении (например, при отмене правки).
        /// </summary>
        public void ChangeStateAndUserInfo(SyncObjectState state, UserInfo userInfo)
        {
            State = state;
            _userInfo.CopyFrom(userInfo);
        }

        /// <summary>
        /// Сбрасывает состояние после сохранения. Объект, чье сохранение отложено конфликтом,
        /// сохраняет свое состояние (он не записан), а флаг конфликта снимается.
        /// </summary>
        public void ClearState()
        {
            if (HasSavingConflict)
            {
                HasSavingConflict = false;
                return;
            }
            State = SyncObjectState.NotChanged;
        }

        /// <summary>Дает объекту новый ключ.</summary>
        public void NewGuid()
        {
            Guid = Guid.NewGuid();
        }

        /// <summary>
        /// Копирует данные другого объекта; ключи, версия, сведения об изменении и состояние
        /// остаются своими.
        /// </summary>
        public virtual void CopyData(SyncObject dataSource)
        {
            DataString = dataSource.DataString;
        }
    }
}
