/*
 * Refreshes IGE statistics and probe lists by Guid, either at once or, while a transaction is
 * open, by collecting the Guids for later. Transactions nest: each handle from
 * BeginIgeStatisticsTransaction raises a counter and its Dispose lowers it, and only the outermost
 * one flushes. A flush refreshes probe lists first and then statistics, each Guid once because the
 * pending sets are HashSets. DropTransactions discards pending work and invalidates every open
 * handle, so their later Dispose calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Sybedor.Iges;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;

namespace Geolog.ViewModels.Iges
{
	public sealed class IgePropsUpdateManager
	{
        private static ProjectDataVMContainer ProjectData => VMLocator.ModelStatic.ProjectData;
        /// <summary>
        /// Depth of open transactions; any non-zero value defers updates.
        /// </summary>
        private int _transactionLevel;
        /// <summary>
        /// Incremented by DropTransactions so that handles created before the drop can tell they
        /// are stale.
        /// </summary>
        private int _transactionGeneration;
		private readonly HashSet<Guid> _igeUpdateTransactionGuids = new HashSet<Guid>();
		private readonly HashSet<Guid> _probeUpdateTransactionGuids = new HashSet<Guid>();


		public void UpdateIgeProbeList(IEnumerable<Guid> igeGuids)
		{
			foreach (var igeGuid in igeGuids)
			{
				UpdateIgeProbeList(igeGuid);
			}
		}

		public void UpdateIgeProbeList(Guid igeGuid)
		{
			//в транзакции копим список ID элементов для последующего обновления
			if (_transactionLevel != 0)
			{
				_probeUpdateTransactionGuids.Add(igeGuid);
				return;
			}

			// An unknown Guid finds no view model and is skipped without error.
			var igeVM = VMLocator.ModelStatic.ProjectData.IgeCollectionVM.FindViewModel(igeGuid);
			igeVM?.UpdateProbeList();
		}

		#region Обновление статистики по ИГЭ

		public void UpdateIgeStatistics(Guid igeGuid)
		{
			//в транзакции копим список ID элементов для последующего обновления
			if (_transactionLevel != 0)
			{
				_igeUpdateTransactionGuids.Add(igeGuid);
				return;
			}

			//получаем объект грунта по его ID и вызываем на нем обновление статистики
			var igeVM = ProjectData.IgeCollectionVM.FindViewModel(igeGuid);
			igeVM?.IgeStatisticsVM.RecalcNormatives();
		}

		public void UpdateIgeStatistics(IEnumerable<Guid> igeGuids)
		{
			// Distinct keeps an IGE from being recalculated more than once per call outside a
			// transaction.
			foreach (var igeGuid in igeGuids.Distinct())
			{
				UpdateIgeStatistics(igeGuid);
			}
		}

		public void UpdateAllIgeStatistics()
		{
			UpdateIgeStatistics(ProjectData.IgeCollectionVM.ViewModelCollection.Select(igeVM=> igeVM.Guid));
		}

		public void UpdateIgeStatisticsForModifiedProbes()
		{
			var modifiedIgeVM = ProjectData.SoilProbeCollectionVM.ViewModelCollection
				.Where(p => p.IsModified)
				.Select(SoilProbeVM => SoilProbeVM.IgeVM)
				.Where(igeVM => igeVM != null);

			foreach (var igeVM in modifiedIgeVM)
			{
				UpdateIgeStatistics(igeVM.Guid);
			}
		}

		public void UpdateAllIgeStatisticsAndProbeList()
		{
			foreach (var igeVM in ProjectData.IgeCollectionVM.ViewModelCollection)
			{
				if (_transactionLevel != 0)
				{
					//в транзакции копим список ID элементов для последующего обновления
					_igeUpdateTransactionGuids.Add(igeVM.Guid);
					_probeUpdateTransactionGuids.Add(igeVM.Guid);
				}
				else
				{
					igeVM.IgeStatisticsVM.RecalcNormatives();
					igeVM.UpdateProbeList();
				}
			}
		}

		public IDisposable BeginIgeStatisticsTransaction()
		{
			return new TransactionHelper(this);
		}

		private void CommitIgeStatisticsTransaction()
		{
			// Committing with no open transaction throws a GeologException.
			if (_transactionLevel == 0)
            {
                throw new GeologException("Нет начатой транзакции!");
			}
			_transactionLevel--;

			if (_transactionLevel == 0)
			{
				// The level is already 0 here, so these calls run the updates at once instead of
				// collecting them again.
				foreach (var guid in _probeUpdateTransactionGuids)
				{
					UpdateIgeProbeList(guid);
				}
				_probeUpdateTransactionGuids.Clear();


				foreach (var guid in _igeUpdateTransactionGuids)
				{
					UpdateIgeStatistics(guid);
				}
				_igeUpdateTransactionGuids.Clear();
			}
		}

		public void DropTransactions()
		{
			_transactionLevel = 0;
			_transactionGeneration++;
            _probeUpdateTransactionGuids.Clear();
            _igeUpdateTransactionGuids.Clear();
		}
		#endregion

		private sealed class TransactionHelper : IDisposable
		{
			private readonly IgePropsUpdateManager _manager;
			private bool _disposed;
			private readonly int _generation;

			public TransactionHelper(IgePropsUpdateManager manager)
			{
				_manager = manager;
				// Records the generation at creation; Dispose compares it to decide whether this
				// handle still counts.
				_generation = manager._transactionGeneration;
				_manager._transactionLevel++;
			}

			public void Dispose()
			{
				// Repeated Dispose calls lower the level only once.
				if (_disposed) return;
				_disposed = true;

				// Handles opened before DropTransactions no longer count.
				if (_generation != _manager._transactionGeneration) return;

				_manager.CommitIgeStatisticsTransaction();
			}
		}
	}
}
