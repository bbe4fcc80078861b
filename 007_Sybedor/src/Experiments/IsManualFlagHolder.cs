/*
 * Adapts a getter and setter delegate pair into IManualInput, so the flag can live in any object;
 * each read and write calls the delegates and nothing is cached here.
 */
using System;

namespace Sybedor.Experiments
{
    sealed class IsManualFlagHolder : IManualInput
    {
        private readonly Func<bool> _getIsManual;
        private readonly Action<bool> _setIsManual;

        public IsManualFlagHolder(Func<bool> getIsManual, Action<bool> setIsManual)
        {
            _getIsManual = getIsManual;
            _setIsManual = setIsManual;
        }

        public bool ManualInput
        {
            get
            {
                return _getIsManual.Invoke();
            }
            set
            {
                _setIsManual.Invoke(value);
            }
        }
    }
}
