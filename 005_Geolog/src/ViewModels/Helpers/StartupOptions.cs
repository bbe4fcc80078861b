/*
 * Keeps startup options in one shared instance whose Action starts as None.
 */
using System.Windows;

namespace Geolog.ViewModels.Helpers
{
    // singleton for storing program startup options
    internal sealed class StartupOptions
    {
        public static readonly StartupOptions Instance = new StartupOptions {Action = StartupActions.None};

        public StartupActions Action { get; private set; }
        public string LocalFileName { get; private set; }

        public void ParseArgs(string[] args)
        {
            // Exactly one argument means open that local file; zero or several arguments leave
            // both properties unchanged.
            if (args.Length == 1)
            {
                Action = StartupActions.OpenLocalFile;
                LocalFileName = args[0];
            }
        }
    }
}
