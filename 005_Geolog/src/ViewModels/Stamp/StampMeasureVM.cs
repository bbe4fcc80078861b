/*
 * Binds a stamp test's measurement list to an editable grid. StampMeasureCollectionVM mirrors a
 * List<StampMeasurement> model: inserts, removals and clears on the observable collection are
 * applied to the model list at the same index, so the two stay aligned. Row edits, deletions and
 * inserts of new rows first take an XML snapshot of the list and pass it to the СollectionChanged
 * event, so listeners get the previous state. Measurements must be set before items are added or
 * LoadFromModel is called. Step and inclusion depend on neighbouring rows, so the collection
 * announces them again on the rows they affect.
 */
using System;
using GalaSoft.MvvmLight;
using JetBrains.Annotations;
using Sybedor.Stamp;
using Common.Utils;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using Geolog.Helpers;

namespace Geolog.ViewModels.Stamp
{
	public static class XmlExtensions
	{
		/// <summary>
		/// Round-trips the list through XmlSerializer. This text is the snapshot passed to
		/// СollectionChanged, and DeSerialize turns it back into a list.
		/// </summary>
		public static string Serialize(this List<StampMeasurement> measures)
		{
			var serializer = new XmlSerializer(typeof(List<StampMeasurement>));

			using (var writer = new StringWriter())
			{
				serializer.Serialize(writer, measures);

				return writer.ToString();
			}
		}

		public static List<StampMeasurement> DeSerialize(this string xmlMeasures)
		{
			List<StampMeasurement> results;
			var serializer = new XmlSerializer(typeof(List<StampMeasurement>));
			using (StringReader reader = new StringReader(xmlMeasures))
			{
				 results =(List<StampMeasurement>) serializer.Deserialize(reader);
			}

			return results;
		}
	}

	public sealed class StampMeasureCollectionVM : System.Collections.ObjectModel.ObservableCollection<StampMeasureVM>
	{
		public StampMeasureCollectionVM()
		{
			SelectionData = new SelectionTrackData<StampMeasureVM>(null);
		}

		public SelectionTrackData<StampMeasureVM> SelectionData { get; private set; }

		public void DeleteSelected()
		{
			if (!SelectionData.HasSelection) return;
			// The snapshot is taken before the removal, so listeners receive the list as it was.
			var dataString = DataString;
		    // The selection is copied to an array so that the loop does not enumerate it while
		    // items are removed from the collection.
		    foreach (var item in SelectionData.Selected.ToArray())
			{
				this.Remove(item);
			}
            ExecuteCollectionChanged(dataString);
		}
		// save measurement collection in xml string
		public string DataString
		{
			get { return Measurements.Serialize(); }
		}

		public bool CanSelectedMeasurementsBeDeleted()
		{
			return (Measurements.Any() && SelectionData.HasSelection);
		}

		protected override void InsertItem(int index, StampMeasureVM item)
		{
			// The back reference is set before the base insert, so the row can reach its
			// collection as soon as the insert is announced.
			item.MeasurementsCollection = this;
			base.InsertItem(index, item);

			// вставка - делаем запись в модели
			if (item.StampMeasurement == null)
			{
				// A row without a model, such as one made by the grid's new-row constructor, gets
				// a fresh StampMeasurement at the same index and raises a change carrying the
				// snapshot from before the insert.
				var dataString = DataString;

				Measurements.Insert(index, new StampMeasurement());
				item.StampMeasurement = Measurements[index];
			    ExecuteCollectionChanged(dataString);
			}
			else
			{
				// A row that already has a model gets a clone inserted, so the list holds its own
				// copy, and the row is pointed at that copy.
				Measurements.Insert(index, (StampMeasurement)item.StampMeasurement.Clone());
				item.StampMeasurement = Measurements[index];
			}
		}

		protected override void RemoveItem(int index)
		{
			// удаляем запись в модели
			Measurements.RemoveAt(index);

			base.RemoveItem(index);
		}

		protected override void ClearItems()
		{
			// удаляем все записи в модели
			Measurements.Clear();

			base.ClearItems();
		}

