using Sybedor.StatZnd.Points;

namespace Sybedor.StatZnd.Importers
{
}
