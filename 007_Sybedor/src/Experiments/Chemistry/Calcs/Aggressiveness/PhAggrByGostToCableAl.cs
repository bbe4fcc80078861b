namespace Sybedor.Experiments.Chemistry.Calcs.Aggressiveness
{
    /// <summary>
    /// pH агрессивность к алюминию.
    /// </summary>
    public sealed class PhAggrByGostToCableAl : PhAggrByGost
    {
        /// <inheritdoc />
        protected override double[] GetRanges()
        {
            // These are the four ascending limits that PhAggrByGost requires.
            return new[] { 4.5, 6, 7.5, 8.5 };
        }
    }
}
