/*
 * Turns deserialized consolidation row adapters into plain table items, keeping only rows whose
 * tick time rises strictly above the last kept row and counting the rest in ErrorCounter. Items
 * stays empty until Parse is called, and each rerun clears the previous result first.
 */
using System.Collections.Generic;
using Sybedor.Experiments.Mechanical.Consolidation;

namespace XmlInteroperation.XmlAdapters.Experiments.Consolidation
{
    internal class ConsolidationExperimentTableItemXmlParser
    {
        private readonly ConsolidationExperimentTableXmlAdapter _itemsAdapter;
        public List<ConsolidationExperimentTableItem> Items { get; private set; }
        public int ErrorCounter { get; private set; }


        public ConsolidationExperimentTableItemXmlParser(ConsolidationExperimentTableXmlAdapter itemsAdapter)
        {
            Items = new List<ConsolidationExperimentTableItem>();
            _itemsAdapter = itemsAdapter;
        }


        private void Clear()
        {
            Items.Clear();
        }


        public void Parse()
        {
            Clear();

            ErrorCounter = 0;
            long timePrev = 0;

            foreach (var adapter in _itemsAdapter)
            {
                // Compared with the last kept row, starting at 0: times 5, 3, 7 keep 5 and 7 and
                // count one error, and a row with Time 0 is always rejected.
                if (timePrev >= adapter.DataObject.Time)
                {
                    ErrorCounter++;
                    continue;
                }

                var item = new ConsolidationExperimentTableItem
                {
                    N1 = adapter.DataObject.N1,
                    N2 = adapter.DataObject.N2,
                    Shrinkage = adapter.DataObject.Shrinkage,
                    Date = adapter.DataObject.Date,
                    Time = adapter.DataObject.Time
                };

                Items.Add(item);
                timePrev = adapter.DataObject.Time;
            }
        }
    }
}
