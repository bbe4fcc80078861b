using Geolog.AdditionalControls;
using Xceed.Wpf.AvalonDock.Layout;

namespace Geolog.Views
{
    /// <summary>
    /// A tab of the docking manager that shows one view of the program.
    /// </summary>
    internal sealed class ViewDocument : LayoutDocument
    {
        public ViewType ViewType { get; set; }

        /// <summary>
        /// Decides which views close with a source or a project.
        /// </summary>
        public FunctionalScope FunctionalScope { get; set; }

        /// <summary>
        /// Lets the content drop its subscriptions once the tab is closed.
        /// </summary>
        public void CleanUp()
        {
            (Content as ISupportCleanUp)?.CleanUp();
            Content = null;
        }
    }
}
