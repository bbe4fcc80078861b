using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.ViewModels.Helpers;

namespace Geolog.ViewModels.OptionsVm.Other.RecentFiles
{
  /// <summary>
  ///   Класс, описывающий недавно использованный файл
  /// </summary>
  public sealed class RecentFileViewModel : ObservableObject
  {
    /// <summary>
    ///   Команда открыть файл
    /// </summary>
    public RelayCommand OpenFileCmd { get; private set; }

    /// <summary>
    ///   Событие, при вызове которого, будет сообщено UI,
    ///   чтобы произвести открытие файла
    /// </summary>
    public event EventHandler<OpenFileEventArgs> OpenFile;

    /// <summary>
    ///   Конструктор класса
    /// </summary>
    /// <param name="fileName"> Имя файла</param>
    public RecentFileViewModel(string fileName)
    {
      FileName = fileName;
      // Commands built this way run OpenFile_Execute through ExceptionHandleRelayCommand, so the
      // exception OnOpenFile rethrows goes to that command.
      OpenFileCmd = new ExceptionHandleRelayCommand(OpenFile_Execute);
    }

    /// <summary>
    ///   Реакция на исполнение команды открытия файла
    /// </summary>
    void OpenFile_Execute()
    {
      // With no subscriber the command does nothing.
      if (OpenFile != null)
        OpenFile.Invoke(this, new OpenFileEventArgs(FileName));
    }

    /// <summary>
    ///   Имя файла
    /// </summary>
    public string FileName { get; private set; }

    /// <summary>
    ///   Отображаемое имя файла
    /// </summary>
    public string ShortFileName => FileName;
  }
}
