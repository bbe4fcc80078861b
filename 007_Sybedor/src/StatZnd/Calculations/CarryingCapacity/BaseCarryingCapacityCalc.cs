using Sybedor.StatZnd.Calculations.Modules;
using Sybedor.StatZnd.Points;

namespace Sybedor.StatZnd.Calculations.CarryingCapacity
{
}
