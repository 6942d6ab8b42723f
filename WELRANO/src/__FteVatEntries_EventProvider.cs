using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// Wrapper class for sink helper FteVatEntriesEventHandlers :_IFteVatEntriesEvents
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	internal sealed partial class __FteVatEntries_EventProvider : __FteVatEntries_Event, System.IDisposable
	{
		// Private member variables
		/// <summary>
		/// Used to store the connection point container the sink helper's connection point will be
		/// added to.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Contains mapping from event delegate <-> sink helper
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Connection point corresponding to the IFteVatEntriesEvents outging interface.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


		/// <summary>
		/// Reset all required information for sink
		/// </summary>
		private void Init()
		{
			// Local variables
			System.Runtime.InteropServices.ComTypes.IConnectionPoint aCP = null;
			System.Guid guid;
			// Interface ID of the outgoing event interface, passed by ref. If no matching
			// connection point exists, FindConnectionPoint throws and no field is set, so the next
			// add tries again.
			guid = new System.Guid
			(new byte[] {
			 194, 206, 99, 141, 118, 255, 133, 71,
			 176, 116, 40, 42, 176, 58, 61, 13 });
			// Find the connection point that corresponds to the IFteVatEntriesEvents
			// interface.
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out aCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)aCP;
			// This list is shared by helpers of all four events: EntryAdded, EntryChanged,
			// EntryDeleted and StateChanged.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}


		/// <summary>
		/// Add event sink for given COM event 
		/// </summary>
		///<param name="NewDelegate"> Delegate with new event handler which should be added to stack </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void add_EntryAdded(__FteVatEntries_EntryAddedEventHandler NewDelegate)
		{
			// Set default
			if (null == m_ConnectionPoint) Init();
			// Local variables
			__FteVatEntries_SinkHelper aSinkHelper = new __FteVatEntries_SinkHelper();
			// Each handler, of whichever event, gets its own helper and cookie on the one
			// connection point. Adding the same delegate twice needs two removes.
			int nCookie = 0;
			// Advise the connection point
			m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
			// Save event and cookie to SinkHelper
			aSinkHelper.m_dwCookie = nCookie;
			aSinkHelper.m_EntryAddedDelegate = NewDelegate;
			m_aEventSinkHelpers.Add(aSinkHelper);
		}


		/// <summary>
		/// Remove given delegate from sink helper
		/// </summary>
		/// <param name="OldDelegate"> Delegate which should be removed </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void remove_EntryAdded(__FteVatEntries_EntryAddedEventHandler OldDelegate)
		{
			// Cancel if void
			if (m_aEventSinkHelpers == null) return;

			// Iterate all SinkHelper
			int nCount = m_aEventSinkHelpers.Count;
			// Helpers of the other three events are in this list and are passed over by the null
			// check. The count is fixed here, so the loop must stop after RemoveAt.
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				// Get current SinkHelper
				__FteVatEntries_SinkHelper aSinkHelper = (__FteVatEntries_SinkHelper)m_aEventSinkHelpers[nIndex];
				// Same delegate
				if (null != aSinkHelper.m_EntryAddedDelegate && true == aSinkHelper.m_EntryAddedDelegate.Equals(OldDelegate))
				{
					// Remove EvenSink from SinkHelper list
					m_aEventSinkHelpers.RemoveAt(nIndex);
					m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
					// Release ConnectionPoint if no SinkHelper awailable
					if (1 >= nCount)
					{
						// nCount spans all four events, so the release happens only when this was
						// the last helper overall. For example, an EntryAdded and a StateChanged
						// handler give nCount 2 here, so the connection point stays for
						// StateChanged.
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						// With both fields null, any later add runs Init and a remove returns at
						// once.
						m_aEventSinkHelpers = null;
					}
					// Cancel
					break;
				}
			}
		}

		/// <summary>
		/// Add event sink for given COM event 
		/// </summary>
		///<param name="NewDelegate"> Delegate with new event handler which should be added to stack </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void add_EntryChanged(__FteVatEntries_EntryChangedEventHandler NewDelegate)
		{
			// Set default
			if (null == m_ConnectionPoint) Init();
			// Local variables
			__FteVatEntries_SinkHelper aSinkHelper = new __FteVatEntries_SinkHelper();
			// Init runs here only when no connection point is held, that is, before the first add
			// or after the last remove released it.
			int nCookie = 0;
			// Advise the connection point
			m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
			// Save event and cookie to SinkHelper
			aSinkHelper.m_dwCookie = nCookie;
			aSinkHelper.m_EntryChangedDelegate = NewDelegate;
			m_aEventSinkHelpers.Add(aSinkHelper);
		}


		/// <summary>
		/// Remove given delegate from sink helper
		/// </summary>
		/// <param name="OldDelegate"> Delegate which should be removed </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void remove_EntryChanged(__FteVatEntries_EntryChangedEventHandler OldDelegate)
		{
			// Cancel if void
			if (m_aEventSinkHelpers == null) return;

			// Iterate all SinkHelper
			int nCount = m_aEventSinkHelpers.Count;
			// This removes at most one helper, the first whose EntryChanged delegate equals
			// OldDelegate.
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				// Get current SinkHelper
				__FteVatEntries_SinkHelper aSinkHelper = (__FteVatEntries_SinkHelper)m_aEventSinkHelpers[nIndex];
				// Same delegate
				if (null != aSinkHelper.m_EntryChangedDelegate && true == aSinkHelper.m_EntryChangedDelegate.Equals(OldDelegate))
				{
					// Remove EvenSink from SinkHelper list
					m_aEventSinkHelpers.RemoveAt(nIndex);
					m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
					// Release ConnectionPoint if no SinkHelper awailable
					if (1 >= nCount)
					{
						// The last helper of any event is gone. Unadvise has already run, so the
						// connection point can be released.
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					// Cancel
					break;
				}
			}
		}

		/// <summary>
		/// Add event sink for given COM event 
		/// </summary>
		///<param name="NewDelegate"> Delegate with new event handler which should be added to stack </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void add_EntryDeleted(__FteVatEntries_EntryDeletedEventHandler NewDelegate)
		{
			// Set default
			if (null == m_ConnectionPoint) Init();
			// Local variables
			__FteVatEntries_SinkHelper aSinkHelper = new __FteVatEntries_SinkHelper();
			int nCookie = 0;
			// Advise the connection point
			m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
			// Save event and cookie to SinkHelper
			aSinkHelper.m_dwCookie = nCookie;
			// Both values are needed later: the delegate to find this helper and the cookie to
			// unadvise it.
			aSinkHelper.m_EntryDeletedDelegate = NewDelegate;
			m_aEventSinkHelpers.Add(aSinkHelper);
		}


		/// <summary>
		/// Remove given delegate from sink helper
		/// </summary>
		/// <param name="OldDelegate"> Delegate which should be removed </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void remove_EntryDeleted(__FteVatEntries_EntryDeletedEventHandler OldDelegate)
		{
			// Cancel if void
			if (m_aEventSinkHelpers == null) return;

			// Iterate all SinkHelper
			int nCount = m_aEventSinkHelpers.Count;
			// Helpers for EntryAdded, EntryChanged or StateChanged are skipped by the null check
			// before Equals.
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				// Get current SinkHelper
				__FteVatEntries_SinkHelper aSinkHelper = (__FteVatEntries_SinkHelper)m_aEventSinkHelpers[nIndex];
				// Same delegate
				if (null != aSinkHelper.m_EntryDeletedDelegate && true == aSinkHelper.m_EntryDeletedDelegate.Equals(OldDelegate))
				{
					// Remove EvenSink from SinkHelper list
					m_aEventSinkHelpers.RemoveAt(nIndex);
					m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
					// Release ConnectionPoint if no SinkHelper awailable
					if (1 >= nCount)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					// Cancel
					break;
				}
			}
		}

		/// <summary>
		/// Add event sink for given COM event 
		/// </summary>
		///<param name="NewDelegate"> Delegate with new event handler which should be added to stack </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void add_StateChanged(__FteVatEntries_StateChangedEventHandler NewDelegate)
		{
			// Set default
			if (null == m_ConnectionPoint) Init();
			// Local variables
			__FteVatEntries_SinkHelper aSinkHelper = new __FteVatEntries_SinkHelper();
			// StateChanged handlers share the list and connection point with the three entry
			// events, so they count toward the release threshold in every remove method.
			int nCookie = 0;
			// Advise the connection point
			m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
			// Save event and cookie to SinkHelper
			aSinkHelper.m_dwCookie = nCookie;
			aSinkHelper.m_StateChangedDelegate = NewDelegate;
			m_aEventSinkHelpers.Add(aSinkHelper);
		}


		/// <summary>
		/// Remove given delegate from sink helper
		/// </summary>
		/// <param name="OldDelegate"> Delegate which should be removed </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void remove_StateChanged(__FteVatEntries_StateChangedEventHandler OldDelegate)
		{
			// Cancel if void
			if (m_aEventSinkHelpers == null) return;

			// Iterate all SinkHelper
			int nCount = m_aEventSinkHelpers.Count;
			// A delegate never added, or already removed, matches nothing, and the call returns
			// without change.
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				// Get current SinkHelper
				__FteVatEntries_SinkHelper aSinkHelper = (__FteVatEntries_SinkHelper)m_aEventSinkHelpers[nIndex];
				// Same delegate
				if (null != aSinkHelper.m_StateChangedDelegate && true == aSinkHelper.m_StateChangedDelegate.Equals(OldDelegate))
				{
					// Remove EvenSink from SinkHelper list
					m_aEventSinkHelpers.RemoveAt(nIndex);
					m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
					// Release ConnectionPoint if no SinkHelper awailable
					if (1 >= nCount)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					// Cancel
					break;
				}
			}
		}

		#region Constructor and destructor sections

		/// <summary>
		/// The cast throws InvalidCastException unless Sender implements IConnectionPointContainer.
		/// The connection point is looked up only on the first add of any event.
		/// </summary>
		public __FteVatEntries_EventProvider(object Sender)
		{
			// Save ConnectionPointContainer interface
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)Sender;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__FteVatEntries_EventProvider()
		{
			try
			{
				lock (this)
				{
					if (m_ConnectionPoint != null)
					{
						int nCount = m_aEventSinkHelpers.Count;
						for (int nIndex = 0; nIndex < nCount; nIndex++)
						{
							__FteVatEntries_SinkHelper aSinkHelper = (__FteVatEntries_SinkHelper)m_aEventSinkHelpers[nIndex];
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// The cleanup has already run through the call above, so the collector is kept from
			// queuing this object for finalization.
			System.GC.SuppressFinalize(this);
		}

		#endregion
	};
}
