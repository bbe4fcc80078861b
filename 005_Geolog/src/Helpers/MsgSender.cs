using System;
using System.Diagnostics;
using System.Text;
using Geolog.Helpers.Messages;
using GalaSoft.MvvmLight.Messaging;
using GeoDal;
using Options.Other.Connections;

namespace Geolog.Helpers
{
    /// <summary>
    /// Отправляет сообщения в центральный обработчик, который будет отображать их в пользовательском интерфейсе
    /// </summary>
    public static class MsgSender
    {
        /// <summary>
        /// Default window caption for every prompt that gets a null caption.
        /// </summary>
        private static string Product { get { return ApplicationDetails.Instance.Product; } }

        /// <summary>
        /// Отобразить информационное сообщение.
        /// </summary>
        /// <param name="message">Сообщение</param>
        /// <param name="caption">Заголовок окна</param>
        public static void Info(string message, string caption = null)
        {
            Messenger.Default.Send(new InfoMsgBox(message, caption ?? Product));
        }

        /// <summary>
        /// Отобразить предупреждение.
        /// </summary>
        /// <param name="message">Текст сообщения</param>
        /// <param name="caption">Золовок окна</param>
        public static void Warning(string message, string caption = null)
        {
            Messenger.Default.Send(new WarningMsgBox(message, caption ?? Product));
        }

        /// <summary>
        /// Отобразить ошибку.
        /// </summary>
        /// <param name="message">Текст ошибки</param>
        /// <param name="caption">Заголовок окна</param>
        public static void Error(string message, string caption = null)
        {
            Messenger.Default.Send(new ErrorMsgBox(message, caption ?? Product));
        }

        /// <summary>
        /// Отобразить сообщение о произошедшем исключении.
        /// </summary>
        /// <param name="exception">Необработанное исключение</param>
        /// <param name="messageHeader">заголовок сообщения</param>
        /// <param name="caption">Заголовок окна</param>
        public static void ExceptionListMsgBox(Exception exception, string messageHeader = null, string caption = null)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The header comes first, and the exception message follows on its own line.
            if (!string.IsNullOrEmpty(messageHeader))
            {
                stringBuilder.AppendLine(messageHeader);
            }
            // A null exception sends nothing, even when a header was given.
            if (exception == null)
            {
                return;
            }
            stringBuilder.AppendLine(exception.Message);
            Error(stringBuilder.ToString(), caption);
        }

        /// <summary>
        /// Отобразить окно с подробной информацией о незафиксированном исключении.
        /// </summary>
        /// <param name="exception">Незафиксированное исключение</param>
        public static void UnhandleExceptionMsgBox(Exception exception)
        {

            // With a debugger attached, the exception is rethrown so it breaks in the debugger;
            // throw exception resets its stack trace.
            if (!Debugger.IsAttached)
            {
                Messenger.Default.Send(new ExceptionMsgBox(exception, null, null));
            }
            else
            {
                throw exception;
            }
        }

        /// <summary>
        /// Отобразить окно с подробной информацией о пойманном исключении.
        /// </summary>
        /// <param name="exception">Необработанное исключение</param>
        public static void HandleExceptionMsgBox(Exception exception)
        {
            Messenger.Default.Send(new ExceptionMsgBox(exception, exception.Message, "Ошибка выполнения операции"));
        }


        /// <summary>Отобразить сообщения с подтверждением.</summary>
        /// <param name="message">Вопрос</param>
        /// <param name="caption">Заголовок окна</param>
        /// <returns>Выбранный варант ответа.</returns>
        public static bool Question(string message, string caption = null)
        {
            // The answer stays false unless a recipient runs the callback synchronously during
            // Send. With no recipient, the result is "no".
            var question = false;

            Messenger.Default.Send(new QuestionMsgBox(message, result => question = result, caption ?? Product));

            return question;
        }


        /// <summary>Отобразить сообщения с подтверждением c возможностью отмены вопроса</summary>
        /// <param name="message">Вопрос</param>
        /// <param name="caption">Заголовок окна</param>
        /// <returns>Выбранный варант ответа.</returns>
        public static bool? CancellableQuestion(string message, string caption = null)
        {
            // null means cancelled, and it is also returned when nobody answers.
            bool? question = null;

            Messenger.Default.Send(new CancellableQuestionMsgBox(message, result => question = result, caption ?? Product));

            return question;
        }


        /// <summary>
        /// Returns null when no recipient sets the result during Send.
        /// </summary>
        public static Connection SelectConnection()
        {
            Connection connection = null;
            var message = new SelectConnectionMessage
            {
                Callback = result => connection = result
            };
            Messenger.Default.Send(message);
            return connection;
        }

        public static GeoModelHolder SelectProject()
        {
            GeoModelHolder project = null;
            var message = new SelectProjectMessage
            {
                Callback = result => project = result
            };
            Messenger.Default.Send(message);
            return project;
        }

    }
}
