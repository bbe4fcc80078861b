/*
 * Supplies climate reference data and editable climate tables to the view layer. The XML-mapped
 * classes Ndoc, Country, Region, City and Climat describe a document read from an embedded
 * resource. ClimateCountryTree deserializes that document, turns regions and cities into a
 * two-level ClimateNode tree and filters the tree by name. The two table view models keep an
 * observable collection of row view models in step with a plain model list: rows are added or
 * removed through DataCollection, its CollectionChanged handler mirrors the change into
 * CollectionModel, and every edit in a row calls back into its parent table to raise a change
 * event and refresh all rows.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Common.Utils;
using GalaSoft.MvvmLight;
using Geolog.Helpers;
using Geolog.Properties;
using Sybedor.Projects.Climate;
using ItemsCollection = System.Collections.Generic.List<Sybedor.Projects.Climate.ClimateTemperatureTableItem>;

namespace Geolog.ViewModels.Projects.Climate
{
    /// <summary>
    /// XmlSerializer mapping for the climate block of one city. Each property binds to the child
    /// element named in its attribute; most values are held as raw strings and a few as nested
    /// types.
    /// </summary>
    [XmlRoot(ElementName = "climat")]
    public class Climat
    {
        [XmlElement(ElementName = "max-cold-day-t")]
        public Maxcolddayt Maxcolddayt { get; set; }
        [XmlElement(ElementName = "max-cold-5-day-t")]
        public MaxCold5DayT MaxCold5DayT { get; set; }
        [XmlElement(ElementName = "cold-day-t")]
        public Colddayt Colddayt { get; set; }
        [XmlElement(ElementName = "min-t")]
        public string Mint { get; set; }
        [XmlElement(ElementName = "mid-cold-t-amp")]
        public string Midcoldtamp { get; set; }
        [XmlElement(ElementName = "cold-humidity")]
        public string Coldhumidity { get; set; }
        [XmlElement(ElementName = "at15-cold-humidity")]
        public string At15ColdHumidity { get; set; }
        [XmlElement(ElementName = "cold-rain")]
        public string Coldrain { get; set; }
        [XmlElement(ElementName = "cold-wind")]
        public string Coldwind { get; set; }
        [XmlElement(ElementName = "max-cold-wind-speed")]
        public string Maxcoldwindspeed { get; set; }
        [XmlElement(ElementName = "mid-cold-wind-speed")]
        public string Midcoldwindspeed { get; set; }
        [XmlElement(ElementName = "cold-temp")]
        public Coldtemp Coldtemp { get; set; }
        [XmlElement(ElementName = "bp")]
        public string Bp { get; set; }
        [XmlElement(ElementName = "max-hot-day-t")]
        public Maxhotdayt Maxhotdayt { get; set; }
        [XmlElement(ElementName = "mid-hot-t")]
        public string Midhott { get; set; }
        [XmlElement(ElementName = "max-t")]
        public string Maxt { get; set; }
        [XmlElement(ElementName = "mid-hot-t-amp")]
        public string Midhottamp { get; set; }
        [XmlElement(ElementName = "hot-humidity")]
        public string Hothumidity { get; set; }
        [XmlElement(ElementName = "at15-hot-humidity")]
        public string At15HotHumidity { get; set; }
        [XmlElement(ElementName = "hot-rain")]
        public string Hotrain { get; set; }
        [XmlElement(ElementName = "max-rain")]
        public string Maxrain { get; set; }
        [XmlElement(ElementName = "hot-wind")]
        public string Hotwind { get; set; }
        [XmlElement(ElementName = "max-hot-wind-speed")]
        public string Maxhotwindspeed { get; set; }
        [XmlElement(ElementName = "mid-t")]
        public string Midt { get; set; }
        [XmlElement(ElementName = "mid-p")]
        public string Midp { get; set; }
        [XmlElement(ElementName = "mouth-climat")]
        public Mouthclimat Mouthclimat { get; set; }
    }

    [XmlRoot(ElementName = "city")]
    public class City
    {
        [XmlElement(ElementName = "climat")]
        public Climat Climat { get; set; }
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
    }

    [XmlRoot(ElementName = "region")]
    public class Region
    {
        /// <summary>
        /// XmlElement on a list means city elements sit directly under region with no wrapping
        /// element, one list entry per element; the Region list in Country works the same way.
        /// </summary>
        [XmlElement(ElementName = "city")]
        public List<City> City { get; set; }
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
    }

    [XmlRoot(ElementName = "country")]
    public class Country
    {
        [XmlElement(ElementName = "region")]
        public List<Region> Region { get; set; }
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// Document root mapping. ClimateCountryTree reaches regions through Ndoc, its single Country
    /// and that country's Region list.
    /// </summary>
    [XmlRoot(ElementName = "n-doc")]
    public class Ndoc
    {
        [XmlElement(ElementName = "country")]
        public Country Country { get; set; }

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
    }

    class ClimateCountryTree
    {
        /// <summary>
        /// Filled by CreateCollection and read by Find, so Find returns an empty collection until
        /// CreateCollection has run.
        /// </summary>
        private ObservableCollection<ClimateNode> nodes;

        public ClimateCountryTree()
        {
            nodes = new ObservableCollection<ClimateNode>();
            // Parses the embedded resource text once per tree instance and keeps the result in
            // ClimateParseInfo for CreateCollection.
            var serializer = new XmlSerializer(typeof(ClimateParseInfo));
            using (TextReader reader = new StringReader(Resources.ClimaticConditions))
            {
                ClimateParseInfo = (ClimateParseInfo)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Builds one top-level node per region, whose Nodes hold one leaf per city carrying that
        /// city's Climat. The nodes are appended to the nodes field, and that same field instance
        /// is returned.
        /// </summary>
        public ObservableCollection<ClimateNode> CreateCollection()
        {
            var collection = new ObservableCollection<ClimateNode>();
            foreach (var region in ClimateParseInfo.Ndoc.Country.Region)
            {
                foreach (var climateCity in region.City)
                {
                    collection.Add(new ClimateNode
                    {
                        Name = climateCity.Name,
                        Climat = climateCity.Climat
                    });
                }
                nodes.Add(new ClimateNode
                {
                    Name = region.Name,
                    Nodes = new ObservableCollection<ClimateNode>(collection)
                });
                collection.Clear();
            }

            return nodes;
        }

        /// <summary>
        /// Holds the deserialized document; the field shares its type's name.
        /// </summary>
        ClimateParseInfo ClimateParseInfo;

        /// <summary>
        /// Returns regions whose name, or the name of any of their cities, contains filterWord,
        /// compared after lower-casing both sides. Each region is added at most once: its own match
        /// skips the city loop, and the first matching city ends that loop. With a region named
        /// North holding the city Lakeside, the word "lake" keeps North through its city. An empty
        /// word matches every region, because IndexOf of an empty string returns 0.
        /// </summary>
        public ObservableCollection<ClimateNode> Find(string filterWord = "")
        {
            var collection = new ObservableCollection<ClimateNode>();

            foreach (var node in nodes)
            {
                if (node.Name.ToLower().IndexOf(filterWord.ToLower(), System.StringComparison.Ordinal) > -1)
                {
                    collection.Add(node);
                    continue;
                }

                foreach (var clnode in node.Nodes)
                {
                    if (clnode.Name.ToLower().IndexOf(filterWord.ToLower(), System.StringComparison.Ordinal) <= -1) continue;
                    collection.Add(node);
                    break;
                }
            }
            return collection;
        }
    }

    /// <summary>
    /// Row view model over a ClimateTemperatureTableItem; property reads and writes go straight to
    /// the wrapped item.
    /// </summary>
    public sealed class ClimateTemperatureTableItemVM : ViewModelBase
    {
        public ClimateTemperatureTableItem Item { get; }

        /// <summary>
        /// Write-only from outside. The table sets it when the row enters its DataCollection, and
        /// the setters below call into it on every real change.
        /// </summary>
        public ClimateTemperatureTableVM ParentTable { private get; set; }

        public ClimateTemperatureTableItemVM()
        {
            Item = new ClimateTemperatureTableItem();
        }

        public ClimateTemperatureTableItemVM(ClimateTemperatureTableItem item, ClimateTemperatureTableVM parentTable)
        {
            Item = item;
            ParentTable = parentTable;
        }

        #region ClimateTemperatureTableItem props

        public string Month
        {
            get { return Item.Month; }
            set
            {
                // Unchanged values return early, so setting the same value raises no table event
                // and no refresh.
                if (Equals(Item.Month, value)) return;
                Item.Month = value;

                // The table raises its change event, commits any pending add or edit in its view
                // and refreshes every row; this row then raises its own notifications once more.
                ParentTable.RaiseTableChanged();
                UpdateTableItem();
            }
        }

        public double? T
        {
            get { return Item.T; }
            set
            {
                // Nullable doubles are compared through MathUtils.Equals rather than ==.
                if (MathUtils.Equals(Item.T, value)) return;
                Item.T = value;

                ParentTable.RaiseTableChanged();
                UpdateTableItem();
            }
        }

        public double? P
        {
            get { return Item.P; }
            set
            {
                if (MathUtils.Equals(Item.P, value)) return;
                Item.P = value;

                ParentTable.RaiseTableChanged();
                UpdateTableItem();
            }
        }

        #endregion

        /// <summary>
        /// Removes every Messenger registration held for this row; RefreshTable calls it before
        /// dropping the old rows.
        /// </summary>
        public void UnregisterMessage()
        {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister(this);
        }

        /// <summary>
        /// Raises change for all three columns, whichever one was edited.
        /// </summary>
        public void UpdateTableItem()
        {
            RaisePropertyChanged(() => Month);
            RaisePropertyChanged(() => T);
            RaisePropertyChanged(() => P);
        }
    }

    /// <summary>
    /// Owns the rows of the monthly temperature table. DataCollection holds the row view models,
    /// CollectionModel holds the model items they wrap, and CollectionView is built over
    /// DataCollection.
    /// </summary>
    public sealed class ClimateTemperatureTableVM
    {
        public SelectionTrackData<ClimateTemperatureTableItemVM> SelectionData { get; private set; }

        public ItemsCollection CollectionModel { get; private set; }

        public ObservableCollection<ClimateTemperatureTableItemVM> DataCollection { get; set; }

        public ExtendedListCollectionView<ClimateTemperatureTableItemVM> CollectionView { get; private set; }

        public event System.EventHandler ClimateTemperatureTableChanged;

        public ClimateTemperatureTableVM()
        {
            SelectionData = new SelectionTrackData<ClimateTemperatureTableItemVM>(null);
            DataCollection = new ObservableCollection<ClimateTemperatureTableItemVM>();
            // Subscribed before any row exists, so every add, remove or clear passes through
            // OnTableChanged.
            DataCollection.CollectionChanged += OnTableChanged;
            CollectionView = new ExtendedListCollectionView<ClimateTemperatureTableItemVM>(DataCollection);
        }

        void OnTableChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            switch (notifyCollectionChangedEventArgs.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    // Only the first new item is handled, which matches the single-item Add
                    // notifications ObservableCollection raises.
                    var item = notifyCollectionChangedEventArgs.NewItems[0] as ClimateTemperatureTableItemVM;
                    if (item != null)
                    {
                        // The model list is created lazily on the first add when no list was
                        // supplied through RefreshTable.
                        if (CollectionModel == null)
                            CollectionModel = new ItemsCollection();
                        // The Contains check keeps a model item from being listed twice when it is
                        // already in CollectionModel, as happens after RefreshTable assigns the
                        // caller's list.
                        if (CollectionModel != null && !CollectionModel.Contains(item.Item))
                            CollectionModel.Add(item.Item);

                        // Rows made with the parameterless constructor have no parent table until
                        // this point.
                        item.ParentTable = this;
                    }

                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    // Removal drops the wrapped items from CollectionModel. A Reset from Clear
                    // matches no case and leaves CollectionModel untouched.
                    var oldItems = notifyCollectionChangedEventArgs.OldItems.OfType<ClimateTemperatureTableItemVM>();
                    foreach (var climateTemperatureTableItemVM in oldItems)
                    {
                        if (CollectionModel != null && CollectionModel.Contains(climateTemperatureTableItemVM.Item))
                            CollectionModel.Remove(climateTemperatureTableItemVM.Item);
                    }

                    break;
            }

            // Runs for every collection action, including Reset, after the model list has been
            // updated.
            RaiseTableChanged();
        }


        /// <summary>
        /// Fires ClimateTemperatureTableChanged with the table as sender and null event args, then
        /// commits an open add or edit in the view and refreshes all rows.
        /// </summary>
        public void RaiseTableChanged()
        {
            if (ClimateTemperatureTableChanged != null)
                ClimateTemperatureTableChanged(this, null);

            if (CollectionView.IsAddingNew)
                CollectionView.CommitNew();

            if (CollectionView.IsEditingItem)
                CollectionView.CommitEdit();

            UpdateTable();
        }

        public void LoadClimateTemperatureTable(IEnumerable<ClimateTemperatureTableItem> climateTemperatures)
        {
            foreach (var climateTemperatureTableItem in climateTemperatures)
            {
                DataCollection.Add(new ClimateTemperatureTableItemVM(climateTemperatureTableItem, this));
            }
        }

        /// <summary>
        /// The model list is cleared first because DataCollection.Clear raises a Reset, which the
        /// change handler does not mirror into CollectionModel. The load then adds every new item
        /// to that emptied list.
        /// </summary>
        public void RewriteClimateTemperatureTable(IEnumerable<ClimateTemperatureTableItem> climateTemperatures)
        {
            CollectionModel?.Clear();
            DataCollection.Clear();

            LoadClimateTemperatureTable(climateTemperatures);
        }

        /// <summary>
        /// Makes the caller's list the model list, so later adds and removes in DataCollection
        /// change that list in place. The old rows are unregistered and cleared, and a new row is
        /// added for each item; the items are not added to the model again because the Contains
        /// check finds them. For a list of three items the table change is raised once for the
        /// clear and once per add, four times in all.
        /// </summary>
        public void RefreshTable(List<ClimateTemperatureTableItem> coll)
        {
            CollectionModel = coll;

            foreach (var climateTemperatureTableItemVm in DataCollection)
                climateTemperatureTableItemVm.UnregisterMessage();

            DataCollection.Clear();
            foreach (var climateTemperatureTableItem in coll)
                DataCollection.Add(CreateViewModel(climateTemperatureTableItem));
        }

        /// <summary>
        /// Called from RaiseTableChanged, so each single row edit re-raises notifications on every
        /// row.
        /// </summary>
        public void UpdateTable()
        {
            foreach (var climateTemperatureTableItemVm in DataCollection)
                climateTemperatureTableItemVm.UpdateTableItem();
        }

        private ClimateTemperatureTableItemVM CreateViewModel(ClimateTemperatureTableItem item)
        {
            return new ClimateTemperatureTableItemVM(item, this);
        }
    }

    /// <summary>
    /// Row view model for the cold-period table, shaped like the monthly row: writes update the
    /// wrapped ColdTemperatureTableItem, skip equal values and call the parent table before
    /// refreshing all three columns.
    /// </summary>
    public sealed class ColdTemperatureTableItemVM : ViewModelBase
    {
        public ColdTemperatureTableItem Item { get; }

        public ColdTemperatureTableVM ParentTable { private get; set; }

        public ColdTemperatureTableItemVM()
        {
            Item = new ColdTemperatureTableItem();
        }

        public ColdTemperatureTableItemVM(ColdTemperatureTableItem item, ColdTemperatureTableVM parentTable)
        {
            Item = item;
            ParentTable = parentTable;
        }

        #region ColdTemperatureTableItem props
        public string TLess
        {
            get { return Item.TLess; }
            set
            {
                if (Equals(Item.TLess, value)) return;
                Item.TLess = value;

                ParentTable.RaiseTableChanged();
                UpdateTableItem();
            }
        }

        public int? Duration
        {
            get { return Item.Duration; }
            set
            {
                // The nullable int is compared with MathUtils.Equals, as the double columns are.
                if (MathUtils.Equals(Item.Duration, value)) return;
                Item.Duration = value;

                ParentTable.RaiseTableChanged();
                UpdateTableItem();
            }
        }

        public double? T
        {
            get { return Item.T; }
            set
            {
                if (MathUtils.Equals(Item.T, value)) return;
                Item.T = value;

                ParentTable.RaiseTableChanged();
                UpdateTableItem();
            }
        }

        #endregion

        public void UnregisterMessage()
        {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister(this);
        }

        public void UpdateTableItem()
        {
            RaisePropertyChanged(() => TLess);
            RaisePropertyChanged(() => Duration);
            RaisePropertyChanged(() => T);
        }
    }

    /// <summary>
    /// Same synchronization scheme as ClimateTemperatureTableVM, over ColdTemperatureTableItem
    /// rows, with its own ColdTemperatureTableChanged event.
    /// </summary>
    public sealed class ColdTemperatureTableVM
    {
        public SelectionTrackData<ColdTemperatureTableItemVM> SelectionData { get; private set; }

        public List<ColdTemperatureTableItem> CollectionModel { get; private set; }

        public ObservableCollection<ColdTemperatureTableItemVM> DataCollection { get; set; }

        public ExtendedListCollectionView<ColdTemperatureTableItemVM> CollectionView { get; private set; }

        public event System.EventHandler ColdTemperatureTableChanged;

        public ColdTemperatureTableVM()
        {
            SelectionData = new SelectionTrackData<ColdTemperatureTableItemVM>(null);
            DataCollection = new ObservableCollection<ColdTemperatureTableItemVM>();
            DataCollection.CollectionChanged += OnTableChanged;
            CollectionView = new ExtendedListCollectionView<ColdTemperatureTableItemVM>(DataCollection);
        }

        void OnTableChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            switch (notifyCollectionChangedEventArgs.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    var item = notifyCollectionChangedEventArgs.NewItems[0] as ColdTemperatureTableItemVM;
                    if (item != null)
                    {
                        if (CollectionModel == null)
                            CollectionModel = new List<ColdTemperatureTableItem>();
                        // Prevents listing a model item twice when CollectionModel already holds
                        // it.
                        if (CollectionModel != null && !CollectionModel.Contains(item.Item))
                            CollectionModel.Add(item.Item);

                        item.ParentTable = this;
                    }

                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    var oldItems = notifyCollectionChangedEventArgs.OldItems.OfType<ColdTemperatureTableItemVM>();
                    // Each removed row's item leaves CollectionModel; a Clear produces a Reset and
                    // leaves the list as it is.
                    foreach (var climateTemperatureTableItemVM in oldItems)
                    {
                        if (CollectionModel != null && CollectionModel.Contains(climateTemperatureTableItemVM.Item))
                            CollectionModel.Remove(climateTemperatureTableItemVM.Item);
                    }

                    break;
            }

            RaiseTableChanged();
        }

        public void RaiseTableChanged()
        {
            if (ColdTemperatureTableChanged != null)
                ColdTemperatureTableChanged(this, null);

            if (CollectionView.IsAddingNew)
                CollectionView.CommitNew();

            if (CollectionView.IsEditingItem)
                CollectionView.CommitEdit();

            UpdateTable();
        }

        public void LoadColdTemperatureTable(IEnumerable<ColdTemperatureTableItem> coldTemperatures)
        {
            foreach (var coldTemperatureTableItem in coldTemperatures)
            {
                DataCollection.Add(new ColdTemperatureTableItemVM(coldTemperatureTableItem, this));
            }
        }

        public void RewriteColdTemperatureTable(IEnumerable<ColdTemperatureTableItem> coldTemperatures)
        {
            // Cleared explicitly for the same reason as in the monthly table: the Reset raised by
            // DataCollection.Clear is not mirrored into CollectionModel.
            CollectionModel?.Clear();
            DataCollection.Clear();

            LoadColdTemperatureTable(coldTemperatures);
        }

        /// <summary>
        /// Adopts the caller's list as the model list and rebuilds the rows from it; after this the
        /// table edits that list in place.
        /// </summary>
        public void RefreshTable(List<ColdTemperatureTableItem> coll)
        {
            CollectionModel = coll;

            foreach (var coldTemperatureTableItemVm in DataCollection)
                coldTemperatureTableItemVm.UnregisterMessage();

            DataCollection.Clear();
            foreach (var coldTemperatureTableItem in coll)
                DataCollection.Add(CreateViewModel(coldTemperatureTableItem));
        }

        /// <summary>
        /// Refreshes every row's three columns; called after each table change.
        /// </summary>
        public void UpdateTable()
        {
            foreach (var coldTemperatureTableItemVm in DataCollection)
                coldTemperatureTableItemVm.UpdateTableItem();
        }

        private ColdTemperatureTableItemVM CreateViewModel(ColdTemperatureTableItem item)
        {
            return new ColdTemperatureTableItemVM(item, this);
        }
    }
}
