using Sybedor.StatZnd.Points;

namespace Sybedor.StatZnd.Calculations.Modules
{
}
