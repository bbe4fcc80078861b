using System;

namespace Geolog.Helpers
{
    /// <summary>
    /// Класс-обработчик события, означающего, что окно приложения Geolog 
    /// полностью загрузилось и отображено на экране.
    /// </summary>
    public static class LoadedMainWindowEventHandler
    {
        /// <summary>
        /// Static event: subscribers stay referenced until they unsubscribe.
        /// </summary>
        public static event Action MainWindowContentRendered;

        public static void OnMainWindowRendered()
        {
            // Copying to a local first means a subscriber removed on another thread between the
            // check and the call does not cause a null reference.
            var tmp = MainWindowContentRendered;
            tmp?.Invoke();
        }
    }
}
