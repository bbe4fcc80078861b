using System.Data;
using System.Linq;
using System.Text;

namespace ImportASIS.Database
{
    /// <summary>Файл отчета лаборатории, включая информацию с базы данных</summary>
    /// <typeparam name="T">Данные файла</typeparam>
    public sealed class AsisProjectValue<T>
    {
        public SampleDatabaseInfo SampleDatabaseInfo { get; set; }

        public T FileData { get; set; }
    }

    /// <summary>Информации из базы данных общего агрегатора</summary>
    public sealed class SampleDatabaseInfo
    {
        /// <summary>
        /// Removes carriage returns and turns tabs and line feeds into spaces, so a note stays on
        /// one line. For example, "a\r\nb" becomes "a b".
        /// </summary>
        private static string FixString(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            var sb = new StringBuilder(str.Length);

            foreach (var value in str.Where(value => value != 13))
            {
                sb.Append(value == 9 || value == 10 ? ' ' : value);
            }

            return sb.ToString();
        }

        /// <summary>Объект содержит информацию из базы данных общего агрегатора</summary>
        /// <param name="record">Данные</param>
        public SampleDatabaseInfo(IDataRecord record)
        {
            // GetString throws on DBNull, so an empty text field is read as null.
            BuildingSite = record.IsDBNull(0) ? null : record.GetString(0);
            Hole = record.IsDBNull(1) ? null : record.GetString(1);
            Soil = record.IsDBNull(2) ? null : record.GetString(2);

            var idTest = record.GetInt32(3);
            // The project file name comes from the test ID, for example ID 42 gives Test42.xml.
            FileName = $"Test{idTest}.xml";

            Name = record.IsDBNull(4) ? null : record.GetString(4);
            Note = FixString(record.IsDBNull(5) ? null : record.GetString(5));
        }

        /// <summary>Площадка</summary>
        public string BuildingSite { get; private set; }

        /// <summary>Скважина</summary>
        public string Hole { get; private set; }

        /// <summary>Грунт</summary>
        public string Soil { get; private set; }

        /// <summary>Имя файла проекта</summary>
        public string FileName { get; private set; }

        /// <summary>Наименование образца</summary>
        public string Name { get; private set; }

        /// <summary>Примечание</summary>
        public string Note { get; private set; }
    }
}
