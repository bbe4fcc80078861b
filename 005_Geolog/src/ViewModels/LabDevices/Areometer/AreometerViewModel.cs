/*
 * Exposes three correction values of an AreometerTare for editing. Each setter writes through to
 * the wrapped DataObject and reports the change by property name through Modify. The names come
 * from a nested static class that fills them once. Rows are titled by a number field.
 */
using System.Diagnostics.CodeAnalysis;
using Common.Utils;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices.Areometer;

namespace Geolog.ViewModels.LabDevices.Areometer
{
	public sealed class AreometerViewModel : BaseItemVM<AreometerTare>
	{
		#region Properties

		public double MeniskCorrection
		{
			get => DataObject.MeniskCorrection;
			set
			{
				// When MathUtils.Equals treats the value as unchanged, the setter returns before
				// the write, so a no-op edit triggers no Modify call.
				if (MathUtils.Equals(value, DataObject.MeniskCorrection))
				{
					return;
				}

				DataObject.MeniskCorrection = value;
				Modify(PropertyNames.MeniskCorrection);
			}
		}

		public double ZeroCorrection
		{
			get => DataObject.ZeroCorrection;
			set
			{
				if (MathUtils.Equals(value, DataObject.ZeroCorrection))
				{
					return;
				}

				DataObject.ZeroCorrection = value;
				Modify(PropertyNames.ZeroCorrection);
			}
		}

		public double DispergatorCorrection
		{
			get => DataObject.DispergatorCorrection;
			set
			{
				if (MathUtils.Equals(value, DataObject.DispergatorCorrection))
				{
					return;
				}

				DataObject.DispergatorCorrection = value;
				Modify(PropertyNames.DispergatorCorrection);
			}
		}

		#endregion

		public AreometerViewModel(AreometerTare areometerTare, ICollectionViewModel collectionVm)
			: base(areometerTare, collectionVm)
		{ }

		protected override string NameFieldTitle => "Номер";

		[SuppressMessage("ReSharper", "InconsistentNaming")]
		private static class PropertyNames
		{
			public static readonly string MeniskCorrection;
			public static readonly string ZeroCorrection;
			public static readonly string DispergatorCorrection;

			/// <summary>
			/// Runs once, before the names are first used. Each lambda refers to the property
			/// itself, so renaming a property keeps its string in step.
			/// </summary>
			static PropertyNames()
			{
				MeniskCorrection = CommonHelpers.GetTypePropertyName((AreometerViewModel i) => i.MeniskCorrection);
				ZeroCorrection = CommonHelpers.GetTypePropertyName((AreometerViewModel i) => i.ZeroCorrection);
				DispergatorCorrection = CommonHelpers.GetTypePropertyName((AreometerViewModel i) => i.DispergatorCorrection);
			}
		}
	}
}
