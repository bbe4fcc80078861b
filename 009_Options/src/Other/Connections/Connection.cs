using System;
using System.Runtime.Serialization;
using Common.Utils;

namespace Options.Other.Connections
{
    /// <summary>
    /// A named profile of a server database connection. The password is written to the file only
    /// when SavePassword is set, and then only protected for the current Windows user.
    /// </summary>
    [DataContract(Name = "Connection", Namespace = "")]
    public sealed class Connection
    {
        public Connection(string name)
        {
            Name = name;
            _guid = Guid.NewGuid();
            UseWindowsAuthentication = true;
        }

        [DataMember(Name = "Guid")]
        private Guid _guid;
        public Guid Guid => _guid;

        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "Server", EmitDefaultValue = false)]
        public string Server { get; set; }

        [DataMember(Name = "DataBase", EmitDefaultValue = false)]
        public string DataBase { get; set; }

        [DataMember(Name = "UserName", EmitDefaultValue = false)]
        public string UserName { get; set; }

        [DataMember(Name = "UseWindowsAuthentication")]
        public bool UseWindowsAuthentication { get; set; }

        [DataMember(Name = "SavePassword", EmitDefaultValue = false)]
        public bool SavePassword { get; set; }

        /// <summary>
        /// Plain text, kept in memory only.
        /// </summary>
        public string Password { get; set; }

        [DataMember(Name = "Password", EmitDefaultValue = false)]
        private string _protectedPassword;

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            _protectedPassword = SavePassword ? StringProtector.Protect(Password) : null;
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            Password = StringProtector.Unprotect(_protectedPassword);
        }

        /// <summary>
        /// A copy with the same Guid, so that the copy still names this profile.
        /// </summary>
        public Connection CloneData()
        {
            return (Connection)MemberwiseClone();
        }
    }
}
