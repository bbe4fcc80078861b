/*
 * Records who last changed an object, on which computer and when, taken from the running process's
 * environment or copied from another record, and formats it for display.
 */
using System;

namespace CommonModel
{
    /// <summary>
    /// Кто, где и когда последним изменил объект.
    /// </summary>
    public sealed class UserInfo
    {
        /// <summary>
        /// Both names start as empty strings rather than null; ModifyTime keeps its default value
        /// until something sets it.
        /// </summary>
        public UserInfo()
        {
            Computer = string.Empty;
            User = string.Empty;
        }

        public string Computer { get; set; }

        public string User { get; set; }

        public DateTimeOffset ModifyTime { get; set; }

        public void CopyFrom(UserInfo source)
        {
            Computer = source.Computer;
            User = source.User;
            ModifyTime = source.ModifyTime;
        }

        /// <summary>
        /// Записывает текущего пользователя, компьютер и время.
        /// </summary>
        public void SetCurrent()
        {
            Computer = Environment.MachineName;
            User = Environment.UserName;
            ModifyTime = DateTimeOffset.Now;
        }

        public string GetUserAndComputer()
        {
            // User "u" on computer "pc" gives "u (pc)".
            return string.Format("{0} ({1})", User, Computer);
        }

        public string GetDescription()
        {
            return string.Format("Изменен {0:g} пользователем {1}", ModifyTime.LocalDateTime, GetUserAndComputer());
        }
    }
}
