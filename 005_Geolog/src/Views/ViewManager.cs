using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Properties;
using Geolog.ViewModels;
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Layout;
using Geolog.Views.Options;
using Geolog.Views.Projects;
using Geolog.Views.Ige;
using Geolog.Views.WaterHorizons;
using Geolog.Views.Probes;
using Geolog.Views.Holes;
using Geolog.Views.LabDevices.Areometer;
using Geolog.Views.LabDevices.Buksa;
using Geolog.Views.LabDevices.Colorimeter;
using Geolog.Views.LabDevices.Compress;
using Geolog.Views.LabDevices.TriaxCompress;
using Geolog.Views.LabDevices.Cup;
using Geolog.Views.LabDevices.Cylinder;
using Geolog.Views.Stamp;
using Geolog.Views.LabDevices.Dynamometer;
using Geolog.Views.FieldDevices.DynZndDevice;
using Geolog.Views.LabDevices.Pycnometer;
using Geolog.Views.LabDevices.Ring;
using Geolog.Views.FieldDevices.StatZndKit;
using Geolog.Views.LabDevices.Cb;
using Geolog.Views.LabDevices.Tigel;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.GroupReport;
using Geolog.Views.GroupReport;
using Geolog.Views.FieldDevices.ImpellerDevice;
using Geolog.Views.Codificator;
using Geolog.Views.Impeller;
using Geolog.Views.RockySoilsCatalog;
using Geolog.Views.StatZnd;
using Geolog.Views.SubsidenceType;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Geolog.Views.DynZnd;

namespace Geolog.Views
{
    sealed class ViewManager
    {
        #region fields

        private readonly List<ViewDocument> _openViews = new List<ViewDocument>();
        private readonly DockingManager _dockmanager;

        #endregion //fields

        public ViewManager(DockingManager dockmanager)
        {
            _dockmanager = dockmanager;

            dockmanager.DocumentClosing += DockManager_OnDockItemClosing;
            ProjectManager.Instance.CloseSourceViews += CloseSourceViews;
            VMLocator.GlobalStatic.MainVM.OnOpenView += OpenView;
            VMLocator.GlobalStatic.MainVM.OnCloseView += viewType => CloseViews(view => view.ViewType == viewType);
            CloseAllDocsCmd = new RelayCommand(CloseAllDocs_Execute, CloseAllDocs_CanExecute);
            CloseAllButThisCmd = new RelayCommand(CloseAllButThis_Execute, CloseAllButThis_CanExecute);
        }

        private bool CloseAllButThis_CanExecute()
        {
            return _openViews.Count > 1;
        }

        private bool CloseAllDocs_CanExecute()
        {
            return _openViews.Count != 0;
        }


        public RelayCommand CloseAllDocsCmd { get; private set; }
        public RelayCommand CloseAllButThisCmd { get; private set; }

        #region props

        /// <summary>
        /// Содержит список открытых окон
        /// </summary>
        public List<ViewDocument> OpenViews => _openViews;

        #endregion //props

        #region private methods

        private void AddViewDocument(LayoutContent doc)
        {
            var rootChildren = _dockmanager.LayoutRootPanel.Model.Root.RootPanel.Children;

            LayoutDocumentPaneGroup docPaneGroup = rootChildren
                .OfType<LayoutDocumentPaneGroup>()
                .FirstOrDefault();

            if (docPaneGroup == null)
            {
                docPaneGroup = new LayoutDocumentPaneGroup();
                rootChildren.Add(docPaneGroup);
            }

            LayoutDocumentPane docPane = docPaneGroup.Children
                .OfType<LayoutDocumentPane>()
                .FirstOrDefault();

            if (docPane == null)
            {
                docPane = new LayoutDocumentPane();
                docPaneGroup.Children.Add(docPane);
            }

            docPane.Children.Add(doc);
        }

