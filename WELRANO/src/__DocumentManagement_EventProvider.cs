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
	internal sealed partial class __DocumentManagement_EventProvider : __DocumentManagement_Event, IDisposable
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
			Guid temp = new Guid(new Byte[] {240,207,185,121,217,26,21,75,166,212,32,222,102,105,39,106});
			// Throws a COMException when no point serves this interface, leaving both fields null.
			m_ConnectionPointContainer.FindConnectionPoint(ref temp, out tempConnectionPoint);
			m_ConnectionPoint = tempConnectionPoint;
			// Set only together with the point, so a null list in remove means no subscriber
			// exists.
			m_aEventSinkHelpers = new ArrayList();
		}

		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event set method for AdministrationChanged.
		public void add_AdministrationChanged(__DocumentManagement_AdministrationChangedEventHandler handler)
		{
			// Keeps Init, Advise and the teardown in remove from overlapping on this instance.
			lock(this)
			{
				// Null before the first subscription and after the last one has been removed.
				if (null == m_ConnectionPoint)
				{
					Init();
				}

				__DocumentManagement_SinkHelper helper = new __DocumentManagement_SinkHelper();
				Int32 cookie = 0;
				// Every handler gets its own sink and cookie, and the same handler added twice is
				// advised twice.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_AdministrationChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
 
		// This redirection method is added to allow the client to hook onto the event 
		// provider class instead of the connectionpoint itself.
		// This is the event remove method for AdministrationChanged.
		public void remove_AdministrationChanged(__DocumentManagement_AdministrationChangedEventHandler handler)
		{
			lock(this)
			{
				if (null != m_aEventSinkHelpers)
				{
					// Counted before RemoveAt, so len == 1 means this was the last helper.
					Int32 len = m_aEventSinkHelpers.Count;

					for (Int32 loop = 0;loop < len;loop++)
					{
						__DocumentManagement_SinkHelper helper = (__DocumentManagement_SinkHelper)m_aEventSinkHelpers[loop];

						if (null != helper.m_AdministrationChangedDelegate && helper.m_AdministrationChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(loop);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							
							if (len == 1)
							{
								// Release the point and null both fields so the next add starts
								// over with Init.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							// Leaves after one match, so a handler added twice must be removed
							// twice. RemoveAt has also shifted the list.
							break;
						}
					}
				}
			}
		}
		
		// The constructor required the container because the connection
		// point is derived from the container using the desired interface.
		public __DocumentManagement_EventProvider(Object container)
		{
			// Only the cast happens here, and no connection point exists until the first add.
			// InvalidCastException is thrown if the container is not an IConnectionPointContainer.
			m_ConnectionPointContainer = (IConnectionPointContainer) container;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__DocumentManagement_EventProvider()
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
							__DocumentManagement_SinkHelper helper = (__DocumentManagement_SinkHelper)m_aEventSinkHelpers[loop];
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
