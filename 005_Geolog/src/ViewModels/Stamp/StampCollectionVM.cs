/*
 * Keeps the project's stamp tests as StampVM view models over the data collection, each created
 * with this collection as its owner. Any edit of a test, reported through StampExperimentChanged,
 * and any deletion raise StampExperimentDataChanged, so that whatever holds statistics built from
 * the tests knows they need recalculating.
 */
using System;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Sybedor.Stamp;

namespace Geolog.ViewModels.Stamp
{
    /// <summary>
    /// The stamp tests of the project.
    /// </summary>
    public sealed class StampCollectionVM : BaseCollectionVM<StampExperiment, StampVM, StampExperimentsCollection>
    {
        /// <summary>
        /// Holds the subscribers of StampExperimentDataChanged; the event's add and remove
        /// accessors go to it instead of to a delegate field.
        /// </summary>
        private readonly WeakEventImplAction _stampExperimentDataChanged = new WeakEventImplAction();

        public StampCollectionVM(StampExperimentsCollection coll)
            : base(coll)
        {
        }

        protected override string GetTabCaption()
        {
            return "Штампы";
        }

        protected override StampVM CreateViewModel(StampExperiment dataItem)
        {
            return new StampVM(dataItem, this);
        }

        protected override void OnItemsDeleted(StampVM[] items)
        {
            // Deleting tests changes the set the statistics come from, so it raises the same
            // notice as an edited test.
            StampExperimentChanged();
        }

        /// <summary>
        /// A test's data has changed: the statistics of its IGE are stale.
        /// </summary>
        public void StampExperimentChanged()
        {
            _stampExperimentDataChanged.Invoke();
        }

        public event Action StampExperimentDataChanged
        {
            add { _stampExperimentDataChanged.AddSubscriber(value); }
            remove { _stampExperimentDataChanged.RemoveSubscriber(value); }
        }
    }
}
