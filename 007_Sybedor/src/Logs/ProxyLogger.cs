using Sybedor.Experiments;

namespace Sybedor.Logs
{
    /// <summary>
    /// Passes calls on to a log that may be absent: without one every call does nothing, so a
    /// calculation writes its inputs only when a caller asked for them.
    /// </summary>
    public sealed class ProxyLogger
    {
        private readonly TxtFileLogger _log;

        public ProxyLogger(TxtFileLogger log)
        {
            _log = log;
        }

        public ProxyLogger Add(string text)
        {
            _log?.Add(text);
            return this;
        }

        public ProxyLogger Add(double? value)
        {
            _log?.Add(value);
            return this;
        }

        public ProxyLogger Add(double? value, int digits)
        {
            _log?.Add(value, digits);
            return this;
        }

        public ProxyLogger Add(ISimpleExperimentResult experiment)
        {
            _log?.Add(experiment);
            return this;
        }

        public ProxyLogger Tab()
        {
            _log?.Tab();
            return this;
        }

        public ProxyLogger NewLine()
        {
            _log?.NewLine();
            return this;
        }
    }
}
