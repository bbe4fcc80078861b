namespace Common.Utils
{
    /// <summary>
    /// A computed value and whether it has been computed; setting the value marks it cached.
    /// </summary>
    public struct CachedDoubleValue
    {
        private double? _value;

        public bool Cached { get; private set; }

        public double? Value
        {
            get { return _value; }
            set
            {
                _value = value;
                Cached = true;
            }
        }

        public void Clear()
        {
            _value = null;
            Cached = false;
        }
    }
}
