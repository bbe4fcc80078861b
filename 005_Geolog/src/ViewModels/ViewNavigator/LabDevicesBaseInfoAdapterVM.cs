/*
 * Groups fourteen lab-device collection adapters under one navigator entry, each bound to a
 * collection from the shared data. The group has no collection or caption of its own. HasChanges
 * is true if any child has changes, and IsValid is true only when all children are valid. Every
 * child's CollStateChanged triggers UpdateBindings, so those aggregate properties are re-read
 * whenever a device collection is modified. SetCollections binds all children; the inherited
 * SetCollection throws.
 */
using System;
using System.Linq;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.ViewNavigator
{
    public sealed class LabDevicesBaseInfoAdapterVM : CollectionBaseInfoAdapterVM
    {
        /// <summary>
        /// Holds the same instances as the named fields below, so loops over the array reach every
        /// named child.
        /// </summary>
        private readonly CollectionBaseInfoAdapterVM[] _labDevicesColl;
        private readonly CollectionBaseInfoAdapterVM   _areometerInfo;
        private readonly CollectionBaseInfoAdapterVM   _buksaInfo;
        private readonly CollectionBaseInfoAdapterVM   _dynamometerInfo;
        /// <summary>
        /// The four colorimeter collections are also wrapped by ColorimeterInfoAdapterVM. Each
        /// adapter subscribes to the same shared collections independently, so one change notifies
        /// both groups.
        /// </summary>
        private readonly CollectionBaseInfoAdapterVM   _feColorimeterInfo;
        private readonly CollectionBaseInfoAdapterVM   _no3ColorimeterInfo;
        private readonly CollectionBaseInfoAdapterVM   _no2ColorimeterInfo;
        private readonly CollectionBaseInfoAdapterVM   _nh4ColorimeterInfo;
        private readonly CollectionBaseInfoAdapterVM   _ringInfo;        
        private readonly CollectionBaseInfoAdapterVM   _compressDevInfo;
        private readonly CollectionBaseInfoAdapterVM   _pycnomInfo;
        private readonly CollectionBaseInfoAdapterVM   _tigelInfo;
        private readonly CollectionBaseInfoAdapterVM   _cupInfo;
        private readonly CollectionBaseInfoAdapterVM   _cylinderInfo;
        private readonly CollectionBaseInfoAdapterVM   _triaxCompressDevInfo;

        public LabDevicesBaseInfoAdapterVM()
        {
            // Assignments inside the initializer make each field and its array slot the same
            // object. A device added as a field but left out of this array would be skipped by the
            // aggregate checks and by clearing.
            _labDevicesColl = new[]
                                    {
                                        _areometerInfo  = new CollectionBaseInfoAdapterVM(),
                                        _buksaInfo      = new CollectionBaseInfoAdapterVM(),
                                        _dynamometerInfo      = new CollectionBaseInfoAdapterVM(), 
                                        _feColorimeterInfo    = new CollectionBaseInfoAdapterVM(),
                                        _no3ColorimeterInfo   = new CollectionBaseInfoAdapterVM(), 
                                        _no2ColorimeterInfo   = new CollectionBaseInfoAdapterVM(),
                                        _nh4ColorimeterInfo   = new CollectionBaseInfoAdapterVM(),
                                        _ringInfo             = new CollectionBaseInfoAdapterVM(),
                                        _compressDevInfo      = new CollectionBaseInfoAdapterVM(),
                                        _pycnomInfo           = new CollectionBaseInfoAdapterVM(),
                                        _tigelInfo            = new CollectionBaseInfoAdapterVM(),
                                        _cupInfo              = new CollectionBaseInfoAdapterVM(),
                                        _cylinderInfo         = new CollectionBaseInfoAdapterVM(),
                                        _triaxCompressDevInfo = new CollectionBaseInfoAdapterVM()
                                    }; 
            // Subscribed once in the constructor. Because the children persist, the subscription
            // outlives later SetCollections and ClearCollection calls.
            foreach (var it in _labDevicesColl)
                it.CollStateChanged += OnCollectionStateChanged;    
        }

        public override void SetCollection(ICollectionViewModel collection, bool showCount = true)
        {
            // This group cannot wrap a single collection; binding goes only through
            // SetCollections.
            throw new InvalidOperationException();
        }

        private void OnCollectionStateChanged()
        {
            // Child changes only refresh bindings here, because this class has no CollStateChanged
            // subscribers of its own to notify.
            UpdateBindings();
        }

        public void SetCollections()
        {
            var sharedData = VMLocator.ModelStatic.SharedData;
            // Every child is bound with showCount false, so no child caption shows a count.
            _areometerInfo.SetCollection(sharedData.AreometerCollectionVM, false);
            _buksaInfo.SetCollection(sharedData.BuksaCollectionViewModel, false);
            _dynamometerInfo.SetCollection(sharedData.DynamometerCollectionViewModel, false);
            _feColorimeterInfo.SetCollection(sharedData.FeColorimeterCollectionViewModel, false);
            _no3ColorimeterInfo.SetCollection(sharedData.No3ColorimeterCollectionViewModel, false);
            _no2ColorimeterInfo.SetCollection(sharedData.No2ColorimeterCollectionViewModel, false);
            _nh4ColorimeterInfo.SetCollection(sharedData.Nh4ColorimeterCollectionViewModel, false);
            _ringInfo.SetCollection(sharedData.RingCollectionViewModel, false);          
            _compressDevInfo.SetCollection(sharedData.CompressCollectionViewModel,false);
            _pycnomInfo.SetCollection(sharedData.PycnometerCollectionViewModel, false);
            _tigelInfo.SetCollection(sharedData.TigelCollectionViewModel, false);
            _cupInfo.SetCollection(sharedData.CupCollectionViewModel, false);
            _cylinderInfo.SetCollection(sharedData.CylinderCollectionViewModel, false);
            _triaxCompressDevInfo.SetCollection(sharedData.TriaxCompressCollectionViewModel, false);
            // Refreshed once after all children are bound, so the aggregate state reflects the
            // full set.
            UpdateBindings();
        }

        public override void ClearCollection()
        {
            // PLINQ ForAll clears the children on worker threads, with no fixed order among them.
            _labDevicesColl.AsParallel().ForAll(it => it.ClearCollection());
            UpdateBindings();
        }

        public override bool HasChanges
        {
            // Example: if only the ring collection has unsaved edits, the whole lab-devices entry
            // reports changes.
            get { return _labDevicesColl.Any(it => it.HasChanges); }
        }

        public override bool IsValid
        {
            // A single invalid child, such as one bad pycnometer entry, makes the whole group
            // invalid.
            get { return _labDevicesColl.All(it => it.IsValid); }
        }

        public override string Caption
        {
            // Always empty; this entry shows no count.
            get { return string.Empty; }
        }
    }
}
