/*
 * Keeps an observable list of file view-models in step with a recent-files model. The constructor
 * builds one item per stored name and subscribes to each item's OpenFile event. AddFile puts a
 * file on top, RemoveFile drops one, and a successful open moves the file to the top of both
 * lists. An open is requested by sending an OpenProjectFileMessage through the default messenger,
 * whose callback sets a local success flag. If the send throws, the file is removed from the
 * history and the exception is rethrown. HasFiles is re-announced after adds and removes, and it
 * also depends on VMLocator.AppRunMode.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Common.Extensions;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.OptionsVm.Other.RecentFiles
{
    /// <summary>
    ///   Класс списка недавно использованных файлов
    /// </summary>
    public sealed class RecentFileListViewModel : ViewModelBase
    {
        readonly Options.Other.RecentFileList _recentFiles;
        
        /// <summary>
        ///   Коллекция недавно использованных файлов
        /// </summary>
        public ObservableCollection<RecentFileViewModel> FileViewModelsCollection { get; private set; }

        /// <summary>
        ///   Удалить файл
        /// </summary>
        /// <param name="fileName"> Имя удаляемого файла</param>
        public void RemoveFile(string fileName)
        {
            // Only the first item with a matching name is used. An unknown name changes nothing.
            var viewModel = FileViewModelsCollection.FirstOrDefault(it => it.FileName == fileName);
            if (viewModel == null)
                return;

            // Unsubscribing first means a dropped item can no longer reach OnOpenFile, even if
            // something still holds it.
            viewModel.OpenFile -= OnOpenFile;

            // The view list changes only if the model reports that it removed the name. HasFiles
            // is raised only when both removals succeed.
            if (_recentFiles.Remove(fileName))
                if (FileViewModelsCollection.Remove(viewModel))
                    RaisePropertyChanged(() => HasFiles);
        }

        void OnOpenFile(object sender, OpenFileEventArgs e)
        {
            var successful = false;
            try
            {
                // The flag is read only after Send returns, so only a callback made during the
                // send counts. If no receiver calls it back, the file is treated as not opened and
                // stays where it is.
                Messenger.Default.Send(new OpenProjectFileMessage(e.FileName,
                    result => { successful = result; }));
            }
            catch (Exception)
            {
                // Any failure while opening drops the file from both lists before the exception
                // propagates to the command.
                RemoveFile(e.FileName);
                throw;
            }

            if (successful) 
                MoveFileToTop(e.FileName);
        }

        /// <summary>
        ///   Передвинуть файл в начало истории недавно использованных файлов
        /// </summary>
        /// <param name="fileName"> Имя файла</param>
        private void MoveFileToTop(string fileName)
        {
            //получаем view-model для данного файла
            var viewModel = FileViewModelsCollection.FirstOrDefault(it => it.FileName == fileName);
            // A name that is not shown leaves both the view list and the model order unchanged.
            if (viewModel == null)
                return;

            //передвигаем его наверх
            FileViewModelsCollection.Move(FileViewModelsCollection.IndexOf(viewModel), 0);

            //говорим об этом и в модель
            _recentFiles.MoveFileToTop(viewModel.FileName);
        }

        /// <summary>
        ///   Конструктор класса
        /// </summary>
        /// <param name="recentFiles"> Список недавно использованных файлов</param>
        public RecentFileListViewModel(Options.Other.RecentFileList recentFiles)
        {
            _recentFiles = recentFiles;

            // The lazy projection is materialized by the ObservableCollection constructor, which
            // keeps the model's enumeration order.
            var filesVm = recentFiles.Select(fileName => new RecentFileViewModel(fileName));
            FileViewModelsCollection = new ObservableCollection<RecentFileViewModel>(filesVm);

            // Only items built here and in AddFile are wired to OnOpenFile.
            foreach (var fileVm in FileViewModelsCollection) fileVm.OpenFile += OnOpenFile;
        }

        /// <summary>
        ///   Есть ли файлы в истории недавно использованных
        /// </summary>
        public bool HasFiles => FileViewModelsCollection.Count != 0 && VMLocator.AppRunMode;

        public void AddFile(string fileName)
        {
            var vm = new RecentFileViewModel(fileName);
            vm.OpenFile += OnOpenFile;

            // Entries with the same name are removed first, so re-adding a known file moves it to
            // the top instead of duplicating it.
            if (FileViewModelsCollection.FirstOrDefault(it => it.FileName == fileName) != null)
                FileViewModelsCollection.RemoveAll(it => it.FileName == fileName);

            // Trims from the bottom until fewer than 10 remain, so the list holds at most 10 after
            // the insert. For example, with 10 items the last one is dropped and the new one
            // brings the count back to 10.
            while (FileViewModelsCollection.Count >= 10)
                FileViewModelsCollection.RemoveAt(FileViewModelsCollection.Count - 1);

            FileViewModelsCollection.Insert(0, vm);
            _recentFiles.AddFile(fileName);
            RaisePropertyChanged(() => HasFiles);
        }
    }
}
