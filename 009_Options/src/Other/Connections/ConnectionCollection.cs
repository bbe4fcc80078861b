using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Options.Other.Connections
{
    /// <summary>
    /// The saved connection profiles and which of them was used last.
    /// </summary>
    [DataContract(Name = "ConnectionCollection", Namespace = "")]
    public sealed class ConnectionCollection : IEnumerable<Connection>
    {
        [DataMember(Name = "Connections", EmitDefaultValue = false)]
        private List<Connection> _connections;
        private List<Connection> Connections => _connections ?? (_connections = new List<Connection>());

        [DataMember(Name = "LastConnection", EmitDefaultValue = false)]
        private Guid _lastConnection;

        /// <summary>
        /// Kept by Guid: null when that profile is no longer in the collection.
        /// </summary>
        public Connection LastConnection
        {
            get { return GetConnection(_lastConnection); }
            set { _lastConnection = value?.Guid ?? Guid.Empty; }
        }

        /// <summary>
        /// The profile with this Guid, or null.
        /// </summary>
        public Connection GetConnection(Guid guid)
        {
            return Connections.Find(item => item.Guid == guid);
        }

        public void Clear()
        {
            Connections.Clear();
        }

        public void AddRange(IEnumerable<Connection> connections)
        {
            Connections.AddRange(connections);
        }

        public IEnumerator<Connection> GetEnumerator()
        {
            return Connections.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
