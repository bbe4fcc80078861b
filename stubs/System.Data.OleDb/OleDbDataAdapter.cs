// Stand-in for System.Data.OleDb over SQLite: fills and updates data tables through OleDbCommand.
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>
    /// Lacks the real adapter's RowUpdating and RowUpdated events and its constructors taking
    /// command text.
    /// </summary>
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand) => SelectCommand = selectCommand;

        public new OleDbCommand SelectCommand
        {
            get => (OleDbCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }

        public new OleDbCommand InsertCommand
        {
            get => (OleDbCommand)base.InsertCommand;
            set => base.InsertCommand = value;
        }

        public new OleDbCommand UpdateCommand
        {
            get => (OleDbCommand)base.UpdateCommand;
            set => base.UpdateCommand = value;
        }

        public new OleDbCommand DeleteCommand
        {
            get => (OleDbCommand)base.DeleteCommand;
            set => base.DeleteCommand = value;
        }
    }
}
