using System;
using System.Collections.Generic;
using System.Linq;

namespace GeologVersion4Convertor.ExportToGdDataSet
{
    /// <summary>
    /// Columns of one table of the version-4 file, in the order of its table adapter's parameters.
    /// Each column is written "Name:code": s text, m memo text, i int, h short, d double, t date,
    /// b bool, x binary. Memo and binary columns are not compared when a row is updated.
    /// </summary>
    public sealed class TableSchema
    {
        private static readonly Dictionary<char, Type> Types = new Dictionary<char, Type>
        {
            { 's', typeof(string) }, { 'm', typeof(string) }, { 'i', typeof(int) }, { 'h', typeof(short) },
            { 'd', typeof(double) }, { 't', typeof(DateTime) }, { 'b', typeof(bool) }, { 'x', typeof(byte[]) }
        };

        public TableSchema(string name, string idColumn, string columns)
        {
            Name = name;
            IdColumn = idColumn;
            var parsed = columns.Split(new[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => c.Split(':')).ToArray();
            Columns = parsed.Select(c => new KeyValuePair<string, Type>(c[0], Types[c[1][0]])).ToArray();
            var compared = parsed.Where(c => c[1] != "m" && c[1] != "x").Select(c => c[0]);
            WhereColumns = (idColumn == null ? compared : new[] { idColumn }.Concat(compared)).ToArray();
        }

        public string Name { get; }

        /// <summary>The counter column the file numbers rows with, or null; it is never written.</summary>
        public string IdColumn { get; }

        /// <summary>The written columns: the values of an insert and of an update's SET.</summary>
        public KeyValuePair<string, Type>[] Columns { get; }

        /// <summary>The columns an update compares with the row's original values.</summary>
        public string[] WhereColumns { get; }
    }
}
