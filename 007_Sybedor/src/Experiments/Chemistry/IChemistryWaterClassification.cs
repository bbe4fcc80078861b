/*
 * Declares an empty internal class that has no members or behavior.
 */
namespace Sybedor.Experiments.Chemistry
{
	internal class IChemistryWaterClassification
	{
	}
}
