using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// Wrapper class for sink helper ProductGroupEventHandlers :_IProductGroupEvents
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	internal sealed partial class __ProductGroup_EventProvider : __ProductGroup_Event, System.IDisposable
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
		/// Connection point corresponding to the IProductGroupEvents outging interface.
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
			guid = new System.Guid
			(new byte[] {
			 149, 102, 115, 189, 76, 34, 218, 66,
			 152, 161, 10, 130, 249, 239, 199, 233 });
			// Find the connection point that corresponds to the IProductGroupEvents
			// interface.
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out aCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)aCP;
			// One list serves both ChangedState and LoseEditsOk helpers, and each helper gets only
			// the delegate of the event it was added for.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}


		/// <summary>
		/// Add event sink for given COM event 
		/// </summary>
		///<param name="NewDelegate"> Delegate with new event handler which should be added to stack </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void add_ChangedState(__ProductGroup_ChangedStateEventHandler NewDelegate)
		{
			// Set default
			if (null == m_ConnectionPoint) Init();
			// Local variables
			__ProductGroup_SinkHelper aSinkHelper = new __ProductGroup_SinkHelper();
			// Each ChangedState handler gets its own helper and cookie, so adding one delegate
			// twice requires two removes.
			int nCookie = 0;
			// Advise the connection point
			m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
			// Save event and cookie to SinkHelper
			aSinkHelper.m_dwCookie = nCookie;
			aSinkHelper.m_ChangedStateDelegate = NewDelegate;
			m_aEventSinkHelpers.Add(aSinkHelper);
		}


		/// <summary>
		/// Remove given delegate from sink helper
		/// </summary>
		/// <param name="OldDelegate"> Delegate which should be removed </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void remove_ChangedState(__ProductGroup_ChangedStateEventHandler OldDelegate)
		{
			// Cancel if void
			if (m_aEventSinkHelpers == null) return;

			// Iterate all SinkHelper
			int nCount = m_aEventSinkHelpers.Count;
			// The list also holds LoseEditsOk helpers, and the null check skips those before
			// Equals is called. The loop stops after the first removal because nCount is stale
			// after RemoveAt.
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				// Get current SinkHelper
				__ProductGroup_SinkHelper aSinkHelper = (__ProductGroup_SinkHelper)m_aEventSinkHelpers[nIndex];
				// Same delegate
				if (null != aSinkHelper.m_ChangedStateDelegate && true == aSinkHelper.m_ChangedStateDelegate.Equals(OldDelegate))
				{
					// Remove EvenSink from SinkHelper list
					m_aEventSinkHelpers.RemoveAt(nIndex);
					m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
					// Release ConnectionPoint if no SinkHelper awailable
					if (1 >= nCount)
					{
						// nCount counts helpers of both events, so the connection point is
						// released only when the last subscription of either event goes. For
						// example, one ChangedState and one LoseEditsOk handler give nCount 2 on
						// the first remove, which keeps it.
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
		public void add_LoseEditsOk(__ProductGroup_LoseEditsOkEventHandler NewDelegate)
		{
			// Set default
			if (null == m_ConnectionPoint) Init();
			// Local variables
			__ProductGroup_SinkHelper aSinkHelper = new __ProductGroup_SinkHelper();
			// Each LoseEditsOk handler gets its own helper and cookie on the same connection point
			// that ChangedState handlers use.
			int nCookie = 0;
			// Advise the connection point
			m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
			// Save event and cookie to SinkHelper
			aSinkHelper.m_dwCookie = nCookie;
			aSinkHelper.m_LoseEditsOkDelegate = NewDelegate;
			m_aEventSinkHelpers.Add(aSinkHelper);
		}


		/// <summary>
		/// Remove given delegate from sink helper
		/// </summary>
		/// <param name="OldDelegate"> Delegate which should be removed </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void remove_LoseEditsOk(__ProductGroup_LoseEditsOkEventHandler OldDelegate)
		{
			// Cancel if void
			if (m_aEventSinkHelpers == null) return;

			// Iterate all SinkHelper
			int nCount = m_aEventSinkHelpers.Count;
			// Helpers added for ChangedState are in this list too, and the null check passes over
			// them before Equals. A delegate never added matches nothing.
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				// Get current SinkHelper
				__ProductGroup_SinkHelper aSinkHelper = (__ProductGroup_SinkHelper)m_aEventSinkHelpers[nIndex];
				// Same delegate
				if (null != aSinkHelper.m_LoseEditsOkDelegate && true == aSinkHelper.m_LoseEditsOkDelegate.Equals(OldDelegate))
				{
					// Remove EvenSink from SinkHelper list
					m_aEventSinkHelpers.RemoveAt(nIndex);
					m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
					// Release ConnectionPoint if no SinkHelper awailable
					if (1 >= nCount)
					{
						// A value of 1 means this helper was the only one left across both events.
						// Unadvise above must precede the release because it uses this reference.
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						// With both fields null, the next add of either event runs Init, and a
						// remove before that returns at once.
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
		/// The connection point is looked up only on the first add.
		/// </summary>
		public __ProductGroup_EventProvider(object Sender)
		{
			// Save ConnectionPointContainer interface
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)Sender;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__ProductGroup_EventProvider()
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
							__ProductGroup_SinkHelper aSinkHelper = (__ProductGroup_SinkHelper)m_aEventSinkHelpers[nIndex];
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
