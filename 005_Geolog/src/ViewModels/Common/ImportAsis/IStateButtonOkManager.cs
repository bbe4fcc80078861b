/*
 * Receives a callback that takes a bool and updates the state of an OK button.
 */
using System;

namespace Geolog.ViewModels.Common.ImportAsis
{
    public interface IStateButtonOkManager
    {
        Action<bool> UpdateButtonOk { set; }
    }
}
