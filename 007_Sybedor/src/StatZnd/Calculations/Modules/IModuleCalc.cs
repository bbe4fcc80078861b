using Sybedor.StatZnd.Points;
using Sybedor.StatZnd.Points.Base;

namespace Sybedor.StatZnd.Calculations.Modules
{
}
