/*
 * Bridges COM connection-point events to .NET delegates for six source objects, with one provider
 * class per source. Each provider wraps an IConnectionPointContainer and looks up a single
 * connection point by interface ID the first time a handler is added. Every add creates a new sink
 * helper, advises it on that connection point and keeps it in a list with its cookie. A remove
 * unadvises the first helper holding an equal delegate, and when that helper was the last one it
 * releases the connection point and drops the list. Dispose and the finalizer unadvise any
 * remaining helpers, and every path locks on the provider instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace WELRANO
{
	internal sealed partial class __Customer_EventProvider : __Customer_Event, IDisposable
	{
		/// <summary>
		/// Source object passed to the constructor. Only Init reads it, to look up the connection
		/// point, and nothing in this class releases it.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds one sink helper per successful add, in add order. Each helper carries its Advise
		/// cookie and the one delegate set by the add method that created it. Null before the first
		/// add, after the last helper is removed, and after the finalizer has run.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means there is no live subscription. The add methods test it to decide whether Init
		/// must run; remove and the finalizer test it to decide whether anything needs undoing.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Init runs only under the lock and only while m_ConnectionPoint is null, so it always
		/// starts a fresh, empty helper list. If FindConnectionPoint throws, neither field is
		/// assigned and the exception leaves through the calling add method, whose finally releases
		/// the lock.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			// Guid(byte[]) reads the first three fields little-endian, so this byte order is not
			// the order of the IID's usual text form.
			Guid iid = new Guid(new byte[16] { 33, 164, 99, 100, 157, 56, 176, 64, 160, 153, 252, 128, 244, 195, 217, 55 });
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call gets its own sink helper and its own Advise cookie. Adding the same handler
		/// twice therefore creates two helpers and two COM advisories, and each needs a separate
		/// remove call.
		/// </summary>
		public void add_ChangedState(__Customer_ChangedStateEventHandler handler)
		{
			// Locking on this instance serializes the add and remove methods of both events
			// against each other and against the finalizer.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__Customer_SinkHelper sinkHelper = new __Customer_SinkHelper();
				int pdwCookie = 0;
				// The cookie and delegate are stored, and the helper listed, only after Advise
				// returns. If Advise throws, the helper never enters the list, so the list holds
				// only advised helpers.
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ChangedStateDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Scans from index 0 and unsubscribes only the first helper whose ChangedState delegate
		/// equals the handler. Helpers made by add_LoseEditsOk have no ChangedState delegate set,
		/// so the null check skips them. A handler that was never added, or a call before any add,
		/// changes nothing.
		/// </summary>
		public void remove_ChangedState(__Customer_ChangedStateEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// Both fields are null after the last removal or after finalization, so a remove
				// in that state returns without touching COM.
				if (m_ConnectionPoint != null && m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__Customer_SinkHelper sinkHelper = (__Customer_SinkHelper)m_aEventSinkHelpers[index];
							// Delegate equality compares target and method, and for a multicast
							// delegate the whole invocation list. A freshly built delegate for the
							// same method on the same instance therefore matches.
							if (sinkHelper.m_ChangedStateDelegate != null && sinkHelper.m_ChangedStateDelegate.Equals(handler) == true)
							{
								// The helper is removed before Unadvise, and the loop breaks right
								// after either way. So count and index, taken before the removal,
								// are never reused on the shorter list.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count is the size before this removal and covers helpers of both
								// events. With count 3, two helpers remain and the connection
								// point stays. With count 1, the list is now empty, so the
								// connection point is released and both fields are reset, letting
								// the next add of either event call Init again.
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Shares the connection point and helper list with ChangedState subscriptions. The first
		/// add of either event runs Init, and later adds reuse it.
		/// </summary>
		public void add_LoseEditsOk(__Customer_LoseEditsOkEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__Customer_SinkHelper sinkHelper = new __Customer_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_LoseEditsOkDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same search-and-unadvise as remove_ChangedState, but it matches on
		/// m_LoseEditsOkDelegate, so helpers created for ChangedState are skipped.
		/// </summary>
		public void remove_LoseEditsOk(__Customer_LoseEditsOkEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null && m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__Customer_SinkHelper sinkHelper = (__Customer_SinkHelper)m_aEventSinkHelpers[index];
							// A ChangedState helper still in the list keeps count above 1 here, so
							// removing the last LoseEditsOk handler leaves the connection point
							// alive.
							if (sinkHelper.m_LoseEditsOkDelegate != null && sinkHelper.m_LoseEditsOkDelegate.Equals(handler) == true)
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Makes no COM call; the connection point is looked up only on the first add. The cast
		/// throws InvalidCastException if the object does not implement IConnectionPointContainer.
		/// A null container is stored as is, and the failure surfaces only when Init calls through
		/// it.
		/// </summary>
		public __Customer_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__Customer_EventProvider()
		{
			// The lock is taken before the try, so the finally only ever exits a lock that was
			// actually acquired.
			Monitor.Enter(this);
			try
			{
				// Null when nothing was added, when everything was removed, or when this body
				// already ran. In those cases there is nothing to undo, so a second run after
				// Dispose does nothing.
				if (m_ConnectionPoint != null)
				{
					int count = m_aEventSinkHelpers.Count;
					// The loop variable indexes the list; the cookie passed to Unadvise is read
					// from each helper.
					for (int pdwCookie = 0; pdwCookie < count; pdwCookie++)
					{
						__Customer_SinkHelper sinkHelper = (__Customer_SinkHelper)m_aEventSinkHelpers[pdwCookie];
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					// Runs after every listed helper has been unadvised. ReleaseComObject
					// decrements the runtime callable wrapper's reference count once, and clearing
					// both fields marks the provider as unsubscribed.
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// typeof(object).GetMethod finds the protected Finalize method, and MethodInfo.Invoke
		/// dispatches virtually, so the destructor defined above runs on the calling thread.
		/// SuppressFinalize comes after it so the garbage collector does not queue the same cleanup
		/// again.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
	internal sealed partial class __OrderLines_EventProvider : __OrderLines_Event, IDisposable
	{
		/// <summary>
		/// Same design as __Customer_EventProvider, but only the ChangedState event is offered, so
		/// every listed helper carries a ChangedState delegate.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid iid = new Guid(new byte[16] { 239, 54, 231, 71, 234, 62, 213, 17, 132, 0, 0, 160, 201, 202, 21, 173 });
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Lazily runs Init, then advises a new helper for this handler under the instance lock.
		/// </summary>
		public void add_ChangedState(__OrderLines_ChangedStateEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__OrderLines_SinkHelper sinkHelper = new __OrderLines_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ChangedStateDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Since all helpers belong to ChangedState, count &gt; 1 below means another ChangedState
		/// handler is still subscribed.
		/// </summary>
		public void remove_ChangedState(__OrderLines_ChangedStateEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null && m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__OrderLines_SinkHelper sinkHelper = (__OrderLines_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_ChangedStateDelegate != null && sinkHelper.m_ChangedStateDelegate.Equals(handler) == true)
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only stores the container; the cast and null behavior match the other providers'
		/// constructors.
		/// </summary>
		public __OrderLines_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__OrderLines_EventProvider()
		{
			// Unadvises every remaining helper and releases the connection point, skipping
			// everything when no subscription exists.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int pdwCookie = 0; pdwCookie < count; pdwCookie++)
					{
						__OrderLines_SinkHelper sinkHelper = (__OrderLines_SinkHelper)m_aEventSinkHelpers[pdwCookie];
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Runs the destructor body through reflection on this thread, then suppresses the later GC
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
	internal sealed partial class __StockTransactionLine_EventProvider : __StockTransactionLine_Event, IDisposable
	{
		/// <summary>
		/// Same single-event layout as __OrderLines_EventProvider: the one ChangedState event owns
		/// the connection point and helper list.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid iid = new Guid(new byte[16] { 215, 127, 192, 156, 13, 234, 238, 66, 131, 204, 129, 120, 25, 45, 176, 78 });
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// The first add triggers Init; each later add reuses the same connection point.
		/// </summary>
		public void add_ChangedState(__StockTransactionLine_ChangedStateEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__StockTransactionLine_SinkHelper sinkHelper = new __StockTransactionLine_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ChangedStateDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first equal ChangedState handler and tears down the connection point when it
		/// was the only helper.
		/// </summary>
		public void remove_ChangedState(__StockTransactionLine_ChangedStateEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null && m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__StockTransactionLine_SinkHelper sinkHelper = (__StockTransactionLine_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_ChangedStateDelegate != null && sinkHelper.m_ChangedStateDelegate.Equals(handler) == true)
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// count is the size before the removal, so count 1 means the list
								// just became empty.
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// No COM call happens here; the connection point is found on the first add.
		/// </summary>
		public __StockTransactionLine_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__StockTransactionLine_EventProvider()
		{
			// Takes the same instance lock as add and remove, so cleanup cannot interleave with
			// them.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int pdwCookie = 0; pdwCookie < count; pdwCookie++)
					{
						__StockTransactionLine_SinkHelper sinkHelper = (__StockTransactionLine_SinkHelper)m_aEventSinkHelpers[pdwCookie];
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// After the reflective call the fields are null, so any later cleanup attempt would find
		/// nothing to do.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
	internal sealed partial class __FinTrans_EventProvider : __FinTrans_Event, IDisposable
	{
		/// <summary>
		/// Single-event provider whose event is StateChanged, stored in each helper's
		/// m_StateChangedDelegate.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid iid = new Guid(new byte[16] { 158, 1, 210, 224, 206, 179, 233, 78, 152, 16, 119, 194, 152, 216, 161, 108 });
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Every StateChanged handler gets its own helper and cookie, so duplicates need matching
		/// removes.
		/// </summary>
		public void add_StateChanged(__FinTrans_StateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__FinTrans_SinkHelper sinkHelper = new __FinTrans_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_StateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches on m_StateChangedDelegate, unadvises the first match, and releases the
		/// connection point when no helper remains.
		/// </summary>
		public void remove_StateChanged(__FinTrans_StateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null && m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__FinTrans_SinkHelper sinkHelper = (__FinTrans_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_StateChangedDelegate != null && sinkHelper.m_StateChangedDelegate.Equals(handler) == true)
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// The helper is already out of the list here, and the break below
								// ends the scan before the shrunken list is indexed again.
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only stores the container; Init casts nothing further.
		/// </summary>
		public __FinTrans_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__FinTrans_EventProvider()
		{
			// Clears all StateChanged advisories, then releases the connection point.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int pdwCookie = 0; pdwCookie < count; pdwCookie++)
					{
						__FinTrans_SinkHelper sinkHelper = (__FinTrans_SinkHelper)m_aEventSinkHelpers[pdwCookie];
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Invokes the destructor through reflection, then suppresses GC finalization.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
	internal sealed partial class __FteBasicEntry_EventProvider : __FteBasicEntry_Event, IDisposable
	{
		/// <summary>
		/// Another StateChanged-only provider, organized like __FinTrans_EventProvider.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid iid = new Guid(new byte[16] { 108, 129, 214, 147, 77, 20, 83, 76, 179, 39, 183, 199, 53, 18, 251, 3 });
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Creates and advises a new helper, running Init first when no connection point is held.
		/// </summary>
		public void add_StateChanged(__FteBasicEntry_StateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__FteBasicEntry_SinkHelper sinkHelper = new __FteBasicEntry_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_StateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A call with no subscription, or with a handler never added, leaves the state unchanged.
		/// </summary>
		public void remove_StateChanged(__FteBasicEntry_StateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null && m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__FteBasicEntry_SinkHelper sinkHelper = (__FteBasicEntry_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_StateChangedDelegate != null && sinkHelper.m_StateChangedDelegate.Equals(handler) == true)
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// Unadvise uses the cookie Advise returned for this helper, so
								// only that one advisory ends.
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The container is first used when an add calls Init.
		/// </summary>
		public __FteBasicEntry_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__FteBasicEntry_EventProvider()
		{
			// Any exception inside is caught below, and the finally still releases the lock.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int pdwCookie = 0; pdwCookie < count; pdwCookie++)
					{
						__FteBasicEntry_SinkHelper sinkHelper = (__FteBasicEntry_SinkHelper)m_aEventSinkHelpers[pdwCookie];
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// After this call the provider holds no connection point; a later add would call Init and
		/// subscribe again.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
	internal sealed partial class __Product_EventProvider : __Product_Event, IDisposable
	{
		/// <summary>
		/// Same two-event design as __Customer_EventProvider: ChangedState and LoseEditsOk helpers
		/// share one connection point and one list.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid iid = new Guid(new byte[16] { 148, 36, 68, 144, 197, 116, 154, 78, 175, 7, 98, 55, 228, 18, 160, 119 });
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// The first add of either event runs Init; later adds reuse the connection point.
		/// </summary>
		public void add_ChangedState(__Product_ChangedStateEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__Product_SinkHelper sinkHelper = new __Product_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ChangedStateDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Skips helpers without a ChangedState delegate, such as those created by add_LoseEditsOk.
		/// </summary>
		public void remove_ChangedState(__Product_ChangedStateEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null && m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__Product_SinkHelper sinkHelper = (__Product_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_ChangedStateDelegate != null && sinkHelper.m_ChangedStateDelegate.Equals(handler) == true)
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count includes LoseEditsOk helpers, so the connection point
								// stays while any handler of either event remains.
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a helper whose only delegate set is LoseEditsOk, sharing the list with ChangedState
		/// helpers.
		/// </summary>
		public void add_LoseEditsOk(__Product_LoseEditsOkEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__Product_SinkHelper sinkHelper = new __Product_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_LoseEditsOkDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches on m_LoseEditsOkDelegate and removes only the first equal handler.
		/// </summary>
		public void remove_LoseEditsOk(__Product_LoseEditsOkEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null && m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__Product_SinkHelper sinkHelper = (__Product_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_LoseEditsOkDelegate != null && sinkHelper.m_LoseEditsOkDelegate.Equals(handler) == true)
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Only when this was the sole helper of either event is the
								// connection point released.
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only stores the container; a non-container object makes the cast throw here.
		/// </summary>
		public __Product_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__Product_EventProvider()
		{
			// Unadvises helpers of both events in list order, then releases the connection point.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int pdwCookie = 0; pdwCookie < count; pdwCookie++)
					{
						__Product_SinkHelper sinkHelper = (__Product_SinkHelper)m_aEventSinkHelpers[pdwCookie];
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Invokes the destructor through reflection so cleanup runs now, then suppresses GC
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
