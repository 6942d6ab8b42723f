using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// Wrapper class for sink helper JournalEntryEventHandlers :_IJournalEntryEvents
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	internal sealed partial class __JournalEntry_EventProvider : __JournalEntry_Event, System.IDisposable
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
		/// Connection point corresponding to the IJournalEntryEvents outging interface.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


		/// <summary>
		/// Reset all required information for sink
		/// </summary>
		private void Init()
		{
			// Local variables
			System.Runtime.InteropServices.ComTypes.IConnectionPoint aCP = null;
			// Interface ID of the outgoing event interface. If the container has no such
			// connection point, FindConnectionPoint throws, m_ConnectionPoint stays null and the
			// next add retries Init.
			System.Guid guid;
			guid = new System.Guid
			(new byte[] {
			 206, 142, 170, 123, 183, 143, 143, 79,
			 142, 95, 153, 173, 68, 150, 173, 187 });
			// Find the connection point that corresponds to the IJournalEntryEvents
			// interface.
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out aCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)aCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}


		/// <summary>
		/// Add event sink for given COM event 
		/// </summary>
		///<param name="NewDelegate"> Delegate with new event handler which should be added to stack </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void add_StateChanged(__JournalEntry_StateChangedEventHandler NewDelegate)
		{
			// Set default
			if (null == m_ConnectionPoint) Init();
			// Local variables
			__JournalEntry_SinkHelper aSinkHelper = new __JournalEntry_SinkHelper();
			// Every add advises a separate sink helper, so a delegate added twice holds two
			// cookies and takes two removes.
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
		public void remove_StateChanged(__JournalEntry_StateChangedEventHandler OldDelegate)
		{
			// Cancel if void
			if (m_aEventSinkHelpers == null) return;

			// Iterate all SinkHelper
			int nCount = m_aEventSinkHelpers.Count;
			// The count is read once, and the loop breaks right after RemoveAt, so the stale bound
			// never reads past the shortened list.
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				// Get current SinkHelper
				__JournalEntry_SinkHelper aSinkHelper = (__JournalEntry_SinkHelper)m_aEventSinkHelpers[nIndex];
				// Same delegate
				if (null != aSinkHelper.m_StateChangedDelegate && true == aSinkHelper.m_StateChangedDelegate.Equals(OldDelegate))
				{
					// Remove EvenSink from SinkHelper list
					m_aEventSinkHelpers.RemoveAt(nIndex);
					m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
					// Release ConnectionPoint if no SinkHelper awailable
					if (1 >= nCount)
					{
						// nCount was read before removal, so 1 here means the list is now empty.
						// With two handlers, the first remove keeps the connection point and the
						// second releases it. Unadvise must come before this release.
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						// Nulling both fields makes the next add call Init again.
						m_aEventSinkHelpers = null;
					}
					// Cancel
					break;
				}
			}
		}

		#region Constructor and destructor sections

		public __JournalEntry_EventProvider(object Sender)
		{
			// Save ConnectionPointContainer interface
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)Sender;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__JournalEntry_EventProvider()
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
							__JournalEntry_SinkHelper aSinkHelper = (__JournalEntry_SinkHelper)m_aEventSinkHelpers[nIndex];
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
			System.GC.SuppressFinalize(this);
		}

		#endregion
	};
}
