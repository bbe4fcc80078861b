/*
 * Holds one compression test: its task name, its times and its measured points.
 */
namespace ImportASIS.Compression
{
    
    /// <summary>Данные отчета</summary>
    public sealed class CompressionData
    {
        /// <summary>Название задачи</summary>
        public string TaskName { get; set; }

        public System.DateTime DateTimeStart { get; set; }

        /// <summary>
        /// The v33 reader leaves this at its default value.
        /// </summary>
        public System.DateTime DateTimeEnd { get; set; }

        public TestCompression[] TestCompressions { get; set; }
    }
}
