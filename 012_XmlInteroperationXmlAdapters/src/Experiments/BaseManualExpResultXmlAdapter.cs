/*
 * Supplies the experiment object that the typed XML adapters read and write. The first read of
 * DataObject builds it through ExperimentsCreator with argument true, and later reads reuse the
 * stored InternalObject.
 */
using System.Runtime.Serialization;

using CommonModel;

using Sybedor.Experiments;

using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.Experiments
{
    [DataContract(Namespace = "")]
    internal abstract class BaseManualExpResultXmlAdapter<T> : DataObjectXmlAdapter<T>
        where T : SyncObject, IBaseExpProps, new()
    {
        public override T DataObject
        {
            get => InternalObject ?? (InternalObject = ExperimentsCreator.CreateExperiment<T>(true));
            set => InternalObject = value;
        }
    }
}
