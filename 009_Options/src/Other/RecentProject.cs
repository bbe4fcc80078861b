using System;
using System.Runtime.Serialization;

namespace Options.Other
{
    /// <summary>
    /// A server project opened lately: where it lies (connection profile, server, database) and
    /// which project it is.
    /// </summary>
    [DataContract(Name = "RecentProject", Namespace = "")]
    public sealed class RecentProject
    {
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "Database", EmitDefaultValue = false)]
        public string Database { get; set; }

        [DataMember(Name = "Server", EmitDefaultValue = false)]
        public string Server { get; set; }

        [DataMember(Name = "ConnectionId", EmitDefaultValue = false)]
        public Guid ConnectionId { get; set; }

        [DataMember(Name = "ProjectId", EmitDefaultValue = false)]
        public Guid ProjectId { get; set; }
    }
}
