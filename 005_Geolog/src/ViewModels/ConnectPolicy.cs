/*
 * Reconnects the current local project's database when constructed and disconnects it in Dispose,
 * so it is meant to wrap a using block. Each end looks up ProjectManager.CurrentSource at its own
 * moment. Sources without a local portal, or without a database, are skipped.
 */
using Dal.DataPortal;
namespace Geolog.ViewModels
{
    /// <summary>
    /// Переподключает базу текущего локального проекта на время использования
    /// и отключает её при освобождении
    /// </summary>
    public sealed class ConnectPolicy : System.IDisposable
    {
        public ConnectPolicy(ProjectManager prjManager)
        {
            ProjectManager = prjManager;
            var source = prjManager.CurrentSource;
            if (source == null) return;
            var portal = source.PortalAsLocal;
            if (portal == null) return;

            var database = portal.Database;
            database?.Reconnect();
        }

        public void Dispose()
        {
            // CurrentSource is fetched again here rather than remembered. If the current source
            // changed inside the using block, the newly current one is the one disconnected.
            var source = ProjectManager.CurrentSource;
            if (source == null) return;
            var portal = source.PortalAsLocal;
            if (portal == null) return;

            var database = portal.Database;
            database?.Disconnect();
        }

        private ProjectManager ProjectManager { get; set; }
    }
}
