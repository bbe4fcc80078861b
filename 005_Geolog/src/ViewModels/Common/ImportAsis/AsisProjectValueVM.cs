/*
 * Abstract base for one row of an ASIS import list. It exposes read-only text fields of a sample
 * database record, while each subclass supplies the wrapped model object and a way to clear its
 * check marks.
 */
namespace Geolog.ViewModels.Common.ImportAsis
{
    using BaseCode;
    using ImportASIS.Database;

    public abstract class AsisProjectValueVM : UpdateBindingsVM
    {
        /// <summary>
        /// Every property getter reads from this object. The constructor stores it without a null
        /// check, so a null argument fails on the first property read.
        /// </summary>
        private readonly SampleDatabaseInfo _sampleDatabaseInfo;

        public abstract object Model { get; }

        public abstract void UncheckAll();

        protected AsisProjectValueVM(SampleDatabaseInfo sampleDatabaseInfo)
        {
            _sampleDatabaseInfo = sampleDatabaseInfo;
        }

        public string BuildingSite
        {
            get { return _sampleDatabaseInfo.BuildingSite; }
        }

        public string Hole
        {
            get { return _sampleDatabaseInfo.Hole; }
        }

        public string Soil
        {
            get { return _sampleDatabaseInfo.Soil; }
        }

        public string Name
        {
            get { return _sampleDatabaseInfo.Name; }
        }

        public string Note
        {
            get { return _sampleDatabaseInfo.Note; }
        }
    }
}
