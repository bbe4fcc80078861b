/*
 * Drives a dialog for editing SQL Server connection profiles on a private copy of a
 * ConnectionCollection. LoadData clones each connection and clears the passwords of profiles that
 * do not save them. SaveData replaces the collection's contents with the edited copies and records
 * the selected profile as the last connection. The field properties read from the selected
 * profile; writing one creates a profile first if none is selected, named from ProfileName. The
 * rules from CreateRules feed IsValid, which gates saving and the connection test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Options.Other.Connections;
using Dal.Helpers;

namespace Geolog.ViewModels.OptionsVm.Other
{
    internal sealed class ConnectToServerWndVM : BaseValidationVM
    {
        /// <summary>
        /// Holds the clones being edited. The caller's collection stays untouched until SaveData.
        /// </summary>
        private readonly List<Connection> _connListCopy = new List<Connection>();

        public ConnectToServerWndVM(ConnectionCollection collection)
        {
            RemoveCurrentProfileCmd = new RelayCommand(RemoveCurrentProfile_Execute, () => _selectedProfile != null);
            TestConnectionCmd = new RelayCommand(TestConnection_Execute, () => IsSaveAvailable);
            LoadData(collection);
        }

        public RelayCommand RemoveCurrentProfileCmd { get; private set; }

        public RelayCommand TestConnectionCmd { get; private set; }

        public IEnumerable<Connection> Connections { get { return _connListCopy; } }

        private Connection _selectedProfile;

        public Connection SelectedProfile
        {
            get { return _selectedProfile; }
            set
            {
                // A null selection creates a new profile named from the last text written to
                // ProfileName and adds it to the list, so this setter never leaves SelectedProfile
                // null.
                if (value == null)
                {
                    value = new Connection(_profileName);
                    _connListCopy.Add(value);
                }
                _selectedProfile = value;
                UpdateBindings();
            }
        }

        private string _profileName;

        /// <summary>
        /// The getter reports the selected profile's name. The setter only stores the text used to
        /// name the next profile that gets created.
        /// </summary>
        public string ProfileName 
        {
            get
            {
                return SelectedProfile == null ? null : SelectedProfile.Name;
            }
            set
            {
                if (_profileName == value)
                {
                    return;
                }
                _profileName = value;
                UpdateBindings();
            }
        }

        /// <summary>
        /// Creates the profile only when needed, so the first field written on an empty form has a
        /// profile to hold it.
        /// </summary>
        private void CreateConnection()
        {
            if (_selectedProfile == null)
            {
                _selectedProfile = new Connection(_profileName);
                _connListCopy.Add(_selectedProfile);
            }
        }

        public string Server 
        {
            get
            {
                return SelectedProfile == null ? null : SelectedProfile.Server;
            }
            set
            {
                // Null or empty input is dropped, so an existing server name cannot be cleared
                // through this setter.
                if (string.IsNullOrEmpty(value))
                {
                    //UI as 0 length
                    return;
                }
                CreateConnection();
                if (SelectedProfile.Server == value)
                {
                    return;
                }
                SelectedProfile.Server = value;
                UpdateBindings();
            }
        }

        public string DataBase 
        {
            get
            {
                return SelectedProfile == null ? null : SelectedProfile.DataBase;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                CreateConnection();
                if (SelectedProfile.DataBase == value)
                {
                    return;
                }
                SelectedProfile.DataBase = value;
                UpdateBindings();
            }
        }

        public string UserName 
        {
            get
            {
                return SelectedProfile == null ? null : SelectedProfile.UserName;
            }
            set
            {
                CreateConnection();
                if (SelectedProfile.UserName == value)
                {
                    return;
                }
                SelectedProfile.UserName = value;
                UpdateBindings();
            }
        }

        public string Password 
        {
            get
            {
                return SelectedProfile == null ? null : SelectedProfile.Password;
            }
            set
            {
                CreateConnection();
                if (SelectedProfile.Password == value)
                {
                    return;
                }
                SelectedProfile.Password = value;
                UpdateBindings();
            }
        }

        public bool UseWindowsAuthentication
        {
            // With no profile, the form shows Windows authentication as selected.
            get { return SelectedProfile == null || SelectedProfile.UseWindowsAuthentication; }
            set
            {
                CreateConnection();
                if (SelectedProfile.UseWindowsAuthentication == value)
                {
                    return;
                }
                SelectedProfile.UseWindowsAuthentication = value;
                UpdateBindings();
            }
        }

        /// <summary>
        /// Mirror of UseWindowsAuthentication, giving the view a second flag for the other choice.
        /// </summary>
        public bool UseSqlServerAuthentication
        {
            get { return !UseWindowsAuthentication; }
            set { UseWindowsAuthentication = !value; }
        }

        public string[] Servers { get; private set; }
        public void FillServersList()
        {
            Servers = SqlDataSourceHelper.GetSqlServersList();
            RaisePropertyChanged(() => Servers);
        }

        public string[] DataBases { get; private set; }
        public void FillDataBasesList()
        {
            // Lists databases only when a server is set and any database name entered passes
            // validation; otherwise it shows the current Error text. A non-empty Server means a
            // profile is selected, because the getter returns null when none is.
            if ((!string.IsNullOrEmpty(DataBase) && IsValid == false) || string.IsNullOrEmpty(Server))
            {
                MsgSender.Warning(Error);
                return;
            }
            // Queries the server with the selected profile's authentication mode and credentials.
            DataBases = SqlDataSourceHelper.GetDataBasesNames(Server, SelectedProfile.UseWindowsAuthentication, SelectedProfile.UserName, SelectedProfile.Password).ToArray();
            RaisePropertyChanged(() => DataBases);
        }

        private void TestConnection_Execute()
        {
            // Only a successful test produces a message here.
            if (SelectedProfile.TestSqlServerConnection())
            {
                MsgSender.Info(Resources.TestConnection_Execute_Success);
            }
        }

        /// <summary>
        /// Also gates TestConnectionCmd.
        /// </summary>
        public bool IsSaveAvailable { get { return _selectedProfile != null && IsValid; } }

        public bool SavePassword
        {
            get { return SelectedProfile != null && SelectedProfile.SavePassword; }
            set
            {
                CreateConnection();
                if (SelectedProfile.SavePassword == value)
                {
                    return;
                }
                SelectedProfile.SavePassword = value;
                UpdateBindings();
            }
        }

        /// <summary>
        /// Selects the first remaining profile, or none. The field is set directly, so the
        /// SelectedProfile setter does not create a replacement profile.
        /// </summary>
        private void RemoveCurrentProfile_Execute()
        {
            if (_selectedProfile != null)
            {
                _connListCopy.Remove(_selectedProfile);
                _selectedProfile = _connListCopy.FirstOrDefault();
                UpdateBindings();
            }
        }

        /// <summary>
        /// Profile, server and database must be non-empty. A user name is required only when SQL
        /// Server authentication is chosen.
        /// </summary>
        protected override List<BaseRule> CreateRules()
        {
            var rules = base.CreateRules();
            rules.Add(new StringFieldIsEmptyRule(CommonHelpers.GetTypePropertyName<ConnectToServerWndVM>(i => i.ProfileName), "Профиль", () => ProfileName));
            rules.Add(new StringFieldIsEmptyRule(CommonHelpers.GetTypePropertyName<ConnectToServerWndVM>(i => i.Server), "Сервер", () => Server));
            rules.Add(new StringFieldIsEmptyRule(CommonHelpers.GetTypePropertyName<ConnectToServerWndVM>(i => i.DataBase), "База данных", () => DataBase));
            rules.Add(new DelegateRule(CommonHelpers.GetTypePropertyName<ConnectToServerWndVM>(i => i.UserName), StringFieldIsEmptyRule.FormatMessage("Пользователь"), () => UseWindowsAuthentication || !string.IsNullOrWhiteSpace(UserName)));
            return rules;
        }

        private void LoadData(ConnectionCollection collection)
        {
            _connListCopy.AddRange(collection.Select(item => item.CloneData()));

            // Clears the passwords only in the copies.
            foreach (Connection connection in _connListCopy.Where(item => !item.SavePassword))
            {
                connection.Password = null;
            }

            if (collection.LastConnection != null)
            {
                // Matches by Guid because the list holds clones. When no clone matches, the setter
                // receives null and creates a new profile.
                SelectedProfile = _connListCopy.Find(item => item.Guid == collection.LastConnection.Guid);
            }
        }

        public void SaveData(ConnectionCollection collection)
        {
            // The copies themselves are stored, so afterwards the collection holds the edited
            // objects.
            collection.Clear();
            collection.AddRange(_connListCopy);
            collection.LastConnection = SelectedProfile;
        }
    }
}
