/*
 * Lists dynamic sounding equipment entries on top of BaseCollectionVM, which pairs
 * DynZndDeviceTare models with DynZndDeviceTareViewModel rows. A command replaces the whole list
 * with DynZndDeviceTare.StandartDevices after confirmation, and any added row flagged as standard
 * is switched to the non-standard type.
 */
using CommonModel.SyncCollection;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Sybedor.FieldDevices.DynZndDevice;
using JetBrains.Annotations;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Geolog.Properties;

namespace Geolog.ViewModels.FieldDevices.DynZndDevice
{
    /// <summary>
    ///     Представление набора оборудования для динамического зондирования.
    /// </summary>
    public sealed class DynZndDeviceCollectionVM :
        BaseCollectionVM<DynZndDeviceTare, DynZndDeviceTareViewModel, DynZndDeviceTareCollection>
    {
        #region Конструктор

        public DynZndDeviceCollectionVM(DynZndDeviceTareCollection coll)
            : base(coll)
        {
            // No can-execute delegate is given, so the command is always enabled.
            AddStandardDevicesCommand = new RelayCommand(AddStandardDevices);
        }

        #endregion

        /// <summary>
        ///     Удаление всех данных и добавление стандартного набора
        /// </summary>
        [UsedImplicitly]
        private void AddStandardDevices()
        {
            // The question is asked only when the list is not empty; a negative answer leaves the
            // list unchanged.
            if (Count != 0)
                if (!MsgSender.Question(Resources.DynZndDevice_WhenAddStandardDevicesAllOtherDevicesWillBeRemoved_Question)) return;
            Clear();

            foreach (var item in DynZndDeviceTare.StandartDevices)
            {
                ((SyncCollection<DynZndDeviceTare>)ModelCollection).Add(item);
                // Each device is added to the model collection and its row is inserted at the top,
                // so rows appear in reverse order of StandartDevices.
                ViewModelCollection.Insert(0, new DynZndDeviceTareViewModel(item, this));
            }
        }

        /// <summary>
        ///     Команда для установки стандартного набора оборудования
        /// </summary>
        [UsedImplicitly]
        public ICommand AddStandardDevicesCommand { get; private set; }

        #region Создание представления набора объектов

        /// <see cref="BaseCollectionVM{TDataObject,TItemViewModel,TDataCollection}.GetTabCaption"/>>
        protected override string GetTabCaption()
        {
            return "Оборудование для динамического зондирования";
        }

        /// <summary>
        ///     Создать представление объекта данных.
        /// </summary>
        /// <param name="dataItem">Объект данных.</param>
        protected override DynZndDeviceTareViewModel CreateViewModel(DynZndDeviceTare dataItem)
        {
            return new DynZndDeviceTareViewModel(dataItem, this);
        }

        #endregion

        #region Добавленные стандартные элементы становятся нестандартными

        /// <see cref="ICollectionViewModel.OnObjectsAdded"/>
        public override void OnObjectsAdded(IReadOnlyCollection<IItemViewModel> addedVMs)
        {
            base.OnObjectsAdded(addedVMs);
            // After the base handling, every added row whose device is marked standard is
            // converted to the non-standard type.
            foreach (DynZndDeviceTareViewModel item in addedVMs.Cast<DynZndDeviceTareViewModel>().Where(vm => vm.IsStdDevice))
                item.ConvertToNoStdDevice();
        }

        #endregion
    }
}