		/// <summary>
		/// Items.Clear and Items.Add bypass ClearItems and InsertItem, so the model list is not
		/// touched and no collection-change notification is raised while the rows are rebuilt from
		/// it.
		/// </summary>
		public void LoadFromModel()
		{
			Items.Clear();

			foreach (StampMeasurement measurement in Measurements)
			{
				Items.Add(new StampMeasureVM(measurement, this));
			}
		}

		public double GetStep(StampMeasureVM measureVM)
		{
			var index = Items.IndexOf(measureVM);
			// The first row's step is its shift itself. Example: shifts 0.5, 1.2 and 2.0 give
			// steps 0.5, 0.7 and 0.8.
			if (index == 0) return measureVM.Shift;

			var prevMeasurement = Items[index - 1];
			return measureVM.Shift - prevMeasurement.Shift;
		}

		public void RaiseItemShiftChanged(StampMeasureVM changedMeasurement)
		{
			// если это было последнее, то ниче не делаем
			// иначе пересчитываем шаг у следующего (виртуальное свойство Step)
			if (Items.Last() == changedMeasurement)
			    return;

			var index = Items.IndexOf(changedMeasurement);
			var nextMeasurement = Items[index + 1];
			nextMeasurement.RefreshStep();
		}

        public event Action<StampMeasureCollectionVM, string> СollectionChanged;

		/// <summary>
        /// возбуждает событие смены коллекции измерений в Xml формате.
        /// </summary>
        /// <param name="xmlOldMeasures">xml строка с измерениями до</param>
		public void ExecuteCollectionChanged(string xmlOldMeasures)
        {
            if(СollectionChanged != null)
                СollectionChanged(this, xmlOldMeasures);
        }

		#region Models

		[NotNull]
		public List<StampMeasurement> Measurements { get; set; }

		/// <summary>
		/// Choices offered for the pressure step. GenMeasuresVM starts from the first one.
		/// </summary>
		public static IEnumerable<double> AllowedGenPressureSteps
		{
			get
			{
				yield return 0.005;
				yield return 0.010;
				yield return 0.025;
				yield return 0.050;
				yield return 0.100;
			}
		}

		/// <summary>
		/// Возвращает разрешенные времена условной стабилизации для штампового испытания.
		/// </summary>
		public static IEnumerable<double> PossibleGenStabilizationTimes
		{
			get
			{
				yield return 0.5;
				yield return 1.0;
				yield return 2.0;
				yield return 2.5;
				yield return 3.0;
				yield return 4.0;
			}
		}

		#endregion

		/// <summary>
		/// Производит действие с измерениями (включает/исключает)
		/// </summary>
		/// <param name="measurement">измерение, к которому производится действие</param>
		/// <param name="value">Вид действия (true - включить)</param>
		public void CheckedAction(StampMeasureVM measurement, bool value)
		{
			// Included rows are treated as one contiguous range from minIndex to maxIndex. A value
			// of -1 means no row is included.
			int minIndex = Measurements.FindIndex(m => m.IsIncludedInCalculations);
			int maxIndex = Measurements.FindLastIndex(m => m.IsIncludedInCalculations);
			int selectedIndex = Measurements.IndexOf(measurement.StampMeasurement);

			if (value)
			{
				// Including a row extends the range to reach it. With rows 3 to 5 included,
				// checking row 1 includes rows 1 and 2. Checking row 7 includes rows 5 to 7. A row
				// already inside the range changes nothing.
				if (minIndex == -1)
					measurement.StampMeasurement.IsIncludedInCalculations = true;
				else
				{
					if (selectedIndex < minIndex)
					{
						for (int i = selectedIndex; i < minIndex; i++) Measurements[i].IsIncludedInCalculations = true;
					}
					else if (selectedIndex > maxIndex)
					{
						for (int i = maxIndex; i <= selectedIndex; i++) Measurements[i].IsIncludedInCalculations = true;
					}

					//else если выделен промежуток - ничего не делать
				}
			}
			else
			{
				// Excluding a row cuts the range at that row: with rows 2 to 6 included,
				// unchecking row 4 excludes rows 4, 5 and 6. When a single row is included, only
				// that row may be unchecked, and any other index throws.
				if (minIndex == maxIndex)
				{
					if (minIndex == selectedIndex)
						measurement.StampMeasurement.IsIncludedInCalculations = false;
					else throw new Exception("Ошибка при исключении штамповых измерний");
				}
				else if ((selectedIndex >= minIndex) && (selectedIndex <= maxIndex))
					for (int i = selectedIndex; i <= maxIndex; i++)
						Measurements[i].IsIncludedInCalculations = false;

				// else если выделен промежуток - ничего не делать
			}

			// Every row is announced again, because one action can change the flag on many rows.
			foreach (StampMeasureVM measureVM in Items)
				measureVM.RefreshInclusion();
		}
	}

