namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness
{
}
