using System.ComponentModel;

namespace Common.Data.Import
{
    /// <summary>
    /// Интерфейс общих данных параметров для импорта шаблонов экспериментов
    /// </summary>
    public interface ICommonImportData : INotifyPropertyChanged
    {
        /// <summary>
        /// Суффикс имен опытов, штампов , скважин
        /// </summary>
        string NameSuffix { get; set; }
        /// <summary>
        /// Напряжение (y или e)
        /// </summary>
        string TensionType { get; set; }
        /// <summary>
        /// Поверхность среза (1 или 2)
        /// </summary>
        string SurfaceType { get; set; }
        /// <summary>
        /// Заменять имеющиеся данные данными из шаблонов по штампам
        /// </summary>
        bool OverwriteStamps { get; set; }
        /// <summary>
        /// Заменять имеющиеся данные данными из шаблонов(если штамп совпадет)
        /// </summary>
        bool OverWriteExperiments { get; set; }
        /// <summary>
        /// Заменять имеющиеся данные данными из шаблонов для Ige из файлов по штампам
        /// </summary>
        bool OverwriteIges { get; set; }
        /// <summary>
        /// Вставлять все опыты вновь.
        /// </summary>
        bool InsertAllAsNew { get; set; }
        /// <summary>
        ///Очищать буфер после вставки
        /// </summary>
        bool ClearBufferAfterInsert { get; set; }
        /// <summary>
        /// Заменять имеющиеся данные данными из шаблонов по скважинам
        /// </summary>
        bool OverwriteHoles { get; set; }
        /// <summary>
        /// Заменять имеющиеся данные данными из шаблонов по признакам
        /// </summary>
        bool OverwriteSoilProbes { get; set; }
        /// <summary>
        /// Заменять имеющиеся данные данными из шаблонов по свойствам воды
        /// </summary>
        bool OverwriteWaterProbes { get; set; }
        /// <summary>
        /// Заменять имеющиеся статические зондирования данными из шаблонов по штампам
        /// </summary>
        bool OverwriteStatZndPoints { get; set; }
        /// <summary>
        /// Заменять имеющиеся динамические зондирования данными из шаблонов по штампам
        /// </summary>
        bool OverwriteDynZndPoints { get; set; }
        /// <summary>
        /// Заменять имеющиейся значение крыльчаток данными из шаблонов по штампам
        /// </summary>
        bool OverwriteImpellers { get; set; }
        /// <summary>
        /// Заменять имеющиейся значение слоев УГВ по штампам
        /// </summary>
        bool OverwriteWaterHorizons { get; set; }
        /// <summary>
        /// Заменять имеющиейся значение слоев СГГ по штампам
        /// </summary>
        bool OverwriteSubsidenceTypes { get; set; }
        /// <summary>
        /// Заменять имеющиейся значение слоев РС по штампам
        /// </summary>
        bool OverwriteCarryingCapacities { get; set; }

    }
}
