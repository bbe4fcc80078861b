/*
 * Flags an IGE whose LegendId is zero and invokes the owner's callback only when the flag changes.
 * The check runs at construction and on CheckWarnings; nothing subscribes to later changes of the
 * IGE.
 */
using System;
using Geolog.Properties;
using Geolog.ViewModels.Iges;

namespace Geolog.ViewModels.Helpers.WarningsChecking
{
    internal class IgeWarningsHelper : ItemWarningHelper
    {
        private readonly Action _hasWarningChanged;
        private IgeVM _igeVM;

        private void CheckLegendId()
        {
            var oldWarning = HasWarning;
            HasWarning = false;
            if (_igeVM.LegendId == 0)
            {
                HasWarning = true;
            }

            if (oldWarning != HasWarning)
            {
                _hasWarningChanged();
            }
        }

        internal override bool HasWarning { get; set; }

        internal override string GetWarningText()
        {
            if (!HasWarning) return null;

            // The warning text is the positive-number rule resource, formatted with the field
            // label.
            return string.Format(Resources.RuleDoubleGreaterThanZero, "Порядок");
        }

        internal override void CheckWarnings()
        {
            CheckLegendId();
        }

        public IgeWarningsHelper(Action hasWarningChanged, IgeVM ige)
        {
            _hasWarningChanged = hasWarningChanged;
            _igeVM = ige;

            CheckLegendId();
        }
    }
}
