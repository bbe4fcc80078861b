using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using System.Windows.Media;
using Common.Data;
using Common.EnumExtensions;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Options;
using Options.UI;

namespace Geolog.ViewModels.OptionsVm.UI
{
    #region MyRegion

    /// <summary>
    ///   Опции UI статистики
    /// </summary>
    public sealed class StatsOptionsVM : ObservableObject
    {
        /// <summary>
        /// Subscribers are kept through WeakEventImplAction, through the OptionsChanged accessors.
        /// </summary>
        WeakEventImplAction _optionsChanged;

        public StatsOptions Model { get; private set; }

        public ObservableCollection<StatsRowOptionVM> RowsOptions { get; private set; }

        /// <summary>
        ///   Конструктор класса
        /// </summary>
        /// <param name="model"> Опции статистики</param>
        public StatsOptionsVM(StatsOptions model)
        {
            RowsOptions = new ObservableCollection<StatsRowOptionVM>();
            // Selection tracking starts empty. The Move commands stay disabled until exactly one
            // row is selected.
            SelectionData = new SelectionTrackData<StatsRowOptionVM>(null);
            MoveUpCmd = new RelayCommand(MoveUpSelected, CanMoveUpSelected, false);
            MoveDownCmd = new RelayCommand(MoveDownSelected, CanMoveDownSelected, false);
            _optionsChanged = new WeakEventImplAction();
            UpdateOptions(model);
        }

        /// <summary>
        ///   Событие, при изменении опций
        /// </summary>
        public event Action OptionsChanged
        {
            add => _optionsChanged.AddSubscriber(value);
            remove => _optionsChanged.RemoveSubscriber(value);
        }

        #region Commands

        #region MoveDown

        /// <summary>
        ///   Можно ли выполнить команду <see cref="MoveDownCmd" />
        /// </summary>
        private bool CanMoveDownSelected()
        {
            // Only a single selected row can be moved.
            if (!SelectionData.HasSingleSelection)
                return false;

            // Single throws if no row, or more than one row, has the selected Param, so Param
            // values must be unique in RowsOptions.
            var selected = RowsOptions.Single(opt => opt.Param == SelectionData.SingleSelected.Param);
            // The last row cannot move down. With 5 rows, index 4 returns false.
            return RowsOptions.IndexOf(selected) < RowsOptions.Count - 1;
        }

        /// <summary>
        ///   Команда сдвинуть демонстрируемый параметр вниз
        /// </summary>
        public ICommand MoveDownCmd { get; private set; }

        #endregion

        #region MoveUp

        /// <summary>
        ///   Можно ли выполнить команду <see cref="MoveUpCmd" />
        /// </summary>
        private bool CanMoveUpSelected()
        {
            if (!SelectionData.HasSingleSelection)
                return false;

            var selected = RowsOptions.Single(opt => opt.Param == SelectionData.SingleSelected.Param);
            // The first row (index 0) cannot move up.
            return RowsOptions.IndexOf(selected) > 0;
        }

        /// <summary>
        ///   Команда сдвинуть демонстрируемый параметр вверх
        /// </summary>
        public ICommand MoveUpCmd { get; private set; }

        /// <summary>
        ///   Выполнение команды <see cref="MoveDownCmd" />
        /// </summary>
        private void MoveDownSelected()
        {
            if (SelectionData.HasSelection)
                MoveDown(SelectionData.SingleSelected.Param);
        }

        /// <summary>
        ///   Выполнение команды <see cref="MoveUpCmd" />
        /// </summary>
        private void MoveUpSelected()
        {
            if (SelectionData.HasSelection)
                MoveUp(SelectionData.SingleSelected.Param);
        }

        /// <summary>
        ///   Сдвинуть демонстрируемый параметр вверх
        /// </summary>
        /// <param name="row"> Параметр, положение которого нужно сдвинуть</param>
        private void MoveUp(NormParam row)
        {
            // The model is reordered first. If it refuses, the view collection is left as is, so
            // both keep the same order.
            if (!Model.MoveUp(row))
                return;
            var idx = RowsOptions.IndexOf(RowsOptions.FirstOrDefault(i => i.Param == row));
            // Index 0 cannot move up. An index of -1 (Param not found) is not guarded here.
            if (idx == 0)
                return;
            RowsOptions.Move(idx, idx - 1);
            _optionsChanged.Invoke();
        }

        /// <summary>
        ///   Сдвинуть демонстрируемый параметр вниз
        /// </summary>
        /// <param name="row"> Параметр, положение которого нужно сдвинуть</param>
        private void MoveDown(NormParam row)
        {
            if (!Model.MoveDown(row))
                return;
            var idx = RowsOptions.IndexOf(RowsOptions.FirstOrDefault(i => i.Param == row));
            // The last row cannot move down.
            if (idx == RowsOptions.Count - 1)
                return;
            RowsOptions.Move(idx, idx + 1);
            // OptionsChanged is raised only after an actual move.
            _optionsChanged.Invoke();
        }

        #endregion MoveUp

        #endregion Commands

        /// <summary>
        ///   Обновить опции демонстрации строк статистики
        /// </summary>
        /// <param name="model"> Опции статистики</param>
        public void UpdateOptions(StatsOptions model)
        {
            // Replaces the whole row list. Row view-models are rebuilt over the new model, so old
            // instances (and any selection that refers to them) become stale.
            Model = model;

            RowsOptions.Clear();
            foreach (var statsRowOption in Model.Select(opt => new StatsRowOptionVM(opt, this)))
                RowsOptions.Add(statsRowOption);
            
            _optionsChanged.Invoke();
        }

        /// <summary>
        ///   Данные об выбранных параметрах в списке
        /// </summary>
        public SelectionTrackData<StatsRowOptionVM> SelectionData { get; private set; }

        /// <summary>
        /// Raised by StatsRowOptionVM when a row's colour or visibility changes.
        /// </summary>
        public void RaiseOptionsChanged()
        {
            _optionsChanged.Invoke();
        }
    }

    /// <summary>
    ///   Опции демонстрации строки статистики
    /// </summary>
    public sealed class StatsRowOptionVM : ObservableObject
    {
        readonly StatsRowOptions _model;
        private readonly StatsOptionsVM _parentOpt;
        public NormParam Param => _model.Param;


        public StatsRowOptionVM(StatsRowOptions model, StatsOptionsVM parentOpt)
        {
            _model = model;
            _parentOpt = parentOpt;
            // The description is read once, when the row is created.
            Name = Param.GetDescription();
        }

        /// <summary>
        ///   Имя колонки (опции) в UI (отображаемое)
        /// </summary>
        public string Name { get; }

        /// <summary>
        ///   Цвет соответствующего параметра
        /// </summary>
        public Color Color
        {
            get => _model.Color;
            set
            {
                // The model is updated and OptionsChanged is raised even when the value is
                // unchanged.
                _model.Color = value;
                RaisePropertyChanged(() => Color);
                _parentOpt.RaiseOptionsChanged();
            }
        }

        /// <summary>
        ///   Отображается ли параметр в UI
        /// </summary>
        public bool IsEnabled
        {
            get => _model.IsEnabled;
            set
            {
                _model.IsEnabled = value;
                RaisePropertyChanged(() => IsEnabled);
                _parentOpt.RaiseOptionsChanged();
            }
        }
    }

    #endregion
}
