using Common.Helpers;
using Sybedor.StatZnd.Points;
using Sybedor.StatZnd.Points.Base;

namespace Sybedor.StatZnd.Importers
{
}
