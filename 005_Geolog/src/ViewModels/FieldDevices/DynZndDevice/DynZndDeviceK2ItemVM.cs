using Sybedor.Common;
using Sybedor.FieldDevices.DynZndDevice;
using System;
using System.Linq.Expressions;
using GalaSoft.MvvmLight;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.BaseCode;
using JetBrains.Annotations;

namespace Geolog.ViewModels.FieldDevices.DynZndDevice
{
    /// <summary>
    ///     Представление элемента коллекции <see cref="DynZndDeviceK2Item">поправочных коэффициентов К2
    ///     установки динамического зондирования</see>.
    /// </summary>
    public sealed class DynZndDeviceK2ItemVM: ObservableObject, IDepth, IModel<DynZndDeviceK2Item>
    {
        /// <summary>
        ///     При десериализации, устанавливается <see cref="DynZndDeviceK2CollectionVM" />, в котором находится
        ///     данное представление.
        /// </summary>
        private DynZndDeviceK2CollectionVM _parentColl;

        /// <summary>
        ///     <para>
        ///         Коллекция <see cref="DynZndDeviceK2Item" />, из которой создаётся
        ///         коллекция <see cref="DynZndDeviceK2ItemVM">
        ///             представлений этой коллекции.
        ///         </see>
        ///     </para>
        ///     <para>Инкапсулируется родительским объектом.</para>
        /// </summary>
        public DynZndDeviceK2CollectionVM ParentCollection
        {
            // The setter is write-once: a second assignment over a non-null parent throws, so an
            // item cannot be moved between collections.
            set
            {
                // The parameterless constructor leaves the parent null, so the first assignment is
                // allowed; after the two-argument constructor it already throws.
                if (_parentColl != null)
                {
                    throw new GeologException("Родительская коллекция уже задана");
                }

                _parentColl = value;
            }
        }

        /// <summary>
        ///     <para>Собственно, обрабатываемый объект.</para>
        /// </summary>
        public DynZndDeviceK2Item Model { get; private set; }

        /// <summary>
        ///     Создает <see cref="DynZndDeviceK2ItemVM" />, который можно использовать в качестве нового
        ///     элемента коллекции <see cref="DynZndDeviceK2ItemVM">представлений.</see>
        /// </summary>
        [UsedByDataGridNewRow]
        public DynZndDeviceK2ItemVM() { Model = new DynZndDeviceK2Item(); }

        /// <summary>
        ///     Конструктор, ипользуемый в <see cref="DynZndDeviceK2CollectionVM">оберточной коллекции
        ///     коэффициентов.</see>
        /// </summary>
        public DynZndDeviceK2ItemVM(DynZndDeviceK2CollectionVM parentColl, DynZndDeviceK2Item model)
        {
            _parentColl = parentColl;
            Model = model;
        }

        /// <summary>
        ///     Глубина. При изменении принудительно изменяется порядок записей.
        /// </summary>
        public double Depth
        {
            get { return Model.Depth; }
            set
            {
                // Depth is kept to two decimals, so 1.234 is stored and compared as 1.23.
                value = Math.Round(value, 2);
                // The parent decides whether the new depth fits; a change event is raised only
                // when it accepts, but the property notification always follows so the grid shows
                // the stored value again after a rejected edit.
                if (_parentColl.TrySetDepth(this, value))
                    _parentColl.RaiseChanged();
                RaisePropertyChanged(() => Depth);
            }
        }

        /// <summary>
        ///     Значение коэффициента. Инкапсулируется <see cref="Model">обрабатываемым объектом.</see>
        /// </summary>
        public double SandValue
        {
            get { return Model.SandValue; }
            set
            {
                // The parent is notified before the model is written, so a handler that reads this
                // item at that point still sees the previous coefficient.
                _parentColl.RaiseChanged();
                Model.SandValue = value;
                RaisePropertyChanged(() => SandValue);
            }
        }

        /// <summary>
        ///     Значение коэффициента. Инкапсулируется <see cref="Model">обрабатываемым объектом.</see>
        /// </summary>
        public double LoamyValue
        {
            get { return Model.LoamyValue; }
            set
            {
                // Same order as for the sand value: parent notification first, then the model
                // write.
                _parentColl.RaiseChanged();
                Model.LoamyValue = value;
                RaisePropertyChanged(() => LoamyValue);
            }
        }
    }
}
