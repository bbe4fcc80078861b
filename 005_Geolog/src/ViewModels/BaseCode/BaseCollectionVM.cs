/*
 * Keeps an observable list of item view models in step with a model collection of sync objects,
 * for display through a WPF collection view. The constructor wraps each model item through the
 * abstract CreateViewModel, and a collection-changed handler subscribes to each added view model's
 * Modified, OldNewValuePropertyChanged and WarningPropertyChanged events and unsubscribes on
 * removal. The add, delete, restore and reload paths change the model and the view-model list
 * together. They then re-run error tracking, which keeps a set of invalid items, followed by
 * warning checks and RaiseStateChanged, which queues property notices on the UI dispatcher. Batch
 * paths set the viewer's SupressNotifyCurrentChanged flag or _suppressRaiseStateChanged so that
 * per-item notices are withheld until a single closing notice. Subscribers hear of additions,
 * deletions, restorations and edits through events backed by WeakEventImplAction fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.Properties;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Helpers.WarningsChecking;
using CommonModel;
using CommonModel.SyncCollection;
using GeoDal;
using Sybedor.Common;

namespace Geolog.ViewModels.BaseCode
{
    /// <summary>
    /// TItem needs a parameterless constructor because CreateEmptyVM builds a blank model object
    /// with new TItem().
    /// </summary>
    public abstract class BaseCollectionVM<TItem, TItemViewModel, TItemCollection> : ViewModelBase, ICollectionViewModel, ISupportCleanUp
        where TItem : SyncObject, IGeoSyncObject, INamedObject, new()
        where TItemViewModel : BaseItemVM<TItem>
        where TItemCollection : GeoSyncCollection<TItem>
    {
        /// <summary>
        /// Built on the first read of ContextActions and reused afterwards, so it holds the
        /// AddCommand and DeleteCommand instances that exist at that moment.
        /// </summary>
        private ContextActionVM[] _contextMenu;
        public int Count { get { return ViewModelCollection.Count; } }
        /// <summary>
        /// Counts distinct view models currently recorded as invalid; the set makes repeated
        /// failures of one item count once.
        /// </summary>
        public int ErrorCount => _errorHandler.Count;

        /// <summary>
        /// Goes through the virtual IsModelCollectionModified, so a subclass can widen what counts
        /// as a change.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                return IsModelCollectionModified();
            }
        }

        /// <summary>
        /// Only forwards to each item view model; the collection's own properties are refreshed by
        /// RaiseStateChanged instead.
        /// </summary>
        public void RaiseUIProperties()
        {
            foreach (var viewModel in ViewModelCollection)
            {
                viewModel.RaiseUIProperties();
            }
        }

        /// <summary>
        /// Created in the constructor with RaiseSelectionChanged as its callback, so selection
        /// changes reach the SelectionChanged event.
        /// </summary>
        public SelectionTrackData<TItemViewModel> SelectionData { get; private set; }

        public ExtendedListCollectionView<TItemViewModel> CollectionViewer { get; private set; }
        private readonly ExtObservableCollection<TItemViewModel> _viewModelCollection = new ExtObservableCollection<TItemViewModel>();
        /// <summary>
        /// Holds the items that failed their IsValid check in AddOrRemoveError; Isvalid, ErrorCount
        /// and ErrorDescription all read it.
        /// </summary>
        private readonly HashSet<IItemViewModel> _errorHandler = new HashSet<IItemViewModel>();
        private WarningCheckHelper<TItem, TItemViewModel> _warningsHelper;
        /// <summary>
        /// Set around loops that call AddOrRemoveError for every item, so each call does not queue
        /// its own dispatcher notice; the loop ends with one RaiseStateChanged.
        /// </summary>
        private bool _suppressRaiseStateChanged;

        public ExtObservableCollection<TItemViewModel> ViewModelCollection => _viewModelCollection;

        /// <summary>
        /// Reads ModelCollection.HasChanges directly rather than IsModelCollectionModified, so an
        /// override of that method does not change the star; a caption "X" with pending model
        /// changes shows "X *".
        /// </summary>
        public virtual string Caption
        {
            get 
            {
                var caption = GetTabCaption();
                return ModelCollection.HasChanges ? caption + " *" : caption;
            }
        }

        /// <summary>
        /// True whenever no invalid item is recorded, which includes an empty collection.
        /// </summary>
        public bool Isvalid => !_errorHandler.Any();

        public bool HasWarnings => ViewModelCollection.Any(item => item.HasWarnings);
        private bool IsEmpty => ViewModelCollection != null && !ViewModelCollection.Any();

        /// <summary>
        /// Errors take priority over warnings, and warnings over the total; with three items and no
        /// errors or warnings the result is the ObjectsTotal text followed by "3".
        /// </summary>
        public string ErrorDescription
        {
            get
            {
                if (!Isvalid)
                    return Properties.Resources.CollectionContainsObjectsWithErrorsMsg;
                if (HasWarnings)
                    return Properties.Resources.CollectionContainsObjectsWithWarningsMsg;
                return Properties.Resources.ObjectsTotal + ViewModelCollection.Count; ;
            }
        }

        /// <summary>
        /// Reading this property can change the selection: when nothing is current, it moves to the
        /// first item before returning it. It returns null for an empty list.
        /// </summary>
        public IItemViewModel Current 
            //умолчательное значение - текущий элемент
        {
            get
            {
                if (IsEmpty)
                    return null;
                if (CollectionViewer.CurrentItem == null)
                    SelectFirstItem();

                return CollectionViewer.CurrentItem as IItemViewModel;
            }
        }

        //устанавливаем текущий элемент
        public bool SetCurrent(Guid objGuid)
        {
            // An empty list returns false at once, without touching the viewer.
            if (IsEmpty)
                return false;
            var res = ViewModelCollection.Select(item => item).Where(item => item.Guid == objGuid).ToList();
            // Succeeds only when exactly one item carries the guid; with none or with duplicates
            // the current item stays as it was and the result is false.
            if (res.Count() == 1)
            {
                CollectionViewer.MoveCurrentTo(res.First());
                return true;
            }

            return false;
        }

        //обеспечивает связь между элементами новой коллекции и ранее созданной
        protected void FillVmCollection(TItemCollection modelColl)
        {
            // Select is lazy, so CreateViewModel runs for each model item as the loop reaches it.
            // Each Add triggers OnCollectionChanged, which subscribes to the item's events before
            // its validity is recorded.
            var viewModelItems = modelColl.Select(CreateViewModel);
            foreach (var viewModel in viewModelItems)
            {
                ViewModelCollection.Add(viewModel);

                AddOrRemoveError(viewModel);
            }
        }

        //конструктор ViewModel коллекции
        public BaseCollectionVM(TItemCollection modelColl)
        {
            // The selection tracker and the collection-changed handler are set up before
            // FillVmCollection, so the items added while filling get their events hooked.
            SelectionData = new SelectionTrackData<TItemViewModel>(RaiseSelectionChanged);
            _viewModelCollection.CollectionChanged += OnCollectionChanged;
            CollectionViewer = new ExtendedListCollectionView<TItemViewModel>(ViewModelCollection);
            CollectionViewer.EndSupressNotifyCurrentChanged += RaiseSelectionChanged;

             //привязываем команды
            AddCommand = new RelayCommand(Add_Execute);
            DeleteCommand = new RelayCommand(DeleteSelectedItems, CanDelete);
            // Assigned before filling, so code that runs during FillVmCollection, such as an
            // override of CreateViewModel, can read ModelCollection. That override runs before the
            // derived constructor's body, so it must not depend on state set there.
            ModelCollection = modelColl;
            _creatorSyncObjectDuplicates = new CreatorSyncObjectDuplicates<TItem>(modelColl);
            FillVmCollection(modelColl);

        }

        /// <summary>
        /// Detaches the collection-level handlers and cleans up the viewer; per-item event
        /// subscriptions and the list contents stay as they are.
        /// </summary>
        public virtual void CleanUp()
        {
            _viewModelCollection.CollectionChanged -= OnCollectionChanged;
            CollectionViewer.EndSupressNotifyCurrentChanged -= RaiseSelectionChanged;
            CollectionViewer.CleanUp();
        }
        
        public int SelectionCount => SelectionData.Count;
        /// <summary>
        /// Skipped while the viewer suppresses current-changed notices. The viewer's
        /// EndSupressNotifyCurrentChanged event also routes here, so a batch ends with a single
        /// SelectionChanged.
        /// </summary>
        private void RaiseSelectionChanged()
        {
            if (CollectionViewer.SupressNotifyCurrentChanged)
                return;

            _selectionChanged.Invoke();
        }

        /// <summary>
        /// The array is created on the first read and kept for later reads.
        /// </summary>
        public IEnumerable<ContextActionVM> ContextActions => _contextMenu ?? (_contextMenu = CreateContextActions());

        /// <summary>
        /// Mixes routed commands handled elsewhere with this class's AddCommand and DeleteCommand;
        /// the optional fourth argument carries key text such as "Del".
        /// </summary>
        private ContextActionVM[] CreateContextActions()
        {
            return new ContextActionVM[]
            {
                new ContextActionVM("Открыть", CustomRoutedCommands.OpenItemPropsInNewWindowCmd, ResourceDictionaries.CommonResources.GetImage("NewWindowImageKey"), "F6"),
                new ContextActionVM("", null, null),
                new ContextActionVM("Создать", AddCommand, ResourceDictionaries.CommonResources.GetImage("NewObjectImageKey"), "Ins"),
                new ContextActionVM("Дублировать объекты", CustomRoutedCommands.DuplicateElementsCmd),
                new ContextActionVM("Добавить объекты в буфер", CustomRoutedCommands.ExportToTmpCmd,ResourceDictionaries.CommonResources.GetImage("CopyObjectImageKey")),
                new ContextActionVM("Удалить", DeleteCommand, ResourceDictionaries.CommonResources.GetImage("DeleteObjectImageKey"), "Del"),
                new ContextActionVM("", null, null),
                new ContextActionVM("Выделить все", ApplicationCommands.SelectAll, null, "Ctrl+A"),
            };
        }

        //обработка события до создания нового элемента
        protected virtual void OnPreviewAddNew(TItemViewModel item)
        {
            //новый элемент должен обладать уникальным именем 
            item.Name = NewObjectsNumberGenerator.GenerateNewName(ModelCollection);
        }

        //перестроение коллекции
        protected virtual void CollectionRefreshed()
        {
            
        }

        // обработка события удаления элемента
        protected virtual void OnItemDeleted(TItemViewModel itemVM, bool cycleDelete)
        {
            
        }

        //созадет новый элемент ViewModel коллекции
        protected abstract TItemViewModel CreateViewModel(TItem dataItem);

        /// <summary>
        /// The newly created view model that AddNew returns is ignored here.
        /// </summary>
        private void Add_Execute()
        {
            AddNew();
        }
        
        /// <summary>
        /// RelayCommand queries this to enable Delete, so the command is disabled when nothing is
        /// selected.
        /// </summary>
        public virtual bool CanDelete()
        {
            return SelectionData.HasSelection;
        }

        /// <summary>
        /// Nothing is deleted unless the user confirms. The whole batch runs inside one GeoApi
        /// transaction, including the events DeleteItems raises.
        /// </summary>
        public void DeleteSelectedItems()
        {
            if (!MsgSender.Question(Properties.Resources.DeleteSelectedObjects_Question))
                return;
            using (GeoApiTransactManager.Instance.BeginTransaction())
            {
                DeleteItems(SelectionData.Selected);
            }

        }

        //заголовок закладки в которой открыта коллекция объектов
        protected abstract string GetTabCaption();

        //обработка события до удаления объекта
        protected virtual void PreviewDeleteItems(TItemViewModel[] items)
        {
        }

        /// <summary>
        /// Called after every item in the batch has been removed but before the warning check and
        /// the ObjectsDeleted event.
        /// </summary>
        protected virtual void OnItemsDeleted(TItemViewModel[] items)
        {
        }

        /// <summary>
        /// Removal is queued with BeginInvoke rather than done at once, so the item can still be in
        /// the list right after this returns. The Contains check makes a second queued removal of
        /// the same item harmless.
        /// </summary>
        public static void DelOnUI(ExtObservableCollection<TItemViewModel> collection, TItemViewModel item)
        {
            CurrentThreadDispatcherInvoke(() =>
            {
                if (collection.Contains(item))
                {
                    collection.Remove(item);
                }
            });
        }

        //удаление элемента
        private bool DeleteItem(TItemViewModel item, bool cycleDelete)
        {
            // The steps run in order: preview hook, queued UI removal, model removal, cache and
            // error-set cleanup, unsubscribing the item's own events, then the OnItemDeleted hook.
            PreviewDeleteItem(item);
            DelOnUI(ViewModelCollection, item);

            if (ModelCollection.Contains(item.DataObject))
            {
                ModelCollection.Remove(item.DataObject);
            }
           
            RemoveFromBuffer(item.Guid);

            _errorHandler.Remove(item);
            // The Modified, OldNewValuePropertyChanged and WarningPropertyChanged handlers are
            // detached later, when the queued UI removal fires OnCollectionChanged.
            item.UnsubscribeEvents();

            OnItemDeleted(item, cycleDelete);
            // During a batch (cycleDelete true), the warning check, state notice and
            // ObjectsDeleted event are left to DeleteItems so they run once per batch rather than
            // once per item.
            if (!cycleDelete)
            {
                WarningsHelper.CheckAllItemsWarnings();
                RaiseStateChanged();
                RaiseObjectsDeleted(CreateList(item));
            }

            // The result is true on every path; Delete relies on this after it finds the target.
            return true;
        }

        public void DeleteItems(IEnumerable<TItemViewModel> items)
        {
            // The snapshot means the loop does not enumerate a sequence that the deletions change,
            // for example when Clear passes ViewModelCollection itself.
            var toRemove = items.ToArray();
            PreviewDeleteItems(toRemove);

            // Current-changed notices are held back for the whole loop so the selection does not
            // fire once per removed item.
            CollectionViewer.SupressNotifyCurrentChanged = true;
            foreach (var itemVM in toRemove)
            {
                DeleteItem(itemVM, cycleDelete:true);
            }

            CollectionViewer.SupressNotifyCurrentChanged = false;
            OnItemsDeleted(toRemove);

            // One warning check, one state notice and one ObjectsDeleted event carrying the whole
            // array cover the batch.
            WarningsHelper.CheckAllItemsWarnings();
            RaiseStateChanged();
            RaiseObjectsDeleted(toRemove);
        }

        /// <summary>
        /// Returns false for an unknown guid. A single delete raises its own warning check and
        /// events because cycleDelete is false.
        /// </summary>
        public bool Delete(Guid guid)
        {
            var target = FindViewModel(guid);
            return target != null && DeleteItem(target, false);
        }

        public IEnumerable<Guid> ItemsToRestore => ModelCollection.ItemsToRestore;

        /// <summary>
        /// Guids whose model item cannot be restored (RestoreItem returns null) are skipped.
        /// RestoreDependencies still receives the full guid list.
        /// </summary>
        public void RestoreItems(List<Guid> guids)
        {
            CollectionViewer.SupressNotifyCurrentChanged = true;
            var restoredItems = new List<TItemViewModel>();
            foreach (var guid in guids)
            {
                TItem modelItem = ModelCollection.RestoreItem(guid);
                if (modelItem != null)
                {
                    TItemViewModel viewModel = CreateViewModel(modelItem);
                    var index = ModelCollection.IndexOf(modelItem);
                    // The model index is clamped to the list length; a model index of 7 with 5
                    // view models inserts at position 5, the end of the list.
                    ViewModelCollection.Insert(index > ViewModelCollection.Count ? ViewModelCollection.Count : index, viewModel);
                    restoredItems.Add(viewModel);
                }
            }
            CollectionViewer.SupressNotifyCurrentChanged = false;
            // Dependencies are restored before warnings are checked, so the check sees them.
            // Subscribers are notified last, after the refresh hook and the state notice.
            RestoreDependencies(guids);
            WarningsHelper.CheckAllItemsWarnings();
            CollectionRefreshed();
            RaiseStateChanged();
            OnItemsRestored(restoredItems);
            RaiseObjectsRestored(restoredItems);
        }

        protected virtual void OnItemsRestored(IEnumerable<TItemViewModel> items)
        {
        }

        protected virtual void RestoreDependencies(IEnumerable<Guid> parentGuids)
        {
        }

        /// <summary>
        /// Delegates to the model, which knows which deleted items belong to the given parent.
        /// </summary>
        public IEnumerable<Guid> DeletedItemsByParent(Guid parentGuid)
        {
            return ModelCollection.DeletedItemsByParent(parentGuid);
        }

        //очищает коллекцию ViewModel
        protected void Clear()
        {
            // Goes through DeleteItems, so hooks and events fire, but without the confirmation
            // prompt or the transaction that DeleteSelectedItems adds.
            DeleteItems(ViewModelCollection);
        }

        //изменена ли модель

        protected virtual bool IsModelCollectionModified()
        {
            // The default asks only the model collection; the HasChanges property reads this
            // method.
            return ModelCollection.HasChanges;
        }

        //Событие - объект (коллекция данных) были изменены
        private readonly WeakEventImplAction<object> _objectChanged = new WeakEventImplAction<object>();

        /// <summary>
        /// Raised from OnItemModified with the edited item view model as its argument.
        /// </summary>
        public event Action<object> ObjectChanged
        {
            add { _objectChanged.AddSubscriber(value); }
            remove { _objectChanged.RemoveSubscriber(value); }
        }

        /// <summary>
        /// The item's validity is re-evaluated first, so subscribers see an up-to-date ErrorCount
        /// and Isvalid.
        /// </summary>
        private void OnItemModified(IItemViewModel itemViewModel)
        {
            AddOrRemoveError(itemViewModel);
            _objectChanged.Invoke(itemViewModel);
        }

        public event PropertyChangedEventHandler OldNewValuePropertyChanged;
        
        /// <summary>
        /// With more than one item selected, the change goes to ItemVMSelectionBuffer for grouped
        /// handling; with zero or one, it goes straight to OldNewValuePropertyChanged. For example,
        /// three selected items mean the change is buffered rather than raised.
        /// </summary>
        private void OnItemModified(object sender, PropertyChangedEventArgs e)
        {
            int countSelect = SelectionCount;
            if (countSelect > 1)
            {
                ItemVMSelectionBuffer.Instance.Add(sender, e);
            }
            else if (countSelect == 0 || countSelect == 1)
            {
                if (OldNewValuePropertyChanged != null)
                {
                    // The exact type is compared, so only plain PropChangedEventArgs pass through
                    // without a transaction; every other args type, including subclasses, is
                    // raised inside a new GeoApi transaction.
                    if (e.GetType() == typeof(PropChangedEventArgs))
                    {
                        OldNewValuePropertyChanged(sender, e);
                    }
                    else
                    {
                        using (GeoApiTransactManager.Instance.BeginTransaction())
                        {
                            OldNewValuePropertyChanged(sender, e);
                        }
                    }
                }
            }
        }


        //Событие - коллекция была изменена (для команд работы с буфером обмена)
        private readonly WeakEventImplAction _modified = new WeakEventImplAction();
        
        /// <summary>
        /// Fires Modified; called from RaiseStateChanged's queued action and directly at the end of
        /// AddNew.
        /// </summary>
        private void RaiseCollectionModified()
        {
            _modified.Invoke();
        }

        /// <summary>
        /// Add subscribes each new item's three events and Remove or Reset unsubscribes the old
        /// ones. Both then jump to the Replace case, which only breaks; Replace and Move do no
        /// subscription work.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (TItemViewModel newItem in e.NewItems.Cast<TItemViewModel>())
                    {
                        newItem.Modified += OnItemModified;
                        newItem.OldNewValuePropertyChanged += OnItemModified;
                        newItem.WarningPropertyChanged += OnWarningPropertyChanged;
                    }
                    goto case NotifyCollectionChangedAction.Replace;

                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    foreach (TItemViewModel oldItem in e.OldItems.Cast<TItemViewModel>())
                    {
                        oldItem.Modified -= OnItemModified;
                        oldItem.OldNewValuePropertyChanged -= OnItemModified;
                        oldItem.WarningPropertyChanged -= OnWarningPropertyChanged;
                    }
                    goto case NotifyCollectionChangedAction.Replace;

                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                    break;
            }

        }

        /// <summary>
        /// A collection-wide warning triggers a full recheck of all items; otherwise only the
        /// collection's state properties are refreshed.
        /// </summary>
        private void OnWarningPropertyChanged(bool isCollectionWarning)
        {
            if (isCollectionWarning)
            {
                WarningsHelper.CheckAllItemsWarnings();
            }
            else
            {
                RaiseStateChanged();
            }
        }

        private void RaiseObjectsDeleted(IReadOnlyCollection<IItemViewModel> deletedItems)
        {
            _objectDeleted.Invoke(deletedItems);
        }

        // Add command
        public RelayCommand AddCommand { get; private set; }


        // Delete command
        public RelayCommand DeleteCommand { get; private set; }

       
        /// <summary>
        /// Subscribers hear of list or state changes, which the clipboard commands use.
        /// </summary>
        public event Action Modified
        {
            add { _modified.AddSubscriber(value); }
            remove { _modified.RemoveSubscriber(value); }
        }

        /// <summary>
        /// Assigned once in the constructor; the private setter keeps the model fixed for the view
        /// model's lifetime.
        /// </summary>
        public TItemCollection ModelCollection { get; private set; }

        /// <summary>
        /// Wraps one item so single-item paths can raise the same collection-typed events as
        /// batches.
        /// </summary>
        public IReadOnlyCollection<IItemViewModel> CreateList(IItemViewModel item)
        {
            return new List<IItemViewModel>() { item };
        }
        
        //измененные объекты коллекци - оставляем для совместимости
        private readonly WeakEventImplAction<IReadOnlyCollection<IItemViewModel>> _objectPasted = new WeakEventImplAction<IReadOnlyCollection<IItemViewModel>>();

        /// <summary>
        /// Raised only from OnObjectsAdded, which DuplicateItems calls with the newly loaded view
        /// models.
        /// </summary>
        public event Action<IReadOnlyCollection<IItemViewModel>> ObjectPasted
        {
            add { _objectPasted.AddSubscriber(value); }
            remove { _objectPasted.RemoveSubscriber(value); }
        }

        //добавленные объекты коллекци
        private readonly WeakEventImplAction<IReadOnlyCollection<IItemViewModel>> _newObjectAdded = new WeakEventImplAction<IReadOnlyCollection<IItemViewModel>>();

        /// <summary>
        /// Raised only by AddNew, always with a one-item list.
        /// </summary>
        public event Action<IReadOnlyCollection<IItemViewModel>> ObjectAdded
        {
            add { _newObjectAdded.AddSubscriber(value); }
            remove { _newObjectAdded.RemoveSubscriber(value); }
        }

        //групповое изменение свойств объектов коллекции
        private readonly WeakEventImplAction<IEnumerable<Tuple<object, PropertyChangedEventArgs>>> _oldNewValuePropertiesGroupChanged = new WeakEventImplAction<IEnumerable<Tuple<object, PropertyChangedEventArgs>>>();

        public event Action<IEnumerable<Tuple<object, PropertyChangedEventArgs>>> OldNewValuePropertiesGroupChanged
        {
            add { _oldNewValuePropertiesGroupChanged.AddSubscriber(value); }
            remove { _oldNewValuePropertiesGroupChanged.RemoveSubscriber(value); }
        }

        /// <summary>
        /// Public so that grouped edits collected elsewhere can be raised together; every
        /// subscriber runs inside one GeoApi transaction.
        /// </summary>
        public void RaiseOldNewValuePropertiesGroupChanged(IEnumerable<Tuple<object, PropertyChangedEventArgs>> e)
        {
            using (GeoApiTransactManager.Instance.BeginTransaction())
            {
                _oldNewValuePropertiesGroupChanged.Invoke(e);
            }
        }

        //удаленные объекты коллекци
        private readonly WeakEventImplAction<IReadOnlyCollection<IItemViewModel>> _objectDeleted = new WeakEventImplAction<IReadOnlyCollection<IItemViewModel>>();

        

        /// <summary>
        /// A single delete passes a one-element list; a batch passes the whole array it removed.
        /// </summary>
        public event Action<IReadOnlyCollection<IItemViewModel>> ObjectsDeleted
        {
            add { _objectDeleted.AddSubscriber(value); }
            remove { _objectDeleted.RemoveSubscriber(value); }
        }

        //восстановленные объекты коллекции
        private readonly WeakEventImplAction<IReadOnlyCollection<IItemViewModel>> _objectsRestored = new WeakEventImplAction<IReadOnlyCollection<IItemViewModel>>();

        public event Action<IReadOnlyCollection<IItemViewModel>> ObjectsRestored
        {
            add { _objectsRestored.AddSubscriber(value); }
            remove { _objectsRestored.RemoveSubscriber(value); }
        }

        /// <summary>
        /// Receives only the items whose model objects were actually restored.
        /// </summary>
        private void RaiseObjectsRestored(IReadOnlyCollection<IItemViewModel> restoredItems)
        {
            _objectsRestored.Invoke(restoredItems);
        }

        //изменен выбор объектов коллекции
        private readonly WeakEventImplAction _selectionChanged = new WeakEventImplAction();

        /// <summary>
        /// Raised through RaiseSelectionChanged, which stays silent while the viewer suppresses
        /// current-changed notices.
        /// </summary>
        public event Action SelectionChanged
        {
            add { _selectionChanged.AddSubscriber(value); }
            remove { _selectionChanged.RemoveSubscriber(value); }
        }

        //обработка события до удаления объекта
        protected virtual void PreviewDeleteItem(TItemViewModel vm)
        {
        }

        /// <summary>
        /// The set's Add and Remove are idempotent: an item found invalid twice counts once, and a
        /// fixed item drops out. Each call also refreshes state unless _suppressRaiseStateChanged
        /// is set.
        /// </summary>
        private void AddOrRemoveError(IItemViewModel item)
        {
            if (item.IsValid)
                _errorHandler.Remove(item);
            else
                _errorHandler.Add(item);

            RaiseStateChanged();
        }

        //выполнение действия в потоке UI
        private static void CurrentThreadDispatcherInvoke(Action methodToInvoke)
        {
            // The action is queued on the application dispatcher and runs later, not inline. When
            // there is no running Application it is dropped, so no notices are raised.
            var thisApp = Application.Current;
            if (thisApp == null)
                return;
            thisApp.Dispatcher.BeginInvoke(methodToInvoke);
        }


        //обработчики сообщений
        public void RaiseStateChanged()
        {
            // While the flag is set nothing is queued, so bulk loops must call this again after
            // clearing the flag.
            if (_suppressRaiseStateChanged)
                return;

            // The notices go out on the dispatcher after the caller returns, so bindings read
            // Count, Caption and the error properties in their final state.
            CurrentThreadDispatcherInvoke(() =>
            {
                RaisePropertyChanged(() => Caption);
                RaisePropertyChanged(() => Count);
                RaisePropertyChanged(() => Isvalid);
                RaisePropertyChanged(() => ErrorDescription);
                RaisePropertyChanged(() => ErrorCount);
                RaisePropertyChanged(() => HasWarnings);
                RaiseCollectionModified();
            });
        }

        //выделяет первый объект коллекции
        public void SelectFirstItem()
        {
            // Moves the viewer's current item to the first item; the Current getter calls this
            // when nothing is current.
            CollectionViewer.MoveCurrentToFirst();
        }

        //обработчики сообщений

        public virtual void OnObjectsAdded(IReadOnlyCollection<IItemViewModel> addedVMs)
        {
            // Virtual so subclasses can act on newly loaded view models before or instead of
            // raising ObjectPasted.
            _objectPasted.Invoke(addedVMs);
        }

        //заполняет коллекцию измененными объектами
        public virtual IReadOnlyCollection<IItemViewModel> LoadChangesFromModel(bool refreshExisting = true)
        {
            // The error set is cleared first and rebuilt at the end from every remaining view
            // model, so stale entries for dropped items cannot linger.
            CollectionViewer.SupressNotifyCurrentChanged = true;
            _errorHandler.Clear();
            // With refreshExisting, view models whose guid no longer exists in the model are
            // removed at once (not queued as in DeleteItem), and those still present are
            // re-pointed at the model's current object.
            if (refreshExisting)
            {
                // IsMissingInModel scans the whole model for each view model, so this step costs
                // the product of the two collection sizes.
                var itemsToDel = ViewModelCollection.Where(IsMissingInModel).ToArray();
                foreach (var vmItem in itemsToDel)
                {
                    ViewModelCollection.Remove(vmItem);
                    RemoveFromBuffer(vmItem.Guid);
                    vmItem.UnsubscribeEvents();
                }
            }

            var addedItems = new List<IItemViewModel>();
            foreach (var modelItem in ModelCollection)
            {
                var viewmodelItem = FindViewModel(modelItem.Guid);
                if (viewmodelItem == null)
                {
                    viewmodelItem = CreateViewModel(modelItem);
                    var index = ModelCollection.IndexOf(modelItem);
                    // Same clamping as RestoreItems: an index past the list end appends instead.
                    ViewModelCollection.Insert(index > ViewModelCollection.Count ? ViewModelCollection.Count : index, viewmodelItem);
                    addedItems.Add(viewmodelItem);
                }
                else if (refreshExisting)
                {
                    viewmodelItem.DataObject = modelItem;
                }
            }
            // Validity is recorded for every item with notices suppressed; one RaiseStateChanged
            // follows after the refresh hook and the warning check.
            _suppressRaiseStateChanged = true;
            foreach (var vm in ViewModelCollection)
                AddOrRemoveError(vm);
            _suppressRaiseStateChanged = false;
            CollectionViewer.SupressNotifyCurrentChanged = false;
            CollectionRefreshed();
            WarningsHelper.CheckAllItemsWarnings();
            RaiseStateChanged();

            // Only newly created view models are returned; refreshed and removed ones are not
            // included.
            return addedItems;
        }

        //отсутствует ли объект в модели
        private bool IsMissingInModel(TItemViewModel vmItem)
        {
            // All returns true on an empty model, so every view model counts as missing when the
            // model has no items.
            return ModelCollection.All(modelItem => modelItem.Guid != vmItem.Guid);
        }

        //создание нового объекта
        public TItemViewModel AddNew()
        {
            // The model creates and holds the item first; the preview hook then gives the view
            // model a name unique within ModelCollection before the list sees it.
            var newDataItem = ModelCollection.Create();
            var viewModel = CreateViewModel(newDataItem);
            OnPreviewAddNew(viewModel);
            // Adding fires OnCollectionChanged, which subscribes to the item's events before the
            // hook and subscribers run.
            ViewModelCollection.Add(viewModel);
            //update selection after adding item
            CollectionViewer.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                // Queued at Background priority so it runs after the viewer has processed the
                // addition, letting it select and scroll to the new item.
                CollectionViewer.MoveCurrentTo(viewModel);
                CollectionViewer.EnsureItemIsInView(viewModel);
            }));

            // The subclass hook and the ObjectAdded subscribers share one GeoApi transaction.
            using (GeoApiTransactManager.Instance.BeginTransaction())
            {
                OnAddNew(viewModel);
                _newObjectAdded.Invoke(CreateList(viewModel));
            }

            RaiseCollectionModified();

            // Validity is recorded last, and its RaiseStateChanged refreshes Count and Caption for
            // the new item.
            AddOrRemoveError(viewModel);
            return viewModel;
        }

        protected virtual void OnAddNew(TItemViewModel item)
        {
        }

        //сообщает подчиненным объектам об изменении свойства HasChanged и Caption
        public void RaiseIsModifiedAndCaptionChangedForAllObjects()
        {
            // Forwards to each item so per-item modified markers and captions refresh, for example
            // after the model's change state moves.
            foreach (TItemViewModel vm in ViewModelCollection)
            {
                vm.RaiseIsModifiedAndCaptionChanged();
            }
        }


        //анализ объектов на ошибки
        public void CheckAllObjectsForErrors()
        {
            // Unlike LoadChangesFromModel, the error set is not cleared first; each listed item is
            // re-evaluated under one suppressed pass followed by a single notice.
            _suppressRaiseStateChanged = true;
            foreach (var vm in ViewModelCollection)
                AddOrRemoveError(vm);
            _suppressRaiseStateChanged = false;
            WarningsHelper.CheckAllItemsWarnings();
            RaiseStateChanged();
        }

        //поиск объекта ViewModel по идентификатору
        readonly Dictionary<Guid, TItemViewModel> _objBuffer = new Dictionary<Guid, TItemViewModel>();

        /// <summary>
        /// Only found items are cached. A miss scans the collection again each time and caches
        /// nothing. Entries are removed through RemoveFromBuffer when an item is deleted or is
        /// dropped by LoadChangesFromModel.
        /// </summary>
        public TItemViewModel FindViewModel(Guid guid)
        {
            // A guid shared by two view models returns the first match, and that one is cached for
            // later lookups.
            _objBuffer.TryGetValue(guid, out TItemViewModel toReturn);
            if (toReturn == null)
            {
                TItemViewModel item = ViewModelCollection.Where(vm => vm.Guid == guid).FirstOrDefault();
                if (item != null)
                {
                    _objBuffer.Add(guid, item);
                }
                return item;
            }

            return toReturn;
        }

        private void RemoveFromBuffer(Guid guid)
        {
            // Does nothing for guids that were never cached.
            if (_objBuffer.ContainsKey(guid))
            {
                _objBuffer.Remove(guid);
            }
        }

        //поиск объектов ViewModel коллекции по предикату
        public IEnumerable<TItemViewModel> FindViewModels(Func<TItemViewModel, bool> predicate)
        {
            // The Where is lazy, so it is evaluated against the live list whenever the caller
            // enumerates it.
            return ViewModelCollection.Where(predicate);
        }

        //есть ли выделенные объекты
        public bool HasSelectedItems => SelectionData.HasSelection;
        /// <summary>
        /// Forwards to SelectionData, which tracks the selection through its callback set in the
        /// constructor.
        /// </summary>
        public bool HasSingleSelection => SelectionData.HasSingleSelection;

        //получение выделенных объектов
        public IEnumerable<IItemViewModel> GetSelectedItems()
        {
            // Returns an empty sequence when nothing is selected, without reading Selected.
            return SelectionData.HasSelection ? SelectionData.Selected : Enumerable.Empty<IItemViewModel>();
        }

        //создает пустой объект на базе существующего класса
        public virtual IItemViewModel CreateEmptyVM()
        {
            // The blank model object is neither added to ModelCollection nor to the list, so none
            // of its events are hooked.
            return CreateViewModel(new TItem());
        }

        //коллекция проверена на наличие предупреждений
        private WarningCheckHelper<TItem, TItemViewModel> WarningsHelper
        {
            // Created on first use with the live view-model list and checked in full at once, so
            // the first caller sees current warnings.
            get
            {
                if (_warningsHelper == null)
                {
                    _warningsHelper = CreateWarningHelper(ViewModelCollection);
                    _warningsHelper.CheckAllItemsWarnings();
                }
                return _warningsHelper;
            }
        }

        /// <summary>
        /// Internal virtual, so subclasses in this assembly can supply their own helper; the base
        /// passes null as the second argument.
        /// </summary>
        internal virtual WarningCheckHelper<TItem, TItemViewModel> CreateWarningHelper(ExtObservableCollection<TItemViewModel> vmCollection)
        {
            return new WarningCheckHelper<TItem, TItemViewModel>
                (vmCollection, null);
        }
        //класс создания дубликатов объектов
        private CreatorSyncObjectDuplicates<TItem> _creatorSyncObjectDuplicates;

        /// <summary>
        /// View models without a DataSyncObject are skipped. The duplicator adds copies to the
        /// model, and LoadChangesFromModel(false) then creates view models only for the new items
        /// without touching existing ones.
        /// </summary>
        public IItemViewModel DuplicateItems(IEnumerable<IItemViewModel> viewModels, string duplicateText)
        {
            var modelItem = _creatorSyncObjectDuplicates.DuplicateItems(
                viewModels.Select(item => item.DataSyncObject).Where(obj => obj != null),
                duplicateText);

            var addedVMs = LoadChangesFromModel(false);
            // Error and warning state is re-evaluated before subscribers are told, through
            // OnObjectsAdded, which view models are new.
            CheckAllObjectsForErrors();
            OnObjectsAdded(addedVMs);

            // Returns the view model for the model item the duplicator reports, or null when it
            // reports none.
            return modelItem == null ? null : FindViewModel(modelItem.Guid);
        }
    }
}
