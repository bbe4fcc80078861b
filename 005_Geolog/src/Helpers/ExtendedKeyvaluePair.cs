/*
 * A pair whose key is fixed at construction while its value can be reassigned later.
 */
namespace Geolog.Helpers
{
    public sealed class ExtendedKeyvaluePair<TKey, TValue>
    {
        public ExtendedKeyvaluePair(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; private set; }
        public TValue Value { get; set; }
    }
}
