namespace WELRANO
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Security.Permissions;

	// 
	// This is the EventProvider class that is used to buid a connection point the first time a client 
	// subscribes to the sink interface and accepts the classes instance being passed as a cookie.  
	// The connection point and cookie are used to terminate the link later.
	//
	internal sealed partial class __SupplierInvoice_EventProvider : __SupplierInvoice_Event, IDisposable
	{
		// This is our connection point container that we will create the connection point from.
		private IConnectionPointContainer m_ConnectionPointContainer;

		// This links back to each discrete event sink.
		private ArrayList m_aEventSinkHelpers;

		// This is the connection point that is created from the container.  We need this to unlink events.
		private IConnectionPoint m_ConnectionPoint;

		// This method initializes the provider by searching the connection 
		// point container for the supplied interface type and keeps the connection point found.
		private void Init()
		{
			IConnectionPoint tempConnectionPoint = null;
			Guid temp = new Guid(new Byte[] {9,151,203,248,194,157,47,71,175,236,62,178,176,92,40,203});
			// Throws a COMException when no point serves this interface, and both fields stay
			// null.
			m_ConnectionPointContainer.FindConnectionPoint(ref temp, out tempConnectionPoint);
			m_ConnectionPoint = tempConnectionPoint;
			// The list exists only while the point does, so remove treats null as no subscribers.
			m_aEventSinkHelpers = new ArrayList();
		}

		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event set method for ChangedState.
		public void add_ChangedState(__SupplierInvoice_ChangedStateEventHandler handler)
		{
			// Keeps adds and removes for both events from interleaving with Init or teardown.
			lock(this)
			{
				// Null before the first subscription and after the last subscriber of either event
				// is gone.
				if (null == m_ConnectionPoint)
				{
					Init();
				}

				__SupplierInvoice_SinkHelper helper = new __SupplierInvoice_SinkHelper();
				Int32 cookie = 0;
				// Each handler gets its own sink and cookie, so a handler added twice needs two
				// removes.
				m_ConnectionPoint.Advise(helper, out cookie);
				// Unadvise needs this cookie later to drop this sink.
				helper.m_dwCookie = cookie;
				helper.m_ChangedStateDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
 
		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event remove method for ChangedState.
		public void remove_ChangedState(__SupplierInvoice_ChangedStateEventHandler handler)
		{
			lock(this)
			{
				if (null != m_aEventSinkHelpers)
				{
					// Read before RemoveAt, so len == 1 means the list is now empty.
					Int32 len = m_aEventSinkHelpers.Count;

					for (Int32 loop = 0;loop < len;loop++)
					{
						__SupplierInvoice_SinkHelper helper = (__SupplierInvoice_SinkHelper)m_aEventSinkHelpers[loop];

						// LoseEditsOk helpers in the same list carry a null ChangedState delegate.
						if (null != helper.m_ChangedStateDelegate && helper.m_ChangedStateDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(loop);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							
							if (len == 1)
							{
								// No subscriber of either event remains. Release the point and
								// null both fields so the next add runs Init.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							// Removes only the first match. After RemoveAt the indices have
							// shifted and len is stale.
							break;
						}
					}
				}
			}
		}
		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event set method for LoseEditsOk.
		public void add_LoseEditsOk(__SupplierInvoice_LoseEditsOkEventHandler handler)
		{
			lock(this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}

				__SupplierInvoice_SinkHelper helper = new __SupplierInvoice_SinkHelper();
				Int32 cookie = 0;
				// Uses the same connection point and list as ChangedState.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_LoseEditsOkDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
 
		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event remove method for LoseEditsOk.
		public void remove_LoseEditsOk(__SupplierInvoice_LoseEditsOkEventHandler handler)
		{
			lock(this)
			{
				if (null != m_aEventSinkHelpers)
				{
					Int32 len = m_aEventSinkHelpers.Count;

					for (Int32 loop = 0;loop < len;loop++)
					{
						__SupplierInvoice_SinkHelper helper = (__SupplierInvoice_SinkHelper)m_aEventSinkHelpers[loop];

						// ChangedState helpers have a null LoseEditsOk delegate and are skipped.
						if (null != helper.m_LoseEditsOkDelegate && helper.m_LoseEditsOkDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(loop);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							
							if (len == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							// Stops at the first match, so a duplicate handler needs a second
							// remove.
							break;
						}
					}
				}
			}
		}
		
		// The constructor required the container because the connection
		// point is derived from the container using the desired interface.
		public __SupplierInvoice_EventProvider(Object container)
		{
			// Only casts, and no lookup happens until the first add. InvalidCastException is
			// thrown if the container is not an IConnectionPointContainer.
			m_ConnectionPointContainer = (IConnectionPointContainer) container;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__SupplierInvoice_EventProvider()
		{
			try
			{
				lock (this)
				{
					if (m_ConnectionPoint != null)
					{
						int len = m_aEventSinkHelpers.Count;
						for (int loop = 0; loop < len; loop++)
						{
							__SupplierInvoice_SinkHelper helper = (__SupplierInvoice_SinkHelper)m_aEventSinkHelpers[loop];
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						}
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		// Implement the IDisposable.Dispose method so that users can call
		// dispose and get the same results as finalizing the object.
		public void Dispose()
		{
			// The finalizer is suppressed next, so this cleanup runs once.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Ask the garbage collector not to call the finalizer:
			GC.SuppressFinalize(this);
		}
	}
}
