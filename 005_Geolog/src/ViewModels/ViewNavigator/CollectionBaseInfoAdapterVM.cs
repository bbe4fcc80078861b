/*
 * Wraps one collection view model for the navigator and exposes its change state, validity and a
 * count caption. SetCollection subscribes to the collection's Modified event. Each change
 * refreshes bindings and re-raises CollStateChanged, so composite adapters can refresh too.
 * ClearCollection unsubscribes and drops the reference. With no collection set, HasChanges is
 * false and IsValid is true.
 */
using System;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.ViewNavigator
{
    public class CollectionBaseInfoAdapterVM : UpdateBindingsVM
    {
        protected ICollectionViewModel _collectionVM = null;
        protected bool _showCount;
        
        public event Action CollStateChanged;

        /// <summary>
        /// The collection must not be null, because its Modified event is subscribed to right away.
        /// </summary>
        public virtual void SetCollection(ICollectionViewModel collection, bool showCount = true)
        {
            _showCount    = showCount;
            _collectionVM = collection;
            _collectionVM.Modified += Collection_OnStateChanged;
            UpdateBindings();
        }

        private void Collection_OnStateChanged()
        {
            UpdateBindings();
            if (CollStateChanged != null)
                CollStateChanged();
        }

        public virtual void ClearCollection()
        {
            // Safe to call repeatedly; with nothing bound it returns before touching the event.
            if (_collectionVM == null) return;
            
            _collectionVM.Modified -= Collection_OnStateChanged;        
            _collectionVM = null;
            UpdateBindings();
        }

        public virtual bool HasChanges
        {
            get { return (_collectionVM != null) && _collectionVM.HasChanges; }
        }
        
        public virtual bool IsValid 
        {
            get { return (_collectionVM == null) || _collectionVM.Isvalid; }
        }

        public virtual string Caption
        {
            get
            {
                if (Geolog.Helpers.CommonHelpers.IsInDesignMode)    return "(-1)";
                if (_collectionVM == null)                   return "[модель вида коллекции не задана!]";
                // Example: Count 5 and valid gives "(5)"; with 2 errors it gives "(5/2)". An empty
                // collection, or showCount false, gives an empty caption.
                if (!_showCount || (_collectionVM.Count == 0)) return string.Empty;     
        
                return (!_collectionVM.Isvalid)
                           ? string.Format("({0}/{1})", _collectionVM.Count, _collectionVM.ErrorCount)
                           : string.Format("({0})", _collectionVM.Count);
            }
        }    
    }
}
