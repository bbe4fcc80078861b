/*
 * Adapts a stored Connection to the data layer: one method copies its server, database,
 * credentials and authentication mode into a ServerDbConnectionBuilder, and the other tests that
 * builder while the busy state is shown.
 */
using Dal.DbConnectionBuilders;
using Dal.Exceptions;
using Dal.Helpers;
using Options.Other.Connections;
using System.Data.SqlClient;
using Geolog.Properties;

namespace Geolog.Helpers;

internal static class ConnectionExtension
{
    public static ServerDbConnectionBuilder CreateServerDbConnectionBuilder(this Connection connection)
    {
        return new ServerDbConnectionBuilder(
            connection.Server,
            connection.DataBase,
            connection.UserName,
            connection.Password,
            connection.UseWindowsAuthentication);
    }

    public static bool TestSqlServerConnection(this Connection connection)
    {
        try
        {
            if (connection == null)
            {
                return false;
            }
            using (new BusyStateHelper(true))
            {
                DbConnectivityTester.TestSql(connection.CreateServerDbConnectionBuilder());
            }
        }
        catch (InvalidConnectionException ex)
        {
            // Only InvalidConnectionException is caught and shown in a message box; other
            // exception types reach the caller.
            MsgSender.ExceptionListMsgBox(ex, Resources.TestConnection_Execute_Failed, null);
            return false;
        }
        return true;
    }
}
