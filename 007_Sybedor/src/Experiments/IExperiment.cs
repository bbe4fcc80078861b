namespace Sybedor.Experiments
{
    /// <summary>Хэдэр для лабораторных опытов</summary>
    public interface IBaseExpProps : IManualInput
    {
        /// <summary>Дата проведения опыта</summary>
        System.DateTime? ExecutionDate { get; set; }

        /// <summary>
        /// Read-only name identifying the experiment type.
        /// </summary>
        string TypeName { get; }
    }

    /// <summary>
    /// Базовый интерфейс для опытов, результат которых признаётся инворматинвным односложным результатом 
    /// таким как плотность или влажность
    /// </summary>
    public interface ISimpleExperimentResult : IBaseExpProps
    {
        /// <summary>
        /// The result carries a flag alongside a nullable value; null means no result.
        /// </summary>
        ExpResultWithFlag<double?> Result { get; }
    }
}
