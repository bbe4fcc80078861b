using System;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;

namespace Geolog.AdditionalControls
{
    /// <summary>
    /// Сплэш-скрин приложения.
    /// </summary>
    internal sealed class AppSplashScreen : SplashScreen
    {
        private DispatcherTimer _dt;

        /// <summary>
        /// Создает экземпляр класса сплэш-экрана.
        /// </summary>
        /// <param name="asm"> Ссылка на сборку, содержащую ресурс изображения. </param>
        /// <param name="resourceName"> Имя ресурса изображения в сборке. </param>
        public AppSplashScreen(Assembly asm, string resourceName) : base(asm, resourceName)
        {
        }

        /// <summary>
        /// Показывает сплэш-окно и закрывает его спустя <paramref name="minDur"/>.
        /// </summary>
        /// <param name="minDur"> Время отображения сплэш-экрана. </param>
        /// <param name="topmost"> Если <see langword="true"/> - окно отображается поверх остальных. </param>
        public void Show(TimeSpan minDur, bool topmost = true)
        {
            // A second call is ignored while a timer exists, so the splash is shown and scheduled
            // only once per instance.
            if (_dt != null)
            {
                return;
            }

            // Auto-close is off so the window stays up for at least minDur, whatever the startup
            // time.
            base.Show(false, topmost);
            // The timer starts on creation and fires on the current dispatcher at Loaded priority.
            _dt = new DispatcherTimer(minDur, DispatcherPriority.Loaded, CloseAfterDelay,
                Dispatcher.CurrentDispatcher);
        }

        /// <summary>
        /// The timer is stopped first so the tick fires once; the window then fades out over 300
        /// ms.
        /// </summary>
        private void CloseAfterDelay(object sender, EventArgs e)
        {
            _dt.Stop();
            Close(TimeSpan.FromMilliseconds(300));
        }
    }
}
