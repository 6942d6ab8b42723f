namespace WELRANO
{
	/// <summary>
	/// Wrapper class for sink helper NotesEventHandlers :_INotesEvents
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	internal sealed partial class __Notes_EventProvider : __Notes_Event, System.IDisposable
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
		/// Connection point corresponding to the INotesEvents outging interface.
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
			 166, 30, 120, 103, 88, 33, 45, 72,
			 144, 246, 173, 5, 112, 202, 103, 62 });
			// Find the connection point that corresponds to the INotesEvents
			// interface.
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out aCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)aCP;
			// Created only in Init, so the list is empty whenever a connection point is newly
			// looked up.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}


		/// <summary>
		/// Add event sink for given COM event 
		/// </summary>
		///<param name="NewDelegate"> Delegate with new event handler which should be added to stack </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void add_ChangedState(__Notes_ChangedStateEventHandler NewDelegate)
		{
			// Set default
			if (null == m_ConnectionPoint) Init();
			// Local variables
			__Notes_SinkHelper aSinkHelper = new __Notes_SinkHelper();
			int nCookie = 0;
			// Advise the connection point
			m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
			// Save event and cookie to SinkHelper
			aSinkHelper.m_dwCookie = nCookie;
			aSinkHelper.m_ChangedStateDelegate = NewDelegate;
			// The list keeps the helper and its cookie so remove_ChangedState can find the cookie
			// to unadvise.
			m_aEventSinkHelpers.Add(aSinkHelper);
		}


		/// <summary>
		/// Remove given delegate from sink helper
		/// </summary>
		/// <param name="OldDelegate"> Delegate which should be removed </param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void remove_ChangedState(__Notes_ChangedStateEventHandler OldDelegate)
		{
			// Cancel if void
			if (m_aEventSinkHelpers == null) return;

			// Iterate all SinkHelper
			int nCount = m_aEventSinkHelpers.Count;
			// Matching uses delegate equality, so an equal delegate removes the first helper added
			// for it. A delegate never added leaves the list unchanged.
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				// Get current SinkHelper
				__Notes_SinkHelper aSinkHelper = (__Notes_SinkHelper)m_aEventSinkHelpers[nIndex];
				// Same delegate
				if (null != aSinkHelper.m_ChangedStateDelegate && true == aSinkHelper.m_ChangedStateDelegate.Equals(OldDelegate))
				{
					// Remove EvenSink from SinkHelper list
					m_aEventSinkHelpers.RemoveAt(nIndex);
					m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
					// Release ConnectionPoint if no SinkHelper awailable
					if (1 >= nCount)
					{
						// This is reached only when this was the last helper. The connection point
						// is released and both fields are cleared, so a later add looks it up anew
						// through Init.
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
		/// No connection is made until the first add_ChangedState.
		/// </summary>
		public __Notes_EventProvider(object Sender)
		{
			// Save ConnectionPointContainer interface
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)Sender;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__Notes_EventProvider()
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
							__Notes_SinkHelper aSinkHelper = (__Notes_SinkHelper)m_aEventSinkHelpers[nIndex];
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
