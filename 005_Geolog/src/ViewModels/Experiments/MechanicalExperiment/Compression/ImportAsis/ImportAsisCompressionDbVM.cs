/*
 * Reads compression records from a chosen folder with the V32 reader and wraps each one in an
 * AsisProjectCompressionValueVM. Each wrapper gets this object, so it can reach its sibling items
 * and the shared Results.
 */
using System.Linq;
using ImportASIS.Compression;
using ImportASIS.Database;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Compression.ImportAsis
{
    public sealed class ImportAsisCompressionDbVM : Common.ImportAsis.BaseImportAsisDbVM<CompressionData, AsisProjectCompressionValueVM, ImportAsisCompressionResults>
    {
        protected override AsisProjectValue<CompressionData>[] ReadProjectValuesInternal( string selectFolder )
        {
            var asisProjectReader = new AsisDatabaseProjectReader<CompressionData, CompressionAsisV32Reader>();
            return asisProjectReader.Read( selectFolder ).ToArray();
        }

        protected override AsisProjectCompressionValueVM CreateValueVM( AsisProjectValue<CompressionData> model ) => new AsisProjectCompressionValueVM( model, this );
    }
}
