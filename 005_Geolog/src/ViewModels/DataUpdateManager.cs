/*
 * Batches change notifications. Callers open transactions with BeginTransaction, which can nest,
 * and while any is open the three Raise methods only set pending flags instead of invoking
 * subscribers. Each returned helper lowers the nesting counter once when disposed. When the
 * outermost one closes, the IGE statistics transaction opened at level zero is disposed first, and
 * then each pending event fires once. DropTransactions abandons all of this at once, and a
 * generation counter makes helpers created before the drop do nothing.
 */
using System;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Iges;

namespace Geolog.ViewModels
{
    /// <summary>
	/// Реализована возможность начала транзакций внутри уже существующих транзакций.
    /// </summary>
    internal sealed class DataUpdateManager
    {
        /// <summary>
        /// Lazy in its default mode builds the single instance on first access to Instance, and the
        /// private constructor keeps other code from making more.
        /// </summary>
        private static readonly Lazy<DataUpdateManager> InstanceContainer = new Lazy<DataUpdateManager>(() => new DataUpdateManager());
        /// <summary>
        /// Pending flags are set by the Raise methods inside a transaction and cleared at the
        /// outermost end or by DropTransactions, so repeated raises collapse into one invocation.
        /// </summary>
        private bool _needRaiseDataRefreshed;
        private bool _needRaiseObjectsDuplicated;
        private bool _needRaiseObjectsPastedFromTmp;
        private readonly WeakEventImplAction _dataRefreshed;
        private readonly WeakEventImplAction _objectsDuplicated;
        private readonly WeakEventImplAction _objectsPastedFromTmp;
        public readonly IgePropsUpdateManager IgePropsManager;

        /// <summary>
        /// Non-null only between the outermost BeginTransaction and its matching end.
        /// </summary>
        private IDisposable _igePropsTransaction;
        /// <summary>
        /// Nesting depth: each helper's constructor raises it and EndTransaction lowers it.
        /// </summary>
        private int _transactionLevel;
        /// <summary>
        /// DropTransactions bumps this value, and each helper records it to tell whether it still
        /// belongs to the current run.
        /// </summary>
        private int _transactionGeneration;

        public static DataUpdateManager Instance
        {
            get
            {
                return InstanceContainer.Value;
            }
        }

        private DataUpdateManager()
        {
            _dataRefreshed = new WeakEventImplAction();
            _objectsDuplicated = new WeakEventImplAction();
            _objectsPastedFromTmp = new WeakEventImplAction();
            IgePropsManager = new IgePropsUpdateManager();
        }

        public bool IsInTransaction
        {
            get
            {
                return _transactionLevel != 0;
            }
        }
        
        public void RaiseDataRefreshed()
        {
            // Inside a transaction the event is deferred, so three calls at level 2 still produce
            // a single DataRefreshed when level returns to 0.
            if (_transactionLevel != 0)
            {
                _needRaiseDataRefreshed = true;
            }
            else
            {
                _dataRefreshed.Invoke();
            }
        }

        public void RaiseObjectsDuplicated()
        {
            if (_transactionLevel != 0)
            {
                _needRaiseObjectsDuplicated = true;
            }
            else
            {
                _objectsDuplicated.Invoke();
            }
        }

        public void RaiseObjectsPastedFromTmp()
        {
            if (_transactionLevel != 0)
            {
                _needRaiseObjectsPastedFromTmp = true;
            }
            else
            {
                _objectsPastedFromTmp.Invoke();
            }
        }

        /// <summary>
        /// This resets all nesting and discards pending events without raising them. Helpers still
        /// undisposed afterwards no longer count.
        /// </summary>
        public void DropTransactions()
        {
            IgePropsManager.DropTransactions();
            _igePropsTransaction = null;
            _transactionLevel = 0;
            _transactionGeneration++;
            _needRaiseDataRefreshed = false;
            _needRaiseObjectsDuplicated = false;
            _needRaiseObjectsPastedFromTmp = false;
        }

        public event Action DataRefreshed
        {
            add
            {
                _dataRefreshed.AddSubscriber(value);
            }
            remove
            {
                _dataRefreshed.RemoveSubscriber(value);
            }
        }

        public event Action ObjectsDuplicated
        {
            add
            {
                _objectsDuplicated.AddSubscriber(value);
            }
            remove
            {
                _objectsDuplicated.RemoveSubscriber(value);
            }
        }

        public event Action ObjectsPastedFromTmp
        {
            add
            {
                _objectsPastedFromTmp.AddSubscriber(value);
            }
            remove
            {
                _objectsPastedFromTmp.RemoveSubscriber(value);
            }
        }

        public IDisposable BeginTransaction()
        {
            // This check runs before the helper's constructor raises the level, so only the
            // outermost call opens the IGE statistics transaction and nested calls just add a
            // level.
            if (_transactionLevel == 0)
            {
                _igePropsTransaction = IgePropsManager.BeginIgeStatisticsTransaction();
            }
            return new TransactionHelper(this);
        }

        private void EndTransaction()
        {
            if (_transactionLevel == 0)
            {
                // This is reached when Dispose calls outnumber BeginTransaction calls.
                throw new GeologException("Нет начатой транзакции.");
            }
            --_transactionLevel;
            // Inner ends only decrement; only the end that brings the level back to zero flushes.
            if (_transactionLevel == 0)
            {
                if (_igePropsTransaction == null)
                {
                    throw new GeologException("Нет начатой транзакции для ИГЭ.");
                }
                // The IGE transaction closes before any event fires, and the events then fire in a
                // fixed order: DataRefreshed, ObjectsDuplicated, ObjectsPastedFromTmp.
                _igePropsTransaction.Dispose();
                _igePropsTransaction = null;
                if (_needRaiseDataRefreshed)
                {
                    // The flag is cleared before invoking, so a handler that opens a new
                    // transaction and raises again gets its own pending flag for that transaction.
                    _needRaiseDataRefreshed = false;
                    _dataRefreshed.Invoke();
                }
                if (_needRaiseObjectsDuplicated)
                {
                    _needRaiseObjectsDuplicated = false;
                    _objectsDuplicated.Invoke();
                }
                if (_needRaiseObjectsPastedFromTmp)
                {
                    _needRaiseObjectsPastedFromTmp = false;
                    _objectsPastedFromTmp.Invoke();
                }
            }
        }

        private sealed class TransactionHelper : IDisposable
        {
            private readonly DataUpdateManager _manager;

            private bool _disposed;
            private readonly int _generation;

            public TransactionHelper(DataUpdateManager manager)
            {
                _manager = manager;
                _generation = manager._transactionGeneration;
                ++_manager._transactionLevel;
            }

            public void Dispose()
            {
                // A second Dispose is a no-op, so each helper lowers the level at most once.
                if (_disposed)
                {
                    return;
                }
                _disposed = true;
                // Helpers opened before DropTransactions no longer count.
                if (_generation != _manager._transactionGeneration)
                {
                    // Example: helper A is taken at generation 0, DropTransactions moves it to 1,
                    // and helper B opens level 1. Disposing A returns here, so B's transaction
                    // stays open until B is disposed.
                    return;
                }
                _manager.EndTransaction();
            }
        }
    }
}