        private static ViewDocument CreateView(ICollectionViewer collViewer, IItemViewer itemViewer, string settingsKey, FunctionalScope scope, bool needGroupEditing = false)
        {
            itemViewer.ItemViewerViewModel = new ItemViewerViewModel(collViewer.ViewModel, false, null, needGroupEditing);

            var split =
                    new SplitGeoViewTemplated
                    {
                        SettingsKey = settingsKey,
                        CollectionViewer = collViewer,
                        ItemViewer = itemViewer
                    };

            var titleBinding = new Binding(CommonHelpers.GetInstancePropertyName(() => collViewer.ViewModel.Caption)) { Source = collViewer.ViewModel };

            var view = new ViewDocument()
            {
                Content = split,
                FunctionalScope = scope
            };

            //биндинг на заголовок закладки открытого вида к названию перечня
            BindingOperations.SetBinding(view, LayoutContent.TitleProperty, titleBinding);

            return view;
        }

        private static ViewDocument CreateSharedView(ICollectionViewer collViewer, IItemViewer itemViewer, string settingsKey, bool needGroupEditing = false)
        {
            return CreateView(collViewer, itemViewer, settingsKey, FunctionalScope.Shared, needGroupEditing);
        }

        private static ViewDocument CreateProjectView(ICollectionViewer collViewer, IItemViewer itemViewer, string settingsKey, bool needGroupEditing = false)
        {
            return CreateView(collViewer, itemViewer, settingsKey, FunctionalScope.Project, needGroupEditing);
        }

        private static GeoModelVM ModelVM => VMLocator.ModelStatic;

