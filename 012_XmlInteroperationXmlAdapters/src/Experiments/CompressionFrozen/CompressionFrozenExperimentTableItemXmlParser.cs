using System.Collections.Generic;
using Sybedor.Experiments.Mechanical.CompressionFrozen;

namespace XmlInteroperation.XmlAdapters.Experiments.CompressionFrozen
{
    /// <summary>
    /// Copies frozen-compression rows into new objects, skipping rows whose time is not above the
    /// last accepted time.
    /// </summary>
    internal class CompressionFrozenExperimentTableItemXmlParser
    {
        private readonly CompressionFrozenExperimentTableXmlAdapter _itemsAdapter;
        public List<CompressionFrozenExperimentTableItem> Items { get; private set; }
        public int ErrorCounter { get; private set; }


        public CompressionFrozenExperimentTableItemXmlParser(CompressionFrozenExperimentTableXmlAdapter itemsAdapter)
        {
            Items = new List<CompressionFrozenExperimentTableItem>();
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
            // -1 lets a first row with time 0 through.
            double? timePrev = -1;

            foreach (var adapter in _itemsAdapter)
            {
                // The comparison is with the last kept row. For example, times 2, 2, 5 keep 2 and
                // 5 and count one error.
                if (timePrev >= adapter.DataObject.T)
                {
                    ErrorCounter++;
                    continue;
                }

                var item = new CompressionFrozenExperimentTableItem
                {
                    T = adapter.DataObject.T,
                    N1 = adapter.DataObject.N1,
                    N2 = adapter.DataObject.N2,
                    Shrinkage = adapter.DataObject.Shrinkage,
                    P = adapter.DataObject.P
                };

                Items.Add(item);
                timePrev = adapter.DataObject.T;
            }
        }
    }
}
