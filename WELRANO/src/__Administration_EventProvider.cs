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
	internal sealed partial class __Administration_EventProvider : __Administration_Event, IDisposable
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
			Guid temp = new Guid(new Byte[] {36,67,121,133,134,213,79,77,134,77,91,218,3,41,33,24});
			// FindConnectionPoint throws a COMException when the container has no point for this
			// interface, so neither field is set and the next add tries again.
			m_ConnectionPointContainer.FindConnectionPoint(ref temp, out tempConnectionPoint);
			m_ConnectionPoint = tempConnectionPoint;
			// The list is created only here, together with the point, so a null list in remove
			// means nothing is subscribed.
			m_aEventSinkHelpers = new ArrayList();
		}

		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event set method for FiscalYearChanged.
		public void add_FiscalYearChanged(__Administration_FiscalYearChangedEventHandler handler)
		{
			// Locks the provider so adds and removes on one instance cannot interleave with Init
			// or the teardown.
			lock(this)
			{
				// Null on the first subscription, and again after the last subscriber of either
				// event has left.
				if (null == m_ConnectionPoint)
				{
					Init();
				}

				__Administration_SinkHelper helper = new __Administration_SinkHelper();
				Int32 cookie = 0;
				// Each handler gets its own sink and cookie, so adding the same handler twice
				// advises twice and needs two removes.
				m_ConnectionPoint.Advise(helper, out cookie);
				// Unadvise needs this cookie later to drop exactly this sink.
				helper.m_dwCookie = cookie;
				helper.m_FiscalYearChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
 
		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event remove method for FiscalYearChanged.
		public void remove_FiscalYearChanged(__Administration_FiscalYearChangedEventHandler handler)
		{
			lock(this)
			{
				if (null != m_aEventSinkHelpers)
				{
					// Read before RemoveAt, so len == 1 means the list is now empty.
					Int32 len = m_aEventSinkHelpers.Count;

					for (Int32 loop = 0;loop < len;loop++)
					{
						__Administration_SinkHelper helper = (__Administration_SinkHelper)m_aEventSinkHelpers[loop];

						// StateChanged helpers share this list with a null FiscalYearChanged
						// delegate, hence the null check.
						if (null != helper.m_FiscalYearChangedDelegate && helper.m_FiscalYearChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(loop);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							
							if (len == 1)
							{
								// No subscriber of either event remains, so release the point and
								// null both fields so the next add runs Init again.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							// Stops at the first match. RemoveAt has shifted the items, and len no
							// longer matches the list.
							break;
						}
					}
				}
			}
		}

		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event set method for StateChanged.
		public void add_StateChanged(__Administration_StateChangedEventHandler handler)
		{
			lock(this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}

				__Administration_SinkHelper helper = new __Administration_SinkHelper();
				Int32 cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_StateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
 
		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event remove method for StateChanged.
		public void remove_StateChanged(__Administration_StateChangedEventHandler handler)
		{
			lock(this)
			{
				if (null != m_aEventSinkHelpers)
				{
					Int32 len = m_aEventSinkHelpers.Count;

					for (Int32 loop = 0;loop < len;loop++)
					{
						__Administration_SinkHelper helper = (__Administration_SinkHelper)m_aEventSinkHelpers[loop];

						// FiscalYearChanged helpers in the same list carry a null StateChanged
						// delegate.
						if (null != helper.m_StateChangedDelegate && helper.m_StateChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(loop);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							
							if (len == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
		}
		
		// The constructor required the container because the connection
		// point is derived from the container using the desired interface.
		public __Administration_EventProvider(Object container)
		{
			// Only casts here, and no point is looked up until the first add. A container without
			// IConnectionPointContainer throws InvalidCastException.
			m_ConnectionPointContainer = (IConnectionPointContainer) container;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__Administration_EventProvider()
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
							__Administration_SinkHelper helper = (__Administration_SinkHelper)m_aEventSinkHelpers[loop];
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
			// The finalizer is suppressed right after, so this cleanup runs once.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Ask the garbage collector not to call the finalizer:
			GC.SuppressFinalize(this);
		}
	}
}
