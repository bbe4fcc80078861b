/*
 * Turns the adapters held by a TriaxCompressionExperimentTableXmlAdapter into a list of new
 * TriaxCompressionMeasureTableDataRecord objects. Parse empties Items first, so calling it again
 * rebuilds the list rather than appending to it, and an empty table yields an empty list.
 */
using System.Collections.Generic;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;

namespace XmlInteroperation.XmlAdapters.Experiments.TriaxCompression
{
    internal class TriaxCompressionExperimentTableItemXmlParser
    {
        public List<TriaxCompressionMeasureTableDataRecord> Items { get; private set; }
        private readonly TriaxCompressionExperimentTableXmlAdapter _itemsAdapter;

        public TriaxCompressionExperimentTableItemXmlParser(TriaxCompressionExperimentTableXmlAdapter itemsAdapter)
        {
            Items = new List<TriaxCompressionMeasureTableDataRecord>();
            _itemsAdapter = itemsAdapter;
        }

        private void Clear()
        {
            Items.Clear();
        }

        public void Parse()
        {
            Clear();
            foreach (var itemAdapter in _itemsAdapter)
            {
                // A fresh record is built for each adapter, copying Sigma1, DeltaH, DeltaV, U, E1
                // and Ev, so Items holds no record owned by an adapter.
                var item = new TriaxCompressionMeasureTableDataRecord
                {
                    Sigma1 = itemAdapter.DataObject.Sigma1,
                    DeltaH = itemAdapter.DataObject.DeltaH,
                    DeltaV = itemAdapter.DataObject.DeltaV,
                    U = itemAdapter.DataObject.U,
                    E1 = itemAdapter.DataObject.E1,
                    Ev = itemAdapter.DataObject.Ev
                };
                Items.Add(item);
            }
        }
    }
}
