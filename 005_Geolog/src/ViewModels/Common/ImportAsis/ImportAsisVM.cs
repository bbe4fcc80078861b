/*
 * Exposes two parameterized commands, one for importing ASIS data from a database and one from
 * XML. The constructor wires them to abstract handlers that each derived class implements, and
 * each handler receives the command parameter as invocator.
 */
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.ViewModels.Common.ImportAsis
{
    /// <summary>
    /// Импорт Asis из базы данных или из XML
    /// </summary>
    public abstract class ImportAsisVM
    {
        protected ImportAsisVM()
        {
            this.ImportDbCmd = new RelayCommand<object>(this.ImportDbCmd_Execute);
            this.ImportXmlCmd = new RelayCommand<object>(this.ImportXmlCmd_Execute);
        }

        public RelayCommand<object> ImportDbCmd { get; private set; }
        public RelayCommand<object> ImportXmlCmd { get; private set; }

        protected abstract void ImportDbCmd_Execute(object invocator);

        protected abstract void ImportXmlCmd_Execute(object invocator);
    }
}
