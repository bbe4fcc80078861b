/*
 * Backs the group report dialog. It builds a two-level tree of report templates, with groups as
 * nodes and templates as checkable leaves, filtered by report mode and by the view that opened the
 * dialog. The tree's expanded and checked state is kept in two working copies of the saved dialog
 * options, one for the Rdl mode and one for the Docx mode. Switching mode saves the current tree
 * into the old mode's copy before rebuilding. SaveChanges writes the folders and fresh copies of
 * both states back to the global options. ReportList stays empty until SetReportList is called,
 * and Type should be set first because filtering reads it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common.EnumExtensions;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Options.App;
using Options.Other;
using Reports;
using Geolog.Views;
using Sybedor.GroupReport;

using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.GroupReport
{
    internal sealed class GroupReportDialogViewModel : ViewModelBase
    {
        #region Свойства

        public RelayCommand TemplateFolderCommand { get; private set; }
        public RelayCommand SaveFolderCommand { get; private set; }
        public RelayCommand SelectedAllCommand { get; private set; }
        public RelayCommand ResetAllCommand { get; private set; }

        public ObservableCollection<GroupReportNodeViewModel> ReportList { get; set; }

        public string TemplatesPath { get; set; }
        public string BuildPath { get; set; }

        public static IEnumerable<ReportFormat> ReportFormatValues => Geolog.ViewModels.OptionsVm.AppOptionsVM.ReportFormatValues; 
        public static IEnumerable<ReportMode> ReportModes => Geolog.ViewModels.OptionsVm.AppOptionsVM.ReportModes;

        private static Geolog.ViewModels.OptionsVm.AppOptionsVM AppOptions => Geolog.ViewModels.Locator.VMLocator.GlobalStatic.Options.App;
        
        /// <summary>
        /// Reads and writes the global application options directly, not a copy, and also refreshes
        /// IsExcelSelected, which depends on it.
        /// </summary>
        public ReportFormat ReportFormat
        {
            get { return AppOptions.ReportFormat; }
            set
            {
                if (AppOptions.ReportFormat == value) return;
                AppOptions.ReportFormat = value;
                RaisePropertyChanged(() => ReportFormat);
                RaisePropertyChanged(() => IsExcelSelected);
            }
        }
        /// <summary>
        /// SaveTreeState runs before the mode changes because it picks the target state through
        /// IsRdlMode, which still reports the old mode at that point; swapping the two lines would
        /// save the old tree under the new mode.
        /// </summary>
        public ReportMode ReportMode
        {
            get { return AppOptions.ReportMode; }
            set
            {
                if (AppOptions.ReportMode == value) return;
                SaveTreeState();
                AppOptions.ReportMode = value;
                RaisePropertyChanged(() => ReportFormat);
                RaisePropertyChanged(() => IsExcelSelected);
                RaisePropertyChanged(() => IsRdlMode);
                SetReportList();
            }
        }

        public bool OneWorkbook
        {
            get { return _treeOptionsRdl.OneWorkbook; }
            set
            {
                _treeOptionsRdl.OneWorkbook = value;
                RaisePropertyChanged(() => OneWorkbook);
            }
        }

        /// <summary>
        /// True only for Excel output in Rdl mode; in Docx mode the format choice does not count.
        /// </summary>
        public bool IsExcelSelected => ReportFormat == ReportFormat.ToExcel && ReportMode == ReportMode.Rdl;

        public bool IsRdlMode => ReportMode == ReportMode.Rdl;
        public bool IsDocxMode => ReportMode == ReportMode.Docx;

        public ViewType Type { get; set; }

        #endregion

        /// <summary>
        /// Works on copies, so tree changes made during the dialog reach the global options only
        /// through SaveChanges.
        /// </summary>
        public GroupReportDialogViewModel()
        {
            _treeOptionsRdl = VMLocator.GlobalStatic.Options.Other.GroupReportDialogStateRdl.MakeCopy();
            _treeOptionsDocx = VMLocator.GlobalStatic.Options.Other.GroupReportDialogStateDocx.MakeCopy();
            ReportList = new ObservableCollection<GroupReportNodeViewModel>();

            TemplateFolderCommand = new RelayCommand(ShowTemplateFolderDialog);
            SaveFolderCommand = new RelayCommand(ShowSaveFolderDialog);
            SelectedAllCommand = new RelayCommand(SelectedAll_Execute);
            ResetAllCommand = new RelayCommand(ResetAll_Execute);

            BuildPath = VMLocator.GlobalStatic.Options.App.ReportsBuildFolderPath;
            TemplatesPath = VMLocator.GlobalStatic.Options.App.ReportTemplateFolderPath;
        }

        #region Internal Funcions

        public void SaveChanges()
        {
            VMLocator.GlobalStatic.Options.App.ReportTemplateFolderPath = TemplatesPath;
            VMLocator.GlobalStatic.Options.App.ReportsBuildFolderPath = BuildPath;
            SaveTreeState();

            VMLocator.GlobalStatic.Options.Other.GroupReportDialogStateRdl = _treeOptionsRdl.MakeCopy();
            VMLocator.GlobalStatic.Options.Other.GroupReportDialogStateDocx = _treeOptionsDocx.MakeCopy();
        }

        /// <summary>
        /// Collects checked leaves in display order: groups first, then sorted titles within each
        /// group.
        /// </summary>
        public List<TemplatesReports> GetTemplates()
        {
            var templates = new List<TemplatesReports>();
            foreach (GroupReportNodeViewModel node in ReportList)
            {
                foreach (var childNode in node.ChildNode)
                {
                    if (childNode.IsChecked)
                        templates.Add(childNode.Template);
                }
            }
            return templates;
        }

        #endregion

        #region Private Funcion

        private void AddTemplateToNodeDocx(List<GroupReportNodeViewModel> nodeList, TemplatesReports template) =>
            AddTemplateToNode(nodeList, template, _treeOptionsDocx);

        private void AddTemplateToNodeRdl(List<GroupReportNodeViewModel> nodeList, TemplatesReports template) =>
            AddTemplateToNode(nodeList, template, _treeOptionsRdl);

        /// <summary>
        /// The group name is the template's collection label with underscores turned into spaces,
        /// e.g. "A_B" becomes "A B". A new group restores its expanded flag from the saved state by
        /// that name, and each leaf restores its checked flag by its title; missing entries default
        /// to false.
        /// </summary>
        private void AddTemplateToNode(List<GroupReportNodeViewModel> nodeList, TemplatesReports template, GroupReportDialogState treeOptions)
        {
            var nodeName = template.GetDescriptionPair().Item2.Replace("_", " ");
            var childNodeTemplate = nodeList.FirstOrDefault(i => i.Name == nodeName);
            if (childNodeTemplate == null)
            {
                var isExpanded = false;
                var nodeProps = treeOptions.GetNodePropsByName(nodeName);
                if (nodeProps != null) isExpanded = nodeProps.Item2;
                    childNodeTemplate = new GroupReportNodeViewModel()
                    {
                        Name = nodeName,
                        ChildNode = new List<GroupReportChildNodeViewModel>(),
                        IsExpanded = isExpanded,
                    };
                    nodeList.Add(childNodeTemplate);
            }

            var isChecked = false;
            var childNodeProps = treeOptions.GetChildNodePropsByName(template.GetDescriptionPair().Item1);
            if (childNodeProps != null) isChecked = childNodeProps.Item2;
            childNodeTemplate.ChildNode.Add(new GroupReportChildNodeViewModel(template, isChecked));
        }

        /// <summary>
        /// Maps the hosting view to a collection type. Unlisted views and None fall back to All,
        /// which shows every template.
        /// </summary>
        private CollectionType GetColTypeName()
        {
            if (Type == ViewType.None)
                return CollectionType.All;
            if (Type == ViewType.HoleCollectionView)
                return CollectionType.Hole;
            if (Type == ViewType.StatZndView)
                return CollectionType.StatZnd;
            if (Type == ViewType.DynZndView)
                return CollectionType.DynZnd;
            if (Type == ViewType.StampsView)
                return CollectionType.Stamp;
            if (Type == ViewType.ImpellerView)
                return CollectionType.Impeller;
            if (Type == ViewType.SoilProbesView)
                return CollectionType.SoilProbe;
            if (Type == ViewType.WaterProbesView)
                return CollectionType.WaterProbe;
            if (Type == ViewType.IgeCollectionView)
                return CollectionType.Ige;
            if (Type == ViewType.WaterHorizonsView)
                return CollectionType.WaterHorizon;
            if (Type == ViewType.DrawdownTypeView)
                return CollectionType.DrawdownType;
            if (Type == ViewType.CarryingCapacityView)
                return CollectionType.CarryingCapacity;
            return CollectionType.All;
        }

        /// <summary>
        /// A null path (no folder chosen) keeps the current value; the change notification is
        /// raised either way.
        /// </summary>
        private void ShowTemplateFolderDialog()
        {
            string path = ChooseFolderPath(TemplatesPath, Resources.SelectFolderReportTemplates);
            if (path != null) TemplatesPath = path;
            RaisePropertyChanged(() => TemplatesPath);
        }

        private void ShowSaveFolderDialog()
        {
            string path = ChooseFolderPath(BuildPath, Resources.SelectFolderSaveReport);
            if (path != null) BuildPath = path;
            RaisePropertyChanged(() => BuildPath);
        }

        /// <summary>
        /// The tree state is saved right after, so the new selection survives a later mode switch.
        /// </summary>
        private void SelectedAll_Execute()
        {
            foreach (GroupReportNodeViewModel node in ReportList)
            {
                foreach (var childNode in node.ChildNode)
                {
                    childNode.IsChecked = true;
                }
            }
            SaveTreeState();
        }

        private void ResetAll_Execute()
        {
            foreach (GroupReportNodeViewModel node in ReportList)
            {
                foreach (var childNode in node.ChildNode)
                {
                    childNode.IsChecked = false;
                }
            }
            SaveTreeState();
        }

        /// <summary>
        /// The path is filled only if the message handler runs the callback before Send returns;
        /// otherwise null comes back and callers keep their old path.
        /// </summary>
        private string ChooseFolderPath(string templatesPath, string description)
        {
            string path = null;
            var msg = new FolderBrowserWndMessage
            {
                Description = description,
                SelectedPath = templatesPath,
                ShowNewFolderButton =  true,
                Callback = result =>
                {
                    path = result;
                }
            };
            Messenger.Default.Send(msg);
            return path;
        }
        #endregion

        private readonly GroupReportDialogState _treeOptionsRdl;
        private readonly GroupReportDialogState _treeOptionsDocx;

        /// <summary>
        /// Only templates whose description is "DOCX" are used. With the All filter a template is
        /// added once and the loop breaks; otherwise it is added for each of its listed collection
        /// types equal to the view's type.
        /// </summary>
        private void SetReportListDocx()
        {
            ReportList.Clear();

            CollectionType type = GetColTypeName();
            var nodes = new List<GroupReportNodeViewModel>();
            foreach(TemplatesReports template in Enum.GetValues(typeof(TemplatesReports)))
            {
                if (template.GetDescription() != "DOCX")
                    continue;

                foreach (CollectionType eType in template.GetParamsInt())
                {
                    if (type == CollectionType.All) 
                    {
                        AddTemplateToNodeDocx(nodes, template);
                        break;
                    }
                    if (type == eType) 
                    {
                        AddTemplateToNodeDocx(nodes, template);
                    }
                }
            }
            foreach (var nodeRep in nodes) 
            {
                // Leaves are sorted by ordinal title comparison; groups keep the order in which
                // their first template appeared.
                nodeRep.ChildNode.Sort(
                    (x, y) => String.Compare(x.Title, y.Title, StringComparison.Ordinal));
            }

            foreach (var nodeRep in nodes)
            {
                ReportList.Add(nodeRep);
            }
            RaisePropertyChanged(() => ReportList);
        }

        /// <summary>
        /// Mirrors the Docx build but keeps every template whose description is not "DOCX", and
        /// restores state from the Rdl copy.
        /// </summary>
        private void SetReportListRdl()
        {
            ReportList.Clear();

            CollectionType type = GetColTypeName();
            var nodes = new List<GroupReportNodeViewModel>();
            foreach (TemplatesReports template in (TemplatesReports[])Enum.GetValues(typeof(TemplatesReports)))
            {
                if (template.GetDescription() == "DOCX")
                    continue;

                foreach (CollectionType eType in template.GetParamsInt())
                {
                    if (type == CollectionType.All)
                    {
                        AddTemplateToNodeRdl(nodes, template);
                        break;
                    }
                    if (type == eType)
                    {
                        AddTemplateToNodeRdl(nodes, template);
                    }
                }
            }
            foreach (var nodeRep in nodes)
            {
                nodeRep.ChildNode.Sort(
                    (x, y) => String.Compare(x.Title, y.Title, StringComparison.Ordinal));
            }

            foreach (var nodeRep in nodes)
            {
                ReportList.Add(nodeRep);
            }
            RaisePropertyChanged(() => ReportList);
        }

        private void SaveTreeState()
        {
            if(IsRdlMode) SaveTreeState(_treeOptionsRdl);
            else SaveTreeState(_treeOptionsDocx);
        }

        public void SetReportList()
        {
            if (IsRdlMode) SetReportListRdl();
            else SetReportListDocx();
        }

        /// <summary>
        /// The saved state is replaced wholesale with (name, expanded) pairs for groups and (title,
        /// checked) pairs for leaves, so groups not in the current tree lose their saved state.
        /// </summary>
        private void SaveTreeState(GroupReportDialogState options)
        {
            options.ChildNodePropsCollection.Clear();
            options.NodePropsCollection.Clear();
            foreach (GroupReportNodeViewModel node in ReportList)
            {
                options.NodePropsCollection.Add(new Tuple<string, bool>(node.Name, node.IsExpanded));
                foreach (var childNode in node.ChildNode)
                {
                    options.ChildNodePropsCollection.Add(new Tuple<string,bool>(childNode.Title, childNode.IsChecked));
                }    
            }
        }
    }
}
