namespace Sybedor.Experiments.Chemistry.Calcs.Aggressiveness
{
}
