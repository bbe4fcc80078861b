/*
 * Lets callers ask the classificator dialog view model to raise its classify-string change.
 */
using Geolog.ViewModels.Common;

namespace Geolog.ViewModels.Classificator
{
    public interface IClassificatorDlgVM
    {
        void RaiseClassifyStringChanged();
    }
}