        private static ViewDocument CreateView(ViewType viewType)
        {
            ViewDocument result;

            switch (viewType)
            {
                //Global
                case ViewType.AppOptionsView:
                    result = new ViewDocument()
                    {
                        Content = new AppOptionsView(),
                        Title = "Настройки программы",
                        FunctionalScope = FunctionalScope.Global
                    };
                    break;
                case ViewType.UiOptionsView:
                    result = new ViewDocument()
                    {
                        Content = new UiOptionsView(),
                        Title = "Настройки интерфейса",
                        FunctionalScope = FunctionalScope.Global
                    };
                    break;

                //Shared
                case ViewType.ProjectsView:
                    result = CreateSharedView(new ProjectCollectionView(), new ProjectPropsView(), "ProjectPropsView", true);
                    break;
                case ViewType.AreometerView:
                    result = CreateSharedView(new AreometerCollectionView(), new AreometerPropsView(), "AreometerView", false);
                    break;
                case ViewType.BuksaView:
                    result = CreateSharedView(new BuksaCollectionView(), new BuksaPropsView(), "BuksaView", false);
                    break;
                case ViewType.FeColorimeterView:
                    result = CreateSharedView(new FeColorimeterCollectionView(), new ColorimeterPropsView(), "FeColorimeterView", false);
                    break;
                case ViewType.Nh4ColorimeterView:
                    result = CreateSharedView(new Nh4ColorimeterCollectionView(), new ColorimeterPropsView(), "Nh4ColorimeterView", false);
                    break;
                case ViewType.No2ColorimeterView:
                    result = CreateSharedView(new No2ColorimeterCollectionView(), new ColorimeterPropsView(), "No2ColorimeterView", false);
                    break;
                case ViewType.No3ColorimeterView:
                    result = CreateSharedView(new No3ColorimeterCollectionView(), new ColorimeterPropsView(), "No3ColorimeterView", false);
                    break;
                case ViewType.CompressView:
                    result = CreateSharedView(new CompressCollectionView(), new CompressPropsView(), "CompressView", false);
                    break;
                case ViewType.TriaxCompressView:
                    result = CreateSharedView(new TriaxCompressCollectionView(), new TriaxCompressPropsView(), "TriaxCompressView", false);
                    break;
                case ViewType.CupView:
                    result = CreateSharedView(new CupCollectionView(), new CupPropsView(), "CupView", false);
                    break;
                case ViewType.CylinderView:
                    result = CreateSharedView(new CylinderCollectionView(), new CylinderPropsView(), "CylinderView", false);
                    break;
                case ViewType.DynamometerView:
                    result = CreateSharedView(new DynamometerCollectionView(), new DynamometerPropsView(), "DynamometerView", false);
                    break;
                case ViewType.PycnometerView:
                    result = CreateSharedView(new PycnometerCollectionView(), new PycnometerPropsView(), "PycnometerView", false);
                    break;
                case ViewType.RingView:
                    result = CreateSharedView(new RingCollectionView(), new RingPropsView(), "RingView", false);
                    break;
                case ViewType.CbView:
                    result = CreateSharedView(new CbCollectionView(), new CbPropsView(), "CbView", false);
                    break;
                case ViewType.TigelView:
                    result = CreateSharedView(new TigelCollectionView(), new TigelPropsView(), "TigelView", false);
                    break;
                case ViewType.DynZndDeviceView:
                    result = CreateSharedView(new DynZndDeviceTypeCollectionView(), new DynZndDeviceTypePropsView(), "DynZndDeviceView", false);
                    break;
                case ViewType.ImpellerDeviceTypeView:
                    result = CreateSharedView(new ImpellerDeviceTypeCollectionView(), new ImpellerDeviceTypePropsView(), "ImpellerDeviceTypeView", false);
                    break;
                case ViewType.ImpellerDeviceView:
                    result = CreateSharedView(new ImpellerDeviceCollectionView(), new ImpellerDevicePropsView(), "ImpellerDeviceView", false);
                    break;
                case ViewType.StatZndKitView:
                    result = CreateSharedView(new StatZndKitTareCollectionView(), new StatZndKitPropsView(), "StatZndKitView", false);
                    break;
                case ViewType.CodificatorView:
                    result = CreateSharedView(new CodificatorCollectionView(), new CodificatorPropsView(), "CodificatorView", false);
                    break;
                case ViewType.RockySoilsCatalogView:
                    result = CreateSharedView(new RockyTypesCollectionView(), new RockyTypePropsView(), "RockySoilsCatalogView", true);
                    break;

                //Project
                case ViewType.ProjectPropertiesView:
                    result = new ViewDocument()
                    {
                        Content = new ProjectPropsView()
                        {
                            ItemViewerViewModel = new ItemViewerViewModel(ModelVM.SharedData.ProjectCollectionVM, true, ModelVM.CurrentProjectVM, false)
                        },
                        Title = "Свойства проекта",
                        FunctionalScope = FunctionalScope.Project
                    };
                    break;
                case ViewType.HoleCollectionView:
                    result = CreateProjectView(new HoleCollectionView(), new HolePropsView(), "HoleCollectionView", true);
                    break;
                case ViewType.IgeCollectionView:
                    result = CreateProjectView(new IgeCollectionView(), new IgePropsView(false), "IgeCollectionView");
                    break;
                case ViewType.SoilProbesView:
                    result = CreateProjectView(new SoilProbeCollectionView(), new SoilProbePropsView(), "SoilProbesView", true);
                    break;
                case ViewType.WaterHorizonsView:
                    result = CreateProjectView(new WaterHorizonCollectionView(), new WaterHorizonPropsView(), "WaterHorizonCollectionView");
                    break;
                case ViewType.WaterProbesView:
                    result = CreateProjectView(new WaterProbeCollectionView(), new WaterProbePropsView(), "WaterProbesView", true);
                    break;
                case ViewType.StampsView:
                    result = CreateProjectView(new StampExpCollectionView(), new StampExperimentView(), "StampExpView", true);
                    break;
                case ViewType.DynZndView:
                    result = CreateProjectView(new DynZndCollectionView(), new DynZndPointPropsView(), "DynZndView", true);
                    break;
                case ViewType.ImpellerView:
                    result = CreateProjectView(new ImpellerExpCollectionView(), new ImpellerExperimentView(), "ImpellerExpView", true);
                    break;
                case ViewType.StatZndView:
                    result = CreateProjectView(new StatZndCollectionView(), new StatZndPropsView(), "StatZndCollectionView", true);
                    break;
                case ViewType.CarryingCapacityView:
                    result = CreateProjectView(new CarryingCapacityCollectionView(), new CarryingCapacityView(), "CarryingCapacityCollectionView");
                    break;
                case ViewType.DrawdownTypeView:
                    result = CreateProjectView(new CalcParamCollectionView(), new CalcParamPropsView(), "CalcParamCollectionView");
                    break;
                default:
                    MsgSender.Warning(string.Format(Resources.ViewIsNoIimplemented, viewType));
                    return null;
            }

            if (result != null)
            {
                result.ViewType = viewType;
            }
            return result;
        }

