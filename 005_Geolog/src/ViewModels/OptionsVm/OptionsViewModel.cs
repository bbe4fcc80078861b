/*
 * Holds the three option sections (other, application and UI) and passes initialization, loading
 * and saving to each of them in the same order. Initialize gives every section and the
 * binding-error listener the options directory. Load and Save then work on the files each section
 * keeps there.
 */
using Geolog.Logs;
using Geolog.ViewModels.BaseCode;

namespace Geolog.ViewModels.OptionsVm
{
    public sealed class OptionsViewModel
    {
        public OptionsViewModel()
        {
            Other = new OtherOptionsVM();
            App = new AppOptionsVM();
            UI = new UIOptionsVM();
        }

        public OtherOptionsVM Other { get; private set; }

        public AppOptionsVM App { get; private set; }

        public UIOptionsVM UI { get; private set; }

        public void Initialize(string optionsDirectory)
        {
            // The listener is initialized before the sections but is saved after them in Save.
            DebugBindingErrorListener.Instance.Initialize(optionsDirectory);
            
            Other.Initialize(optionsDirectory);
            App.Initialize(optionsDirectory);
            UI.Initialize(optionsDirectory);
        }

        public void Load()
        {
            Other.Load();
            App.Load();
            UI.Load();
        }

        public void Save()
        {
            Other.Save();
            App.Save();
            UI.Save();

            DebugBindingErrorListener.Instance.Save();
        }
    }
}
