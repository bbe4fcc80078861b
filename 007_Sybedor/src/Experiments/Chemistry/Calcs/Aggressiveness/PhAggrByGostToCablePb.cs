namespace Sybedor.Experiments.Chemistry.Calcs.Aggressiveness
{
    /// <summary>
    /// pH агрессивность к свинцу.
    /// </summary>
    public sealed class PhAggrByGostToCablePb : PhAggrByGost
    {
        /// <inheritdoc />
        protected override double[] GetRanges()
        { 
            // These are the four ascending limits that PhAggrByGost requires.
            return new[] { 5.0, 6.5, 7.5, 9 };
        }
    }
}
