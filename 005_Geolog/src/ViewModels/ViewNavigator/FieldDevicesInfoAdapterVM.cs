/*
 * Groups four field-device collection adapters, for impeller devices, impeller types, dynamic
 * devices and static kits, under one navigator entry. Its own caption is empty. Change and
 * validity state are aggregated from the children: any child with changes marks the group changed,
 * and any invalid child marks it invalid. A state change in a child refreshes this object's
 * bindings. Binding goes only through SetCollections, which pulls every collection from the shared
 * data.
 */
using System;
using System.Linq;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.ViewNavigator
{
    public sealed class FieldDevicesInfoAdapterVM : CollectionBaseInfoAdapterVM
    {
        private readonly CollectionBaseInfoAdapterVM[] _fieldDevicesColl;
        private readonly CollectionBaseInfoAdapterVM _impellerDevInfo;
        private readonly CollectionBaseInfoAdapterVM _impellerTypeDevInfo;
        private readonly CollectionBaseInfoAdapterVM _dynZndDevTareInfo;
        private readonly CollectionBaseInfoAdapterVM   _statZndKitInfo;

        public FieldDevicesInfoAdapterVM()
        {
            // Array order differs from field declaration order; it has no effect, since the array
            // is only used for uniform loops and Any/All checks.
            _fieldDevicesColl = new[]
                                    {
                                        _impellerDevInfo  = new CollectionBaseInfoAdapterVM(),
                                        _dynZndDevTareInfo = new CollectionBaseInfoAdapterVM(),
                                        _impellerTypeDevInfo = new CollectionBaseInfoAdapterVM(),
                                        _statZndKitInfo = new CollectionBaseInfoAdapterVM()
                                    }; 
            foreach (var it in _fieldDevicesColl)
                it.CollStateChanged += OnCollectionStateChanged;    
        }

        public override void SetCollection(ICollectionViewModel collection, bool showCount = true)
        {
            // Single-collection binding is rejected; SetCollections must be used.
            throw new InvalidOperationException();
        }

        private void OnCollectionStateChanged()
        {
            UpdateBindings();
        }

        public void SetCollections()
        {
            var sharedData = VMLocator.ModelStatic.SharedData;
            // Unlike the lab and colorimeter groups, these children show counts (showCount true),
            // so each child's caption carries its own count.
            _impellerDevInfo.SetCollection(sharedData.ImpellerDeviceCollectionViewModel, true);
            _impellerTypeDevInfo.SetCollection(sharedData.ImpellerDeviceTypeCollectionVM, true);
            _dynZndDevTareInfo.SetCollection(sharedData.DynZndDeviceCollectionVM, true);
            _statZndKitInfo.SetCollection(sharedData.StatZndKitCollectionVM, true);
            UpdateBindings();   
        }

        public override void ClearCollection()
        {
            // Children are cleared in parallel via PLINQ, in no fixed order.
            _fieldDevicesColl.AsParallel().ForAll(it => it.ClearCollection());
            UpdateBindings();
        }

        public override bool HasChanges
        {
            get { return _fieldDevicesColl.Any(it => it.HasChanges); }
        }

        public override bool IsValid
        {
            get { return _fieldDevicesColl.All(it => it.IsValid); }
        }

        public override string Caption
        {
            // Always empty; the counts appear only on the child adapters.
            get { return string.Empty; }
        }
    }
}
