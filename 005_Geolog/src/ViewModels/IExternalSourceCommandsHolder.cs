/*
 * Operations an outside caller can use to control the application's data sources. They check, set
 * and list open projects and databases by path or connection; create, open and close files; save
 * or refresh the model; and report pending changes and errors. Others open server databases and
 * projects, test SQL and SQL CE connections, list servers and database names, and open item views,
 * lists and property views by type and Guid.
 */
using System;
using System.Windows;
using Options.Other.Connections;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Sybedor;


namespace Geolog.ViewModels
{
    public interface IExternalSourceCommandsHolder
    {
        bool IsSourceOpened_Ext();

        bool IsCurrentPrj_Ext(string path);

        bool IsCurrentPrj_Ext(Connection conn);

        ConnectInfo CurrentPrjInfo_Ext();

        System.Collections.Generic.IEnumerable<ConnectInfo> OpenProjects_Ext();

        bool SetCurrentPrj_Ext(string path);

        bool SetCurrentPrj_Ext(Connection conn);

        bool IsDbOpen_Ext(string path);

        bool IsDbOpen_Ext(Connection conn);

        bool IsFileOpened_Ext();

        bool NewFile_Ext(string filePath);

        void OpenFile_Ext(string filePath);

        /// <summary>
        /// Returns a bool and reports any error text through the out parameter.
        /// </summary>
        bool FileExists_Ext(string filePath, out string error);

        void DisableEditing_Ext();

        bool ModelHasChanges_Ext();

        bool ModelHasErrors_Ext();

        bool OpenServerDb_Ext(Connection connection);

        void SelectServerDb_Ext();

        bool OpenServerProject_Ext(Connection connection, Guid prjGuid);

        void Close_Ext();

        void RefreshModel_Ext(bool external);

        bool SaveModel_Ext();

        void TestSql_Ext(Connection connection);

        void TestSqlCe_Ext(string filePath);

        string[] GetSqlServersList_Ext();

        /// <summary>
        /// Windows authentication is the default here, and user and password default to null.
        /// </summary>
        System.Collections.Generic.IEnumerable<string> GetDataBasesNames_Ext(string serverName,
                                                                        bool useWindowsAutentication = true, string user = null,
                                                                        string password = null);

        bool SelectItemView(Type type, Guid objectGuid);

        bool ShowItemsList(Type type);

        bool SelectItemPropertiesView(Type type, Guid objectGuid);
    }
}