	public sealed class StampMeasureVM : ViewModelBase
	{
		[UsedByDataGridNewRow]
		public StampMeasureVM()
		{
			// конструктор для добавления в таблицу
		}

		public StampMeasureVM(StampMeasurement measurement, StampMeasureCollectionVM parentCollection)
		{
			StampMeasurement = measurement;
			MeasurementsCollection = parentCollection;
		}

		#region Svойства, измеряемые пользователем
		public double Pressure
		{
			get { return StampMeasurement.Pressure; }
			set
			{
				if (MathUtils.Equals(StampMeasurement.Pressure, value)) return;
                // The snapshot is taken before the model changes, so the event carries the old
                // values.
                var oldMeasurementsStr = MeasurementsCollection.DataString;
				StampMeasurement.Pressure = value;
                if (MeasurementsCollection != null)
					MeasurementsCollection.ExecuteCollectionChanged(oldMeasurementsStr);
			}
		}

		public double Shift
		{
			get { return StampMeasurement.Shift; }
			set
			{
				if (MathUtils.Equals(StampMeasurement.Shift, value)) return;
			    var oldMeasurementsStr = MeasurementsCollection.DataString;
				StampMeasurement.Shift = value;
				if (MeasurementsCollection != null)
				{
					// A change of shift alters the next row's step as well as this row's own step.
					MeasurementsCollection.RaiseItemShiftChanged(this);
					MeasurementsCollection.ExecuteCollectionChanged(oldMeasurementsStr);
				}
				RaisePropertyChanged(() => Step);
			}
		}

		public double StabilizationTime
		{
			get { return StampMeasurement.StabilizationTime; }
			set
			{
				if (MathUtils.Equals(StampMeasurement.StabilizationTime, value)) return;
                var oldMeasurementsStr = MeasurementsCollection.DataString;
				StampMeasurement.StabilizationTime = value;
                if (MeasurementsCollection != null)
					MeasurementsCollection.ExecuteCollectionChanged(oldMeasurementsStr);
			}
		}

		public bool IsIncludedInCalculations
		{
			get { return StampMeasurement.IsIncludedInCalculations; }
			set
			{
				if (StampMeasurement.IsIncludedInCalculations == value) return;
                var oldMeasurementsStr = MeasurementsCollection.DataString;
				// The collection, not this setter, writes the model flag, so the contiguous-range
				// rule is applied.
				if (MeasurementsCollection != null)
					MeasurementsCollection.CheckedAction(this, value);
				if (MeasurementsCollection != null)
					MeasurementsCollection.ExecuteCollectionChanged(oldMeasurementsStr);
			}
		}
		#endregion
		/// <summary>
		/// Рассчитываемое свойство, представляющее собой разницу
		/// между смещением текущего измерения и смещением предыдущего
		/// </summary>
		public double Step
		{
			get
			{
				// Without a collection the step is reported as 0.
				return MeasurementsCollection != null
					? MeasurementsCollection.GetStep(this)
					: 0;
			}
		}

		/// <summary>
		/// ViewModel коллекции измерений штампа.
		/// </summary>
		public StampMeasureCollectionVM MeasurementsCollection { private get; set; }
		// StampMeasurement - модель одного измерения
		// Pressure, Shift и IsIncludedInCalculations - свойства этой модели
		[NotNull]
		public StampMeasurement StampMeasurement { get; set; }

		public void RefreshStep()
		{
			RaisePropertyChanged(() => Step);
		}

		public void RefreshInclusion()
		{
			RaisePropertyChanged(() => IsIncludedInCalculations);
		}
	}
}
