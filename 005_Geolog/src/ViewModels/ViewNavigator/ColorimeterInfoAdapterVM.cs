/*
 * Combines four colorimeter collection adapters from the shared data into one navigator entry. The
 * parent has no collection of its own. Its state is derived from the children: HasChanges is true
 * if any child has changes, and IsValid is true only if all children are valid. Each child's
 * CollStateChanged triggers UpdateBindings here, so the aggregate properties are re-read. Callers
 * bind through SetCollections rather than SetCollection.
 */
using System;
using System.Linq;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.ViewNavigator
{
    public sealed class ColorimeterInfoAdapterVM : CollectionBaseInfoAdapterVM
    {
        private readonly CollectionBaseInfoAdapterVM[] _colorimetersColl;
        private readonly CollectionBaseInfoAdapterVM   _feColorimeterInfo;
        private readonly CollectionBaseInfoAdapterVM   _no3ColorimeterInfo;
        private readonly CollectionBaseInfoAdapterVM   _no2ColorimeterInfo;
        private readonly CollectionBaseInfoAdapterVM   _nh4ColorimeterInfo;

        public ColorimeterInfoAdapterVM()
        {
            // Each field is assigned inside the array initializer, so the named field and its
            // array slot hold the same instance. Anything done through the array therefore reaches
            // the named child too.
            _colorimetersColl = new[]
                                    {
                                        _feColorimeterInfo  = new CollectionBaseInfoAdapterVM(),
                                        _no3ColorimeterInfo = new CollectionBaseInfoAdapterVM(),
                                        _no2ColorimeterInfo = new CollectionBaseInfoAdapterVM(),
                                        _nh4ColorimeterInfo = new CollectionBaseInfoAdapterVM()
                                    }; 
            foreach (var it in _colorimetersColl)
                it.CollStateChanged += OnCollectionStateChanged;    
        }

        public override void SetCollection(ICollectionViewModel collection, bool showCount = true)
        {
            // Binding a single collection is not supported here; SetCollections binds all four
            // children instead.
            throw new InvalidOperationException();
        }

        private void OnCollectionStateChanged()
        {
            UpdateBindings();
        }

        public void SetCollections()
        {
            var sharedData = VMLocator.ModelStatic.SharedData;
            // Counts are turned off for the children (showCount false), so their own captions stay
            // empty.
            _feColorimeterInfo.SetCollection(sharedData.FeColorimeterCollectionViewModel, false);
            _no3ColorimeterInfo.SetCollection(sharedData.No3ColorimeterCollectionViewModel, false);
            _no2ColorimeterInfo.SetCollection(sharedData.No2ColorimeterCollectionViewModel, false);
            _nh4ColorimeterInfo.SetCollection(sharedData.Nh4ColorimeterCollectionViewModel, false);
            UpdateBindings();
        }

        public override void ClearCollection()
        {
            // PLINQ ForAll clears the children on worker threads, with no fixed order among them.
            _colorimetersColl.AsParallel().ForAll(it => it.ClearCollection());
            UpdateBindings();
        }

        public override bool HasChanges
        {
            get { return _colorimetersColl.Any(it => it.HasChanges); }
        }

        public override bool IsValid
        {
            get { return _colorimetersColl.All(it => it.IsValid); }
        }

        public override string Caption
        {
            // Always empty, so the entry shows no count.
            get { return string.Empty; }
        }

    }
}
