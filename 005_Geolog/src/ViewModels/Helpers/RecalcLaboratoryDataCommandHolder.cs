/*
 * Regenerates laboratory measurements for soil experiments whose values were entered by hand. Each
 * regenerated experiment is cleared and refilled with parallels built from a randomly chosen box,
 * ring or pycnometer and random weights, back-solved so the parallels reproduce the experiment's
 * stored result. The command is enabled only while a project is open. Executing it sends a modal
 * dialog message, and all the work runs in the callback: it saves the dialog settings into the
 * options, then processes each experiment kind whose Recalc flag is set, in a fixed order. The
 * devices come from the shared collections in the model reached through VMLocator.
 */
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Experiments;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Shift;
using Geolog.ViewModels.Experiments.PhysicalExperiment.Pr;
using Geolog.ViewModels.Experiments.PhysicalExperiment.Ps;
using Geolog.ViewModels.Experiments.PhysicalExperiment.WBase;
using Geolog.ViewModels.LabDevices.Buksa;
using Geolog.ViewModels.LabDevices.Pycnometer;
using Geolog.ViewModels.LabDevices.Ring;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;
using Common.Utils;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Options.Other;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Geolog.ViewModels.Helpers
{
	/// <summary>
	/// Stateless apart from the command; every helper is static and works on the model reached
	/// through VMLocator.
	/// </summary>
	public sealed class RecalcLaboratoryDataCommandHolder
	{
		#region Constructors

		public RecalcLaboratoryDataCommandHolder()
		{
			// The WPF flavour of RelayCommand re-queries CanRecalcLaboratoryData through WPF's
			// command manager, so the command enables itself once a project is opened.
			RecalcLaboratoryDataCmd = new RelayCommand(ShowRecalcLaboratoryDataDialog, CanRecalcLaboratoryData, false);
		}

		#endregion

        #region Properties

		public RelayCommand RecalcLaboratoryDataCmd { get; private set; }
		/// <summary>
		/// Read through the locator on every access, so the helpers always see the currently loaded
		/// model rather than a captured one.
		/// </summary>
		private static GeoModelVM ModelVM { get { return VMLocator.ModelStatic; } }

        #endregion

		#region Command

		/// <summary>
		/// Проверка досутпности
		/// </summary>
		private static bool CanRecalcLaboratoryData()
		{
			// Every branch of the callback walks ProjectData, which is only meaningful with an
			// open project.
			return ModelVM.IsProjectOpened;
		}

		#endregion
        #region ShowRecalcLaboratoryDataDialog

        /// <summary>
        /// The dialog VM is created fresh each time; the callback receives it back together with
        /// the user's confirmation.
        /// </summary>
        private static void ShowRecalcLaboratoryDataDialog()
        {
            // Посылает сообщение для создания диалогового окна
            Messenger.Default.Send(
                new ModalDialogMessage<RecalcLaboratoryDataDialogVM>(
                    new RecalcLaboratoryDataDialogVM(), RecalcLaboratoryDataDialogCallback));
        }

		/// <summary>
		/// Обработчик сообщения от диалогового окна для пересчета данных в лабораторных опытах.
		/// </summary>
		/// <param name="confirmed">Продолжить Да/Нет</param>
		/// <param name="dialogVm">Viewmodel пересчета</param>
		private static void RecalcLaboratoryDataDialogCallback(bool confirmed, RecalcLaboratoryDataDialogVM dialogVm)
		{
			// Выход из обработчика если нажата кнопка Отмена
			if (!confirmed)
				return;
            // Перенос данных в конфигурацию
            var options = VMLocator.GlobalStatic.Options.Other.RecalcLaboratoryDataDialogState;
            // The settings are saved before any recalculation runs, and only when the user
            // confirmed, so the next dialog can start from the same ranges.
            options.WData = dialogVm.WData;
            options.WlData = dialogVm.WlData;
            options.WpData = dialogVm.WpData;
            options.WCompressData = dialogVm.WCompressData;
            options.WShiftData = dialogVm.WShiftData;
            options.PData = dialogVm.PData;
            options.PsData = dialogVm.PsData;
            // Пересчет данных.
            double? W;
            // These locals are reused by every branch below; each branch overwrites them before
            // reading them.
            List<double> Di;
            double? Ksi;
            double? P;
            double? Ps;
            // Влажность
            if (dialogVm.WData.Recalc)
            {
                // The box found here only proves the box collection is not empty. Each parallel
                // later picks its own random box in RecalcWet.
                var devBuksa = GetRandomBuksa();
                if (devBuksa != null)
                {
                    // Only experiments still marked manual are taken. Each one that gets parallels
                    // is switched to non-manual below, so a second run skips it.
                    var soils = ModelVM.ProjectData.SoilProbeCollectionVM.ViewModelCollection.Where(soil => soil.WExp != null && soil.WExp.IsManual);
                    foreach (var soil in soils)
                    {
                        // The result is read after ClearAll; the new parallels are centred on
                        // whatever value Result holds at that point. If it is null, CalcDi returns
                        // null and the experiment stays cleared and still manual.
                        soil.WExp.ClearAll();
                        W = soil.WExp.Result;
                        if ((Di = CalcDi(W, dialogVm.WData)) != null)
                        {
                            // Ksi is the average offset of the random targets from W. Subtracting
                            // it from each Di makes the targets average exactly W. Example: W =
                            // 0.20, Di = 0.19 and 0.22, average 0.205, so Ksi = 0.005 and the
                            // targets become 0.185 and 0.215, averaging 0.20.
                            Ksi = MathUtils.Average(Di.ToArray()) - W;
                            // This loop is bounded by Di.Count, since CalcDi may skip a null
                            // difference.
                            for (int i = 0; i < Di.Count; i++)
                            {
                                // Set inside the loop, so the flag changes only when at least one
                                // parallel is actually added.
                                soil.WExp.IsManual = false;
                                RecalcWet(soil.WExp.AddParallel(), Ksi, Di[i], dialogVm.WData.WeightFrom, dialogVm.WData.WeightTo);
                            }
                        }
                    }
                }
                else
                {
                    // A missing device only skips this kind of experiment; the branches after it
                    // still run.
                    MsgSender.Error(Resources.NotFoundLaboratoryDevice);
                }
            }
            // Влажность на границе раскатывания
            if (dialogVm.WlData.Recalc)
            {
                var devBuksa = GetRandomBuksa();
                if (devBuksa != null)
                {
                    var soils = ModelVM.ProjectData.SoilProbeCollectionVM.ViewModelCollection.Where(soil => soil.Wl != null && soil.Wl.IsManual);
                    foreach (var soil in soils)
                    {
                        soil.Wl.ClearAll();
                        W = soil.Wl.Result;
                        if ((Di = CalcDi(W, dialogVm.WlData)) != null)
                        {
                            Ksi = MathUtils.Average(Di.ToArray()) - W;
                            for (int i = 0; i < Di.Count; i++)
                            {
                                soil.Wl.IsManual = false;
                                RecalcWet(soil.Wl.AddParallel(), Ksi, Di[i], dialogVm.WlData.WeightFrom, dialogVm.WlData.WeightTo);
                            }
                        }
                    }
                }
                else
                {
                    MsgSender.Error(Resources.NotFoundLaboratoryDevice);
                }
            }
            // Влажность на границе текучести 
            if (dialogVm.WpData.Recalc)
            {
                var devBuksa = GetRandomBuksa();
                if (devBuksa != null)
                {
                    var soils = ModelVM.ProjectData.SoilProbeCollectionVM.ViewModelCollection.Where(soil => soil.Wp != null && soil.Wp.IsManual);
                    foreach (var soil in soils)
                    {
                        soil.Wp.ClearAll();
                        W = soil.Wp.Result;
                        if ((Di = CalcDi(W, dialogVm.WpData)) != null)
                        {
                            Ksi = MathUtils.Average(Di.ToArray()) - W;
                            for (int i = 0; i < Di.Count; i++)
                            {
                                soil.Wp.IsManual = false;
                                RecalcWet(soil.Wp.AddParallel(), Ksi, Di[i], dialogVm.WpData.WeightFrom, dialogVm.WpData.WeightTo);
                            }
                        }
                    }
                }
                else
                {
                    MsgSender.Error(Resources.NotFoundLaboratoryDevice);
                }
            }
            // Уплотнение
            if (dialogVm.WCompressData.Recalc)
            {
                var devBuksa = GetRandomBuksa();
                if (devBuksa != null)
                {
                    // Compression holds two moisture experiments. They are filtered and processed
                    // separately with the same settings, so one can be recalculated while the
                    // other has no manual data.
                    var soils = ModelVM.ProjectData.SoilProbeCollectionVM.ViewModelCollection
                                       .Where(soil => soil.Compression != null && soil.Compression.Wexperiment1 != null && soil.Compression.Wexperiment1.IsManual);
                    foreach (var soil in soils)
                    {
                        soil.Compression.Wexperiment1.ClearAll();
                        W = soil.Compression.Wexperiment1.Result;
                        if ((Di = CalcDi(W, dialogVm.WCompressData)) != null)
                        {
                            Ksi = MathUtils.Average(Di.ToArray()) - W;
                            for (int i = 0; i < Di.Count; i++)
                            {
                                soil.Compression.Wexperiment1.IsManual = false;
                                RecalcWet(soil.Compression.Wexperiment1.AddParallel(), Ksi, Di[i], dialogVm.WCompressData.WeightFrom, dialogVm.WCompressData.WeightTo);
                            }
                        }
                    }
                    soils = ModelVM.ProjectData.SoilProbeCollectionVM.ViewModelCollection
                                    .Where(soil => soil.Compression != null && soil.Compression.Wexperiment2 != null && soil.Compression.Wexperiment2.IsManual);
                    foreach (var soil in soils)
                    {
                        soil.Compression.Wexperiment2.ClearAll();
                        W = soil.Compression.Wexperiment2.Result;
                        if ((Di = CalcDi(W, dialogVm.WCompressData)) != null)
                        {
                            Ksi = MathUtils.Average(Di.ToArray()) - W;
                            for (int i = 0; i < Di.Count; i++)
                            {
                                soil.Compression.Wexperiment2.IsManual = false;
                                RecalcWet(soil.Compression.Wexperiment2.AddParallel(), Ksi, Di[i], dialogVm.WCompressData.WeightFrom, dialogVm.WCompressData.WeightTo);
                            }
                        }
                    }
                }
                else
                {
                    MsgSender.Error(Resources.NotFoundLaboratoryDevice);
                }
            }
            // Сдвиг
            if (dialogVm.WShiftData.Recalc)
            {
                var devBuksa = GetRandomBuksa();
                if (devBuksa != null)
                {
                    // Shift measures are not replaced by new parallels. The box and weights of
                    // each existing measure are rewritten in place, so no IsManual filter applies
                    // here.
                    var soils = ModelVM.ProjectData.SoilProbeCollectionVM.ViewModelCollection.Where(soil => soil.ContainsShiftExperiment());
                    foreach (var soil in soils)
                    {
                        var experiments = soil.GetExistShiftExperiments();
                        foreach (var expVm in experiments)
                        {
                            foreach (var shiftMeasure in expVm.CollectionVM)
                            {
                                // Measures without a moisture value cannot be back-solved and keep
                                // their current data.
                                if (shiftMeasure.W == null)
                                    continue;
                                double? diff = MathUtils.RandomDoubleAtInterval(dialogVm.WShiftData.DifferenceMeasureFrom, dialogVm.WShiftData.DifferenceMeasureTo);
                                // Math.Pow(-1, 1) is -1, so preWet = W - diff/2. In the steps that
                                // follow, wetGroundWeight = preWet - W and preDry = preWet -
                                // wetGroundWeight, which works out to W itself. The random
                                // difference therefore only decides whether the measure is
                                // processed: a null range result skips it.
                                double? preWet = diff == null ? null : (double?)(shiftMeasure.W.Value + Math.Pow(-1, 1) * (diff.Value / 2));
                                double? wetGroundWeight = null;
                                if (preWet != null)
                                    wetGroundWeight = preWet.Value - shiftMeasure.W.Value;
                                if (preWet == null)
                                    continue;
                                // The branch check above guarantees the collection is not empty,
                                // so this box is not null.
                                var buksa = GetRandomBuksa();
                                shiftMeasure.BuksaViewModel = buksa;
                                double? preWetGroundWeight = MathUtils.RandomDoubleAtInterval(dialogVm.WShiftData.WeightFrom, dialogVm.WShiftData.WeightTo);
                                // The stored wet weight includes the box weight. Example: a random
                                // soil weight of 50 on a box of 20 gives 70.
                                shiftMeasure.WetGroundWeight = preWetGroundWeight == null || buksa.Weight == null ? null : (double?)Math.Round((double)(preWetGroundWeight + buksa.Weight), 2);
                                double? preDry = null;
                                if (wetGroundWeight != null)
                                    preDry = preWet.Value - wetGroundWeight;
                                double? preDryGroundWeight;
                                if (preDry.HasValue == false || buksa.Weight.HasValue == false)
                                {
                                    preDryGroundWeight = null;
                                }
                                else
                                    preDryGroundWeight = preDry * buksa.Weight;

                                double? dryGroundWeight;
                                // dry = (wet + W*box) / (W + 1) is the moisture formula W = (wet -
                                // dry) / (dry - box) solved for dry. Example: wet 70, box 20, W =
                                // 0.25 gives 75 / 1.25 = 60, and (70 - 60) / (60 - 20) = 0.25.
                                if (shiftMeasure.WetGroundWeight.HasValue == false || preDryGroundWeight.HasValue == false)
                                {
                                    dryGroundWeight = null;
                                }
                                else
                                    dryGroundWeight = (shiftMeasure.WetGroundWeight.Value + preDryGroundWeight.Value) / (preDry.Value + 1);

                                shiftMeasure.DryGroundWeight = dryGroundWeight == null ? null : (double?)Math.Round((double)dryGroundWeight, 2);
                            }
                        }
                    }
                }
                else
                {
                    MsgSender.Error(Resources.NotFoundLaboratoryDevice);
                }
            }
            // Плотность
            if (dialogVm.PData.Recalc)
            {
                // Density parallels draw their own ring in RecalcPr; this one only confirms that
                // rings exist.
                var devRing = GetRandomRing();
                if (devRing != null)
                {
                    var soils = ModelVM.ProjectData.SoilProbeCollectionVM.ViewModelCollection.Where(soil => soil.Pr != null && soil.Pr.IsManual);
                    foreach (var soil in soils)
                    {
                        soil.Pr.ClearAll();
                        P = soil.Pr.Result;
                        if ((Di = CalcDi(P, dialogVm.PData)) != null)
                        {
                            Ksi = MathUtils.Average(Di.ToArray()) - P;
                            for (int i = 0; i < Di.Count; i++)
                            {
                                soil.Pr.IsManual = false;
                                RecalcPr(soil.Pr.AddParallel(), Ksi, Di[i]);
                            }
                        }
                    }
                }
                else
                {
                    MsgSender.Error(Resources.NotFoundLaboratoryDevice);
                }
            }
            // Плотность твердых частиц 
            if (dialogVm.PsData.Recalc)
            {
                // Same scheme with pycnometers. The weight and temperature ranges from the dialog
                // are passed through so each parallel gets its own random values.
                var devPycnometer = GetRandomPycnometer();
                if (devPycnometer != null)
                {
                    var soils = ModelVM.ProjectData.SoilProbeCollectionVM.ViewModelCollection.Where(soil => soil.PsExp != null && soil.PsExp.IsManual);
                    foreach (var soil in soils)
                    {
                        soil.PsExp.ClearAll();
                        Ps = soil.PsExp.Result;
                        if ((Di = CalcDi(Ps, dialogVm.PsData)) != null)
                        {
                            Ksi = MathUtils.Average(Di.ToArray()) - Ps;
                            for (int i = 0; i < Di.Count; i++)
                            {
                                soil.PsExp.IsManual = false;
                                RecalcPs(soil.PsExp.AddParallel(), Ksi, Di[i], dialogVm.PsData.WeightFrom, dialogVm.PsData.WeightTo, dialogVm.PsData.TemperatureFrom, dialogVm.PsData.TemperatureTo);
                            }
                        }
                    }
                }
                else
                {
                    MsgSender.Error(Resources.NotFoundLaboratoryDevice);
                }
            }
		}

		#region Другие методы

		/// <summary>
		/// Пересчет Wexp.
		/// </summary>
		/// <param name="parallel">Параллель Wexp опыта</param>
		/// <param name="ksi">Ksi.</param>
		/// <param name="Di">Di.</param>
		/// <returns><c>true</c>, если были данные для обработки, иначе <c>false</c></returns>
		private static bool RecalcWet(WParallelVM parallel, double? ksi, double Di, double? weightFrom, double? weightTo)
		{
			// Each parallel gets an independently chosen box, so parallels of one experiment can
			// use different boxes.
			var devBuksa = GetRandomBuksa();
			if (devBuksa == null)
				return false;

			parallel.TareData.TareVm = devBuksa;

			double? differenceM, differenceTWV, differenceTDV, recalcValue;
			double? weight = MathUtils.RandomDoubleAtInterval(weightFrom, weightTo);
			// The wet weight is the random soil weight plus the box weight, rounded to two
			// decimals. A null range or a box without a weight leaves it null, and the dry weight
			// then also ends up null.
			parallel.WetGroundWeight = weight == null || devBuksa.Weight == null ? null : (double?)Math.Round((double)weight + devBuksa.Weight.Value, 2);
			differenceM = null;
			if (ksi != null)
				differenceM = Di - ksi.Value;
			differenceTWV = differenceM * devBuksa.Weight;
			differenceTDV = differenceM + 1;
			// This solves w = (wet - dry) / (dry - box) for dry with w = differenceM. Example: wet
			// 70, box 20, differenceM 0.25 gives (70 + 5) / 1.25 = 60.
			recalcValue = (parallel.WetGroundWeight + differenceTWV) / (differenceTDV);

			parallel.DryGroundWeight = recalcValue == null ? null : (double?)Math.Round((double)recalcValue, 2);
			// True means a box was available. It stays true even when a null weight left the dry
			// weight empty.
			return true;
		}

		/// <summary>
		/// Пересчет Pr.
		/// </summary>
		/// <param name="parallel">Параллель Pr опыта</param>
		/// <param name="ksi">Ksi.</param>
		/// <param name="Di">Di.</param>
		/// <returns><c>true</c>, если были данные для обработки, иначе <c>false</c></returns>
		private static bool RecalcPr(PrParallelViewModel parallel, double? ksi, double Di)
		{
			// The ring found by the caller is not reused; a new random ring is chosen for each
			// parallel.
			var devRing = GetRandomRing();
			if (devRing == null)
				return false;
			parallel.RingViewModel = devRing;

			double? Vgr = null;
			if (ksi != null)
				Vgr = Di - ksi.Value;

			// The ring-plus-soil weight is computed so that (weight with soil - ring weight) /
			// volume gives the target density. Example: volume 50, density 1.9, ring weight 30
			// gives 95 + 30 = 125.
			double? main = devRing.Volume * Vgr;
			double? result = main + devRing.Weight;
			parallel.RingWeightWithSoil = result == null ? null : (double?)Math.Round((double)result, 2);
			return true;
		}

		/// <summary>
		/// Пересчет Ps.
		/// </summary>
		/// <param name="parallel">Параллель Ps опыта</param>
		/// <param name="ksi">Ksi.</param>
		/// <param name="Di">Di.</param>
		/// <returns><c>true</c>, если были данные для обработки, иначе <c>false</c></returns>
		private static bool RecalcPs(PsParallelViewModel parallel, double? ksi, double Di, double? weightFrom, double? weightTo, double? tempFrom, double? tempTo)
		{
			var devPsycnometer = GetRandomPycnometer();
			if (devPsycnometer == null)
				return false;

			parallel.TareData.TareVm = devPsycnometer;

			// The soil weight is rounded for display, but the unrounded value is used in the
			// formula below, so the stored weights can differ slightly from an exact
			// back-calculation.
			double? weight = MathUtils.RandomDoubleAtInterval(weightFrom, weightTo);
			parallel.WeightOfSoil = weight == null ? null : (double?)Math.Round((double)weight, 2);

			double? temperature = MathUtils.RandomDoubleAtInterval(tempFrom, tempTo);
			parallel.Temperature = temperature == null ? null : (double?)Math.Round((double)temperature, 2);

			double? Vgr = null;
			if (ksi != null)
				Vgr = Di - ksi.Value;

			// weight with soil and water = m + m1 - m*water density / target. Example: m 15,
			// pycnometer with water 150, water density 1, target 2.5 gives 15 + 150 - 6 = 159.
			double? main = weight + devPsycnometer.WeightWithWater;
			double? rightPart = devPsycnometer.WaterDensity * weight / Vgr;
			double? result = main - rightPart;

			parallel.WeightWithSoilAndWater = result == null ? null : (double?)Math.Round((double)result, 2);
			return true;
		}

		/// <summary>
		/// Автоматический расчет Di.
		/// </summary>
		/// <param name="expResult">Результат Wexp опыта</param>
		/// <param name="recalcData">Конфигурация: минимальная и максимальная разность между
		/// контрольным и параллельными опытами</param>
		/// <returns>Список из доступных Di.</returns>
		private static List<double> CalcDi(double? expResult, RecalcExperimentData recalcData)
		{
			// A null result yields null rather than an empty list, and the caller then adds no
			// parallels.
			if (expResult == null)
				return null;

			var DiCollection = new List<double>();
			// MeasureCount sets how many targets are attempted. A draw that returns null is
			// dropped, so the list can come back shorter, or even empty.
			for (int i = 0; i < recalcData.MeasureCount; i++)
			{
				double? difference = MathUtils.RandomDoubleAtInterval(recalcData.DifferenceMeasureFrom, recalcData.DifferenceMeasureTo);
				if (difference != null)
				{
					// Targets alternate around the result: i = 0 gives result - d/2, i = 1 gives
					// result + d/2, and so on. A pair therefore brackets the result with a spread
					// near the drawn difference.
					DiCollection.Add(expResult.Value + Math.Pow(-1, i + 1) * (difference.Value / 2));
				}
			}
			return DiCollection;
		}

		/// <summary>
		/// Возвращает случайную буксу лабоартория (если она есть)
		/// </summary>
		/// <returns>Буксу</returns>
		private static BuksaViewModel GetRandomBuksa()
		{
			// The device lists are shared laboratory data, not per project, so every soil draws
			// from the same set.
			var buksaList = ModelVM.SharedData.BuksaCollectionViewModel.ViewModelCollection;
			if (buksaList.Count == 0)
				return null;

			// A new Random is created on each call; the pick is a uniform index into the current
			// list.
			var random = new Random();
			// The upper bound of Next is exclusive, so the index always falls inside the list.
			int num = random.Next(0, buksaList.Count);

			return buksaList[num];
		}

		/// <summary>
		/// Возвращает случайное кольцо лабоартория (если она есть)
		/// </summary>
		/// <returns>Кольцо</returns>
		private static RingViewModel GetRandomRing()
		{
			var ringList = ModelVM.SharedData.RingCollectionViewModel.ViewModelCollection;
			if (ringList.Count == 0)
				return null;

			// Same selection scheme as for boxes, over the ring collection.
			var random = new Random();
			int num = random.Next(0, ringList.Count);

			return ringList[num];
		}

		/// <summary>
		/// Возвращает случайный пикнометр лабоартория (если он есть)
		/// </summary>
		/// <returns>Пикнометр</returns>
		private static PycnometerViewModel GetRandomPycnometer()
		{
			var pycnometerList = ModelVM.SharedData.PycnometerCollectionViewModel.ViewModelCollection;
			if (pycnometerList.Count == 0)
				return null;

			// Same selection scheme, over the pycnometer collection; null tells the callers that
			// none exist.
			var random = new Random();
			int num = random.Next(0, pycnometerList.Count);

			return pycnometerList[num];
		}

		#endregion

		#endregion
	}
}
