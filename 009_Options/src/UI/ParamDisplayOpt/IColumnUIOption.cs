namespace Options.UI.ParamDisplayOpt
{
    using System.Windows.Media;

    /// <summary>Опции отображения колонок в таблице параметров</summary>
    public interface IColumnUIOption
    {
        #region Public properties

        /// <summary>Цвет</summary>
        Color Color { get; }

        /// <summary>Точность (кол-во знаков после запятой)</summary>
        int Precision { get; }

        #endregion
    }
}
