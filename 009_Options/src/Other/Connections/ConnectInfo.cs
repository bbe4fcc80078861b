using System;

namespace Options.Other.Connections
{
    /// <summary>
    /// Names an open project for another program: a project file, or a server database with
    /// perhaps one of its projects.
    /// </summary>
    public sealed class ConnectInfo
    {
        public enum ConnectType
        {
            File,
            Server
        }

        /// <summary>
        /// The server database and, where one is meant, the project in it (else ProjectGuid is
        /// empty).
        /// </summary>
        public sealed class ServerPrjInfo
        {
            /// <summary>
            /// Without a profile, an empty one is made to be filled in.
            /// </summary>
            public ServerPrjInfo(Connection connection)
            {
                ServerSettings = connection ?? new Connection(null);
            }

            public Connection ServerSettings { get; private set; }

            public Guid ProjectGuid { get; set; }

            public string ProjectName { get; set; }
        }

        public ConnectInfo(string filePath)
        {
            Type = ConnectType.File;
            FilePath = filePath;
        }

        public ConnectInfo(ServerPrjInfo serverInfo)
        {
            Type = ConnectType.Server;
            ServerInfo = serverInfo;
        }

        public ConnectType Type { get; private set; }

        public string FilePath { get; private set; }

        public ServerPrjInfo ServerInfo { get; private set; }
    }
}