        private void OpenView(ViewType viewType, bool isSelected)
        {
            using (new BusyStateHelper(true))
            {
                var view = _openViews.Find(it => it.ViewType == viewType);

                if (view == null)
                {
                    view = CreateView(viewType);

                    if (view == null)
                        return;

                    _openViews.Add(view);
                    AddViewDocument(view);
                }

                view.IsSelected = isSelected;
            }
        }

        private void DockManager_OnDockItemClosing(object sender, DocumentClosingEventArgs e)
        {
            var viewDoc = e.Document as ViewDocument;

            if (viewDoc == null)
                return;

            var itemViewer = viewDoc.Content as IItemViewer;

            if (itemViewer != null)
            {
                itemViewer.ItemViewerViewModel.CleanUp();
            }

            viewDoc.CleanUp();
            _openViews.Remove(viewDoc);
        }

        private void CloseViews(Func<ViewDocument, bool> predicate = null)
        {
            var oldCount = _openViews.Count;
            for (int i = oldCount - 1; i >= 0; i--)
            {
                if (predicate == null || predicate(_openViews[i]))
                    _openViews[i].Close();
            }

            if (oldCount != _openViews.Count)
                GC.Collect();
        }

        public void CloseAllViews()
        {
            CloseViews(view => view.FunctionalScope == FunctionalScope.Local
                || view.FunctionalScope == FunctionalScope.Shared
                || view.FunctionalScope == FunctionalScope.Project);
        }

        private void CloseSourceViews(bool closeProjectViewsOnly)
        {
            if (closeProjectViewsOnly)
            {
                CloseViews(view => view.FunctionalScope == FunctionalScope.Project);
            }
            else
            {
                CloseViews(view => view.FunctionalScope == FunctionalScope.Shared
                    || view.FunctionalScope == FunctionalScope.Project);
            }
        }

        #endregion //private methods

        #region public methods

        private static FunctionalScope? GetScope(Type mvType)
        {
            if (VMLocator.GlobalStatic.Contains(mvType))
                return FunctionalScope.Global;
            if (ModelVM.SharedData.Contains(mvType))
                return FunctionalScope.Shared;
            if (ModelVM.ProjectData.Contains(mvType))
                return FunctionalScope.Project;
            return null;
        }

        public void OpenItemPropsView(ICollectionViewModel viewModel, IItemViewModel itemToEdit, Func<IItemViewer> itemViewerFactory)
        {
            var view = _openViews.FirstOrDefault(viewDocument =>
            {
                if (viewDocument.ViewType == ViewType.ObjectPropertiesView)
                {
                    var iItemViewer = viewDocument.Content as IItemViewer;
                    return iItemViewer != null && iItemViewer.Guid == itemToEdit.Guid;
                }
                return false;
            });

            if (view != null)
            {
                view.IsSelected = true;
                return;
            }

            var scope = GetScope(viewModel.GetType());
            if (scope == null)
                return;

            var itemViewerVm = new ItemViewerViewModel(viewModel, true, itemToEdit);

            IItemViewer itemViewer = itemViewerFactory();
            itemViewer.ItemViewerViewModel = itemViewerVm;

            Binding titleBinding = new Binding(ItemViewerViewModel.PropertyNames.NestedCaption)
            {
                Source = itemViewerVm
            };

            view = new ViewDocument()
            {
                Content = itemViewer,
                FunctionalScope = scope.Value,
                ViewType = ViewType.ObjectPropertiesView
            };

            BindingOperations.SetBinding(view, LayoutContent.TitleProperty, titleBinding);

            AddViewDocument(view);

            _openViews.Add(view);
            view.IsSelected = true;
        }

        #endregion //public methods

        #region Commands

        private void CloseAllButThis_Execute()
        {
            CloseViews(doc => !doc.IsActive);
        }

        private void CloseAllDocs_Execute()
        {
            CloseViews();
        }

        #endregion
    }
}
