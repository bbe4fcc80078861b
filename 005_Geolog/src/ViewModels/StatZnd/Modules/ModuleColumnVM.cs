/*
 * A read-only wrapper that exposes one module result's depth interval and values for display, with
 * no caching or change notifications of its own.
 */
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using GalaSoft.MvvmLight;
using Sybedor.StatZnd.Calculations.Modules;


namespace Geolog.ViewModels.StatZnd.Modules
{
    public sealed class ModuleColumnVM : ObservableObject
    {
        private readonly ModuleResult _module;

        public ModuleColumnVM(ModuleResult module)
        {
            _module = module;
        }

        public IgeVM Ige
        {
            // The IGE is looked up by guid in the project on every read, so it always reflects the
            // current IGE collection.
            get { return VMLocator.ModelStatic.ProjectData.IgeCollectionVM.FindViewModel(_module.IgeGuid); }
        }

        public string IgeName
        {
            get { return _module.IgeName; }
        }

        public double FromDepth
        {
            get { return _module.FromDepth; }
        }

        public double Depth
        {
            get { return _module.Depth; }
        }

        public double? Qc
        {
            get { return _module.Qc; }
        }

        public double? Fc
        {
            get { return _module.Fc; }
        }

        public double? E
        {
            get { return _module.E; }
        }

        public double? C
        {
            get { return _module.C; }
        }

        /// <summary>
        /// Fi and RoSand expose the model's Phi and RhoSand under different names, which bindings
        /// rely on.
        /// </summary>
        public double? Fi
        {
            get { return _module.Phi; }
        }

        public double? Il
        {
            get { return _module.Il; }
        }

        public string RoSand
        {
            get { return _module.RhoSand; }
        }
    }
}
