namespace Sybedor.StatZnd.Importers
{
}
