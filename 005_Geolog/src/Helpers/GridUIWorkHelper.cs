using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.AdditionalControls;
using Options.UI.ParamsInfo;

namespace Geolog.Helpers
{
    /// <summary>
    /// Arranges and configures grid columns according to the parameter descriptions.
    /// </summary>
    public static class GridUIWorkHelper
    {
        private static readonly Thickness HeaderPlacementMargin = new Thickness(0);

        /// <summary>
        /// Метод работает на основе словаря. Все что есть в заголовке словаря ставиться по порядку до location. Дальшейшие параметры продолжают отсчет с игнорированием колонок происходящих до location. 
        /// А всё что не входит в словарь, перемещается после последнего параметра в словаре 
        /// </summary>
        /// <typeparam name="TParamsEnum"></typeparam>
        /// <param name="dispatcher"></param>
        /// <param name="cols"></param>
        /// <param name="colIdComparer">Функция сравнения, скрыта ли у колонки нужная в данный момент колонка</param>
        /// <param name="isColFixedFunc">Фиксирована ли колонка относительно левого края</param>
        /// <param name="isParFixedFunc">Фиксирован ли параметр</param>
        /// <param name="paramsList">Список с параметрами</param>
        /// <param name="lastFixedParamPos">Последний фиксированный параметр</param>
        /// <param name="processUnbindedParam">Delegate для обработки отбрасываемого(не присутствующего) в арг дж ПАРАМЕТРА. Возвращает количество колонок, которых вытесняет данный параметр</param>
        /// Последний фиксированный параметрт задает условный индекс, с которого начинаются сдвиги у колонок
        public static void ShowGroupColumns<TParamsEnum>(Dispatcher dispatcher, ObservableCollection<DataGridColumn> cols, Func<DataGridColumn, TParamsEnum, bool> colIdComparer,
            Func<DataGridColumn, bool> isColFixedFunc, Func<TParamsEnum, bool> isParFixedFunc,
            List<TParamsEnum> paramsList, int lastFixedParamPos, Func<TParamsEnum, int, int> processUnbindedParam = null)
        {
            // Suspends dispatcher processing so the many visibility and index changes do not
            // trigger intermediate layouts.
            using (var procDisable = dispatcher.DisableProcessing())
            {
                // Every non-fixed column is hidden first; only columns matched to a parameter
                // below become visible again.
                foreach (var col in cols.Where(it => !isColFixedFunc(it)))
                {
                    col.Visibility = Visibility.Hidden;
                }

                int unbindCount = 0;
                foreach (var grItem in paramsList.Where(it => !isParFixedFunc(it)))
                {
                    var col = cols.FirstOrDefault(it => colIdComparer(it, grItem));
                    // The position is the parameter's list index plus the fixed offset plus any
                    // shift from unbound parameters. For example, with index 3, lastFixedParamPos
                    // 1 and unbindCount 2, the position is 7.
                    var indexInGroup = paramsList.IndexOf(grItem) + lastFixedParamPos + 1 + unbindCount;
                    if (col == null)
                    {
                        if (processUnbindedParam != null)
                            unbindCount += processUnbindedParam(grItem, indexInGroup);
                        continue;
                    }
                    // Clamped because setting DisplayIndex to Count or more throws.
                    if (indexInGroup >= cols.Count)
                        indexInGroup = cols.Count - 1;
                    col.DisplayIndex = indexInGroup;
                    col.Visibility = Visibility.Visible;
                }
            }
        }

        public static void SetColumnUIParams(ParamInfo probeParamsInfo, DataGridColumn column)
        {
            //показываем описание в хедере
            if (column == null)
                throw new ArgumentNullException("column");
            var headerContent = SubSuperScriptTextControl.GetControl(probeParamsInfo, false);
            //массаж хэдера
            headerContent.Margin = HeaderPlacementMargin;
            column.Header = headerContent;
            var doubleColumn = column as DoubleColumn;
            if (doubleColumn != null)
            {
                // For DoubleColumn, IsViewOnly is set instead of DataGridColumn.IsReadOnly.
                doubleColumn.IsViewOnly = probeParamsInfo.IsReadOnly;
            }
            else
            {
                column.IsReadOnly = probeParamsInfo.IsReadOnly;
            }
            column.Width = new DataGridLength(probeParamsInfo.DefaultWidth, DataGridLengthUnitType.Pixel);
            // MinWidth equals the default width, so the column cannot be shrunk below its initial
            // size.
            column.MinWidth = probeParamsInfo.DefaultWidth;
            var toolTipColumn = column as ToolTipColumn;
            if (toolTipColumn != null)
            {
                toolTipColumn.ToolTip = probeParamsInfo.Description;
            }
        }
    }
}
