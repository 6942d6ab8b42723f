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
	internal sealed partial class __Country_EventProvider : __Country_Event, IDisposable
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
			Guid temp = new Guid(new Byte[] {127,26,2,246,103,247,205,71,188,48,170,193,223,171,241,3});
			// A COMException here leaves both fields null, so the next add retries the lookup.
			m_ConnectionPointContainer.FindConnectionPoint(ref temp, out tempConnectionPoint);
			m_ConnectionPoint = tempConnectionPoint;
			// Created only with the point, so a null list in remove means nothing is subscribed.
			m_aEventSinkHelpers = new ArrayList();
		}

		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event set method for ChangedState.
		public void add_ChangedState(__Country_ChangedStateEventHandler handler)
		{
			// Serialises all adds and removes on this provider, for both events.
			lock(this)
			{
				// Null on the first subscription and after the last subscriber of either event has
				// left.
				if (null == m_ConnectionPoint)
				{
					Init();
				}

				__Country_SinkHelper helper = new __Country_SinkHelper();
				Int32 cookie = 0;
				// One sink and cookie per handler, so the same handler added twice needs two
				// removes.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ChangedStateDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
 
		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event remove method for ChangedState.
		public void remove_ChangedState(__Country_ChangedStateEventHandler handler)
		{
			lock(this)
			{
				if (null != m_aEventSinkHelpers)
				{
					// Counted before RemoveAt, so len == 1 means the list is now empty.
					Int32 len = m_aEventSinkHelpers.Count;

					for (Int32 loop = 0;loop < len;loop++)
					{
						__Country_SinkHelper helper = (__Country_SinkHelper)m_aEventSinkHelpers[loop];

						// LoseEditsOk helpers share this list with a null ChangedState delegate.
						if (null != helper.m_ChangedStateDelegate && helper.m_ChangedStateDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(loop);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							
							if (len == 1)
							{
								// The point is released only when no subscriber to either event
								// remains. Both fields are nulled so the next add runs Init.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							// Only the first match goes, and len is stale after RemoveAt.
							break;
						}
					}
				}
			}
		}
		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event set method for LoseEditsOk.
		public void add_LoseEditsOk(__Country_LoseEditsOkEventHandler handler)
		{
			lock(this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}

				__Country_SinkHelper helper = new __Country_SinkHelper();
				Int32 cookie = 0;
				// Shares the single connection point and list with ChangedState subscribers.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_LoseEditsOkDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
 
		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event remove method for LoseEditsOk.
		public void remove_LoseEditsOk(__Country_LoseEditsOkEventHandler handler)
		{
			lock(this)
			{
				if (null != m_aEventSinkHelpers)
				{
					Int32 len = m_aEventSinkHelpers.Count;

					for (Int32 loop = 0;loop < len;loop++)
					{
						__Country_SinkHelper helper = (__Country_SinkHelper)m_aEventSinkHelpers[loop];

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

							// Stops at the first match, since the list has shifted.
							break;
						}
					}
				}
			}
		}
		
		// The constructor required the container because the connection
		// point is derived from the container using the desired interface.
		public __Country_EventProvider(Object container)
		{
			// Casts only, and no point is looked up until the first add. InvalidCastException is
			// thrown if the container lacks the interface.
			m_ConnectionPointContainer = (IConnectionPointContainer) container;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__Country_EventProvider()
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
							__Country_SinkHelper helper = (__Country_SinkHelper)m_aEventSinkHelpers[loop];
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
