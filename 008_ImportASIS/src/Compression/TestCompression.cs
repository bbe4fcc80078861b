using System;

namespace ImportASIS.Compression
{
    /// <summary>Испытание сжимаемости</summary>
    public sealed class TestCompression
    {
        /// <summary>Дата и время</summary>
        public DateTime DateTime { get; set; }

        /// <summary>Нагрузка, МПа</summary>
        public double Press { get; set; }

        /// <summary>Деформация, мм</summary>
        public double Deformation { get; set; }
    }

    /// <summary>Результат испытания</summary>
    public sealed class TestCompressionResult
    {
        /// <summary>Нагрузка</summary>
        public double Load { get; set; }

        /// <summary>Нагружение</summary>
        public bool IsLoad { get; set; }

        /// <summary>Деформация до замачивания, мм</summary>
        public double? N1 { get; set; }

        /// <summary>Деформация после замачивания, мм</summary>
        public double? N1W { get; set; }
    }
}
