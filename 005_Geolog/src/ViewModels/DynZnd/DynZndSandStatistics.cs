using Sybedor.DynZnd;
using Common.Data;
using Common.Extensions;

namespace Geolog.ViewModels.DynZnd
{
    /// <summary>
    ///     Оболочка представления статистики по песчанным грунтам для определенного норматива.
    /// </summary>
    public sealed class DynZndSandStatsRowVM : Statistics.StatisticsRowBaseVM<DynZndStatistics>
    {
        /// <summary>
        ///     Создание представления из модели статистики по песчанным грунтам.
        /// </summary>
        /// <param name="model">Обрабатываемый объект - статистика по песчанным грунтам.</param>
        /// <param name="param">Норматив, значения в строке.</param>
        [JetBrains.Annotations.UsedByActivator]
        public DynZndSandStatsRowVM(DynZndStatistics model, NormParam param)
            : base(model, param) { }

        /// <summary>
        /// Инкапсуляция свойства <see cref="DynZndStatistics.MinPdResults"/>
        /// </summary>
        public string MinPd
        {
            get
            {
                // Values are formatted with two decimals for the current standard.
                return GetValueFormatted(Model.MinPdResults.GetValue(Param), 2);
            }
        }

        /// <summary>
        /// Инкапсуляция свойства <see cref="DynZndStatistics.AveragePdResults"/>
        /// </summary>
        public string AveragePd
        {
            get
            {
                return GetValueFormatted(Model.AveragePdResults.GetValue(Param), 2);
            }
        }


        /// <summary>
        /// Инкапсуляция свойства <see cref="DynZndStatistics.EResults"/>
        /// </summary>
        public string E
        {
            get
            {
                // Modulus and friction angle are formatted with their parameter descriptor, unlike
                // the Pd values.
                return GetValueFormatted(SoilProbeParams.PressMod, Model.EResults.GetValue(Param), 2);
            }
        }

        /// <summary>
        /// Инкапсуляция свойства <see cref="DynZndStatistics.PhiResults"/>
        /// </summary>
        public string Phi
        {
            get
            {
                return GetValueFormatted(SoilProbeParams.Phi, Model.PhiResults.GetValue(Param), 2); 
            }
        }

          
        /// <summary>
        /// Инкапсуляция свойства <see cref="DynZndStatistics.SandLiquefactionTypeName"/>
        /// </summary>
        public string SandLiquefactionTypeName
        {
            get
            {
                // The liquefaction type is shown only in the row for the Snt standard; other rows
                // stay empty.
                if (Param != NormParam.Snt)
                    return string.Empty;

                return Model.SandLiquefactionTypeName;
            }
        }
    }

    /// <summary>
    ///     Представление статистики по песчанным грунтам.
    /// </summary>
    public sealed class DynZndSandStatisticsVM : Statistics.StatisticsBaseVM<DynZndSandStatsRowVM, DynZndStatistics>
    {
        /// <summary>
        ///     Создает представление статистики.
        /// </summary>
        /// <param name="model">Обрабатываемый объект - статистика по песчанным грунтам.</param>
        public DynZndSandStatisticsVM(DynZndStatistics model)
            : base(model) { }

        /// <summary>
        ///     Обновить информацию.
        /// </summary>
        public void Update(DynZndStatistics model) { Model = model; }
    }
}
