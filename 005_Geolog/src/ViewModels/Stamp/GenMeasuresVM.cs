/*
 * Holds the parameters for generating a series of stamp test pressure steps and validates them for
 * a form through IDataErrorInfo. The parameters are start and final pressure, pressure step and
 * stabilization time. Validation is recomputed from the current fields on each read, so setters
 * only raise change notices. A change to one pressure announces the other pressure, the
 * measurement count and IsAllDataCorrect again, so their errors and derived values refresh.
 * NumberOfMeasurements is derived from the pressures and the step, and is null whenever those
 * inputs are invalid.
 */
using System;
using GalaSoft.MvvmLight;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Common.Utils;

namespace Geolog.ViewModels.Stamp
{
	public sealed class GenMeasuresVM : ViewModelBase, IDataErrorInfo
	{
		#region Private
		public bool IsAllDataCorrect
		{
			get
			{
				// All three validators must return empty text and a count must be computable. The
				// count is null when a pressure is invalid or when the step is not positive.
				return ((ValidateFinalPressure() == "")
				   && (ValidateStartPressure() == "")
				   && (ValidateStabilizationTime() == "")
				   && NumberOfMeasurements.HasValue);
			}
		}

		private string ValidateStartPressure()
		{
			if (StartingPressure < 0)
				return "Начальное давление должно быть неотрицательным";
			if (StartingPressure >= FinalPressure)
				return "Начальное давление должно быть меньше конечного";
			// Example: start 0.1, final 0.12 and step 0.025 give a difference of 0.02, which is
			// below 0.025, so this message is returned.
			if (FinalPressure - StartingPressure < PressureStep)
				return "Разница между начальным и конечным давлениями должна превышать шаг измерения";
			return String.Empty;
		}
		private string ValidateFinalPressure()
		{
			if (FinalPressure <= 0)
				return "Конечное давление должно быть положительным";
			if (FinalPressure <= StartingPressure)
				return "Конечное давление должно превышать начальное";
			if (FinalPressure - StartingPressure < PressureStep)
				return "Разница между начальным и конечным давлениями должна превышать шаг измерения";
			return String.Empty;
		}
		private string ValidateStabilizationTime()
		{
			if (_stabilizationTime < 0)
				return "Время условной стабилизации должно быть положительным";
			return String.Empty;
		}
		#endregion

		public GenMeasuresVM()
		{
			// The step starts at the first allowed value, 0.005, so NumberOfMeasurements can be
			// computed before the user picks a step.
			_pressureStep = AllowedGenPressureSteps.First();
		}

		private double _startingPressure;
		public double StartingPressure
		{
			get { return _startingPressure; }
			set
			{
				if (MathUtils.Equals(_startingPressure, value)) return;

				_startingPressure = value;
				RaisePropertyChanged(() => StartingPressure);

				// The two pressures are validated against each other, so the other field's error
				// text and the count are announced again.
				RaisePropertyChanged(() => FinalPressure);
				RaisePropertyChanged(() => NumberOfMeasurements);
				RaisePropertyChanged(() => IsAllDataCorrect);
			}
		}

		private double _finalPressure;
		/// <summary>
		/// Конечное давление
		/// </summary>
		public double FinalPressure
		{
			get { return _finalPressure; }
			set
			{
				if (MathUtils.Equals(_finalPressure, value)) return;
				_finalPressure = value;
				RaisePropertyChanged(() => FinalPressure);

				RaisePropertyChanged(() => StartingPressure);
				RaisePropertyChanged(() => NumberOfMeasurements);
				RaisePropertyChanged(() => IsAllDataCorrect);
			}
		}

		private double _pressureStep;
		/// <summary>
		/// Определяет шаг между последовательными измерениями давления
		/// </summary>
		public double PressureStep
		{
			get { return _pressureStep; }
			set
			{
				if (MathUtils.Equals(_pressureStep, value)) return;

				_pressureStep = value;
				RaisePropertyChanged(() => NumberOfMeasurements);
				RaisePropertyChanged(() => IsAllDataCorrect);
			}
		}

		private double _stabilizationTime;
		/// <summary>
		/// Определяет время условной стабилизации штампа после приложения нагрузки
		/// </summary>
		public double StabilizationTime
		{
			get { return _stabilizationTime; }
			set
			{
				if (MathUtils.Equals(_stabilizationTime, value)) return;
				_stabilizationTime = value;
				RaisePropertyChanged(() => IsAllDataCorrect);
			}
		}

		/// <summary>
		/// Количество измерений (нельзя изменить извне). null - некорректное состояние
		/// </summary>
		public int? NumberOfMeasurements
		{
			get
			{
				if (ValidateStartPressure() != "" || ValidateFinalPressure() != "")
					return null;
				if (PressureStep <= 0)
					return null;
				// Both ends of the range are counted: start 0, final 0.1 and step 0.025 give
				// 0.1/0.025 + 1 = 5. A range that is not a whole number of steps rounds to the
				// nearest count, so 0.11/0.025 + 1 = 5.4 gives 5.
				return (int) Math.Round((FinalPressure - StartingPressure)/PressureStep + 1);
			}
		}

		/// <summary>
		/// Delegates to the static lists of StampMeasureCollectionVM, so the form and the
		/// collection offer the same choices.
		/// </summary>
		public IEnumerable<double> AllowedGenPressureSteps
		{
			get
			{
				return StampMeasureCollectionVM.AllowedGenPressureSteps;
			}
		}

		public IEnumerable<double> PossibleGenStabilizationTimes
		{
			get
			{
				return StampMeasureCollectionVM.PossibleGenStabilizationTimes;
			}
		}

		#region Ошибки
		public string this[string propertyName]
		{
			get
			{
				// Property names are matched as literal strings. Validating any other property
				// throws, so only these three may be bound with validation.
				switch (propertyName)
				{
					case "StartingPressure":
						return ValidateStartPressure();
					case "FinalPressure":
						return ValidateFinalPressure();
					case "StabilizationTime":
						return ValidateStabilizationTime();
					default:
						throw new ApplicationException("Валидация неизвестного свойства.");
				}
			}
		}

		public string Error { get; set; }
		#endregion
	}
}
