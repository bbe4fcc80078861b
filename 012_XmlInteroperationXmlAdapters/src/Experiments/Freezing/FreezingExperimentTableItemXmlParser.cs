/*
 * Copies deserialized freezing rows into plain items, dropping each row whose T does not exceed
 * the last kept row's T and counting drops in ErrorCounter; Parse clears the previous Items before
 * refilling.
 */
using System.Collections.Generic;
using Sybedor.Experiments.Mechanical.Freezing;

namespace XmlInteroperation.XmlAdapters.Experiments.Freezing
{
    internal class FreezingExperimentTableItemXmlParser
    {
        private readonly FreezingExperimentTableXmlAdapter _itemsAdapter;
        public List<FreezingExperimentTableItem> Items { get; private set; }
        public int ErrorCounter { get; private set; }


        public FreezingExperimentTableItemXmlParser(FreezingExperimentTableXmlAdapter itemsAdapter)
        {
            Items = new List<FreezingExperimentTableItem>();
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
            // Starting at -1 admits a first row with T = 0; with T values 0, 0, 2 the second is
            // dropped. A null T makes the lifted comparison false, so that row is kept.
            double? timePrev = -1;

            foreach (var adapter in _itemsAdapter)
            {
                if (timePrev >= adapter.DataObject.T)
                {
                    ErrorCounter++;
                    continue;
                }

                var item = new FreezingExperimentTableItem
                {
                    l = adapter.DataObject.l,
                    Tau = adapter.DataObject.Tau,
                    T = adapter.DataObject.T
                };

                Items.Add(item);
                timePrev = adapter.DataObject.T;
            }
        }
    }
}
