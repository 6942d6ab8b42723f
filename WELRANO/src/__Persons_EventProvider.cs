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
	internal sealed partial class __Persons_EventProvider : __Persons_Event, IDisposable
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
			Guid temp = new Guid(new Byte[] {176,54,231,71,234,62,213,17,132,0,0,160,201,202,21,173});
			// Throws a COMException if the container has no such point, and the fields stay null.
			m_ConnectionPointContainer.FindConnectionPoint(ref temp, out tempConnectionPoint);
			m_ConnectionPoint = tempConnectionPoint;
			// Created only alongside the point, so remove treats a null list as no subscribers.
			m_aEventSinkHelpers = new ArrayList();
		}

		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event set method for ChangedState.
		public void add_ChangedState(__Persons_ChangedStateEventHandler handler)
		{
			// Serialises add and remove so Init and teardown cannot overlap.
			lock(this)
			{
				// True on the first subscription and again after the last one was removed.
				if (null == m_ConnectionPoint)
				{
					Init();
				}

				__Persons_SinkHelper helper = new __Persons_SinkHelper();
				Int32 cookie = 0;
				// One sink and cookie per handler, so a handler added twice needs two removes.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ChangedStateDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
 
		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event remove method for ChangedState.
		public void remove_ChangedState(__Persons_ChangedStateEventHandler handler)
		{
			lock(this)
			{
				if (null != m_aEventSinkHelpers)
				{
					// Taken before RemoveAt, so len == 1 means the list is now empty.
					Int32 len = m_aEventSinkHelpers.Count;

					for (Int32 loop = 0;loop < len;loop++)
					{
						__Persons_SinkHelper helper = (__Persons_SinkHelper)m_aEventSinkHelpers[loop];

						if (null != helper.m_ChangedStateDelegate && helper.m_ChangedStateDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(loop);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							
							if (len == 1)
							{
								// Last subscriber gone: release the point and null both fields so
								// a later add runs Init again.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							// Only the first match is removed, and len is stale after RemoveAt.
							break;
						}
					}
				}
			}
		}
		
		// The constructor required the container because the connection
		// point is derived from the container using the desired interface.
		public __Persons_EventProvider(Object container)
		{
			// Nothing is looked up until the first subscriber. A container lacking
			// IConnectionPointContainer throws InvalidCastException.
			m_ConnectionPointContainer = (IConnectionPointContainer) container;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__Persons_EventProvider()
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
							__Persons_SinkHelper helper = (__Persons_SinkHelper)m_aEventSinkHelpers[loop];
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
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Ask the garbage collector not to call the finalizer:
			GC.SuppressFinalize(this);
		}
	}
}
