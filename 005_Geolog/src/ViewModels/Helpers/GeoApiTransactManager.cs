/*
 * Counts nested Geolog API transactions so that only the outermost begin and end are acted on.
 * BeginTransaction returns a disposable helper that raises the manager's level, and disposing it
 * lowers the level once. The first begin at level 0 fires TransactionStarted, and the last end
 * back to 0 fires TransactionEnded. The second manager uses the same counting to call
 * CopyObjStateBeforeEdit only when its outermost transaction opens.
 */
using System;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Experiments;

namespace Geolog.ViewModels.Helpers
{
	public class GeoApiTransactManager
	{
		private class GeoApiTransactionHelper : IDisposable
		{
			private readonly GeoApiTransactManager _manager;
			private bool _disposed;

			public GeoApiTransactionHelper ( GeoApiTransactManager manager )
			{
				_manager = manager;
				// The level rises here, after BeginTransaction has checked for zero, so the start
				// event fires before the count changes.
				_manager._transactionLevel++;
			}

			public void Dispose ( )
			{
				// Repeated Dispose calls are ignored, so one helper lowers the level only once and
				// cannot end an enclosing transaction.
				if ( _disposed )
				{
					return;
				}

				_disposed = true;

				_manager.EndTransaction ( );
			}
		}

		#region Singleton

		private static readonly Lazy< GeoApiTransactManager > InstanceContainer = new Lazy< GeoApiTransactManager > ( ( ) => new GeoApiTransactManager ( ) );

		public static GeoApiTransactManager Instance => InstanceContainer.Value;

		#endregion Singleton

		#region Events

		/// <summary>
		/// Both events keep their handlers in WeakEventImplAction instances created in the
		/// constructor; the add and remove accessors forward to them.
		/// </summary>
		private readonly WeakEventImplAction _transactionStarted;
		private readonly WeakEventImplAction _transactionEnded;

		public event Action TransactionStarted
		{
			add => _transactionStarted.AddSubscriber ( value );

			remove => _transactionStarted.RemoveSubscriber ( value );
		}

		public event Action TransactionEnded
		{
			add => _transactionEnded.AddSubscriber ( value );

			remove => _transactionEnded.RemoveSubscriber ( value );
		}

		#endregion Events

		#region Fields

		private int _transactionLevel;

		#endregion Fields

		#region ctor

		public GeoApiTransactManager ( )
		{
			_transactionStarted = new WeakEventImplAction ( );
			_transactionEnded = new WeakEventImplAction ( );
		}

		#endregion ctor

		#region Methods

		/// <summary>
		/// Example: Begin, Begin, then two disposals. Started fires on the first Begin (level 0 to
		/// 1), the second Begin only raises the level to 2, the first disposal drops it to 1
		/// silently, and the second drops it to 0 and fires Ended.
		/// </summary>
		public IDisposable BeginTransaction ( )
		{
			if ( _transactionLevel == 0 )
			{
				_transactionStarted.Invoke ( );
			}

			return new GeoApiTransactionHelper ( this );
		}

		private void EndTransaction ( )
		{
			// Ending with no open transaction throws GeologException.
			if ( _transactionLevel == 0 )
			{
				throw new GeologException ( "Нет начатой транзакции Геолог API." );
			}

			_transactionLevel--;

			if ( _transactionLevel == 0 )
			{
				_transactionEnded.Invoke ( );
			}
		}

		#endregion Methods
	}

    public class GeoApiCopyExpObjStateTransactManager
    {
        private class CopyExpObjStateTransactionHelper : IDisposable
		{
			private readonly GeoApiCopyExpObjStateTransactManager _manager;
			private bool _disposed;

			public CopyExpObjStateTransactionHelper( GeoApiCopyExpObjStateTransactManager manager )
			{
				_manager = manager;
				_manager._transactionLevel++;
			}

			public void Dispose ( )
			{
				if ( _disposed )
				{
					return;
				}

				_disposed = true;

				_manager.EndTransaction ( );
			}
		}

		#region Singleton

		private static readonly Lazy< GeoApiCopyExpObjStateTransactManager > InstanceContainer = new Lazy< GeoApiCopyExpObjStateTransactManager > ( ( ) => new GeoApiCopyExpObjStateTransactManager ( ) );

		public static GeoApiCopyExpObjStateTransactManager Instance => InstanceContainer.Value;

		#endregion Singleton

		#region Fields

		private int _transactionLevel;

		#endregion Fields

		#region Methods

        /// <summary>
        /// Only the outermost call snapshots exp's state; nested calls rely on that snapshot even
        /// when they are given a different exp.
        /// </summary>
        public IDisposable BeginTransaction ( IExpUndoProps exp )
		{
			if ( _transactionLevel == 0 )
			{
				exp.CopyObjStateBeforeEdit ( );
			}

			return new CopyExpObjStateTransactionHelper ( this );
		}

		private void EndTransaction ( )
		{
			if ( _transactionLevel == 0 )
			{
				throw new GeologException ( "Нет начатой транзакции Геолог API." );
			}

			// Nothing is raised when the level reaches 0; the counter simply returns there, so the
			// next outermost begin copies state again.
			_transactionLevel--;
		}
		#endregion Methods
    }
}
