// Stand-in for Microsoft.WindowsAPICodePack.Dialogs: the open-file / pick-folder dialog over Microsoft.Win32's dialogs.
using System;
using Microsoft.Win32;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2
    }

    public abstract class CommonFileDialog
    {
        /// <summary>The common item dialogs exist from Windows Vista on.</summary>
        public static bool IsPlatformSupported => OperatingSystem.IsWindowsVersionAtLeast(6);

        public string Title { get; set; }

        public string InitialDirectory { get; set; }

        public bool EnsureReadOnly { get; set; }

        /// <summary>
        /// This stub never reads this flag. In the Windows API Code Pack it lets the user pick
        /// items outside the file system, such as libraries.
        /// </summary>
        public bool AllowNonFileSystemItems { get; set; }

        /// <summary>The chosen file or folder (the first one where several were chosen).</summary>
        public string FileName { get; protected set; }

        public abstract CommonFileDialogResult ShowDialog();
    }

    public sealed class CommonOpenFileDialog : CommonFileDialog
    {
        public bool IsFolderPicker { get; set; }

        public bool Multiselect { get; set; }

        public override CommonFileDialogResult ShowDialog()
        {
            bool? shown;
            string[] names;
            if (IsFolderPicker)
            {
                var dialog = new OpenFolderDialog { Title = Title, InitialDirectory = InitialDirectory, Multiselect = Multiselect };
                shown = dialog.ShowDialog();
                names = dialog.FolderNames;
            }
            else
            {
                var dialog = new OpenFileDialog
                {
                    Title = Title, InitialDirectory = InitialDirectory, Multiselect = Multiselect, ReadOnlyChecked = EnsureReadOnly
                };
                shown = dialog.ShowDialog();
                names = dialog.FileNames;
            }

            if (shown != true)
                return CommonFileDialogResult.Cancel;
            // Only the first chosen name is kept. This stub has no FileNames property, which the
            // Code Pack's CommonOpenFileDialog uses to give every name of a multiple selection.
            FileName = names.Length > 0 ? names[0] : null;
            return CommonFileDialogResult.Ok;
        }
    }
}
