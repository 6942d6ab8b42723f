/*
 * Connects COM connection-point events to .NET delegates for six event sources, each provider
 * class wrapping one object that implements IConnectionPointContainer. Every class follows the
 * same cycle. The constructor only stores the container, and the first add_ call looks up the
 * connection point for a fixed interface ID and creates the sink list. Each add_ call then advises
 * one new sink helper holding a delegate and its cookie. A remove_ call unadvises the first sink
 * whose delegate matches, and when that empties the list it releases the connection point and
 * clears both fields so the next add_ starts over; the finalizer, also reached through Dispose,
 * unadvises whatever remains, all under a lock on the provider instance.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    using System.Collections;

	internal sealed partial class __Journal_EventProvider : __Journal_Event, System.IDisposable {

		/// <summary>IConnectionPointContainerのオブジェクト</summary>
		IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>イベントシンクヘルパーの配列</summary>
		ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null until the first add_ call, and null again after the last sink is removed or cleanup
		/// has run. Whenever it is non-null, m_aEventSinkHelpers is non-null too, because Init sets
		/// both and every cleanup path clears both.
		/// </summary>
		IConnectionPoint m_ConnectionPoint;


		/// <summary>
		/// Looks up the connection point for the outgoing interface given by the 16-byte ID and
		/// starts an empty sink list. Callers run it only while m_ConnectionPoint is null and while
		/// holding the lock, so a list that still holds sinks is never replaced.
		/// </summary>
		private void Init() {
			IConnectionPoint pCP = null;
			// The Guid(byte[]) constructor accepts exactly 16 bytes and throws ArgumentException
			// for any other length.
			Guid guid = new Guid(new byte[] { 
                0x7E, 0xDD, 0x6F, 0x66, 0x8B, 0x91, 0x27, 0x44, 0x88, 0x94, 0x2E, 0x8A, 0xC9, 0x96, 0x6B, 0x61 });
			// FindConnectionPoint in the ComTypes interface returns no HRESULT, so a failure
			// arrives as an exception. Both fields then stay null and a later add_ tries the
			// lookup again.
			m_ConnectionPointContainer.FindConnectionPoint( ref guid, out pCP);
			m_ConnectionPoint = (IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each call advises a separate sink rather than combining handlers into one multicast
		/// delegate. Adding the same delegate twice gives two subscriptions with two cookies.
		/// </summary>
		public void add_ChangedState(__Journal_ChangedStateEventHandler value) {
			// add_, remove_ and the finalizer all lock on this same instance, so the list and the
			// connection point change together and are never seen half-updated.
			System.Threading.Monitor.Enter(this);

			try {
				if( m_ConnectionPoint == null ) {
					Init();
				}
				__Journal_SinkHelper pSink = new __Journal_SinkHelper();
				int cookie = 0;
				// If Advise throws, the sink is never stored and the exception reaches the caller
				// after the lock is released. The connection point obtained by Init stays for
				// later calls.
				m_ConnectionPoint.Advise( pSink, out cookie);
				// The cookie is kept on the sink because it is the only handle Unadvise accepts
				// later, in remove_ and in the finalizer.
				pSink.m_dwCookie = cookie;
				pSink.m_ChangedStateDelegate = value;
				m_aEventSinkHelpers.Add( pSink);
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Scans the shared list in order and detaches only the first sink whose ChangedState
		/// delegate equals value, meaning the same target and method. Example: after adding handler
		/// A twice, one remove leaves one A subscribed. A value never added, or a call made before
		/// any add_, changes nothing.
		/// </summary>
		public void remove_ChangedState(__Journal_ChangedStateEventHandler value) {
			System.Threading.Monitor.Enter(this);
			
			try {
				if( m_aEventSinkHelpers != null ) {
					int nCount = m_aEventSinkHelpers.Count;
					for( int i=0;i<nCount;i++) {
						__Journal_SinkHelper pSink = (__Journal_SinkHelper)(m_aEventSinkHelpers[i]);
						// Sinks created by add_LoseEditsOk leave this delegate null, so the null
						// check skips them and they stay subscribed.
						if( pSink.m_ChangedStateDelegate != null
						 && pSink.m_ChangedStateDelegate.Equals( value) ) {
							// The entry leaves the list before Unadvise runs. The loop breaks
							// right after, so the count captured before removal is never used to
							// index the shorter list.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( pSink.m_dwCookie);
							// nCount is the size before removal, so this branch runs when the
							// removed sink was the last one of either event kind. Example: one
							// ChangedState and one LoseEditsOk sink give nCount 2, so removing
							// either keeps the connection point.
							if( nCount <= 1 ) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								// With both fields null, the next add_ call runs Init again and
								// obtains a fresh connection point.
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_ChangedState, but the delegate goes into the LoseEditsOk slot. Both
		/// event kinds share one connection point, one list and one lock.
		/// </summary>
		public void add_LoseEditsOk(__Journal_LoseEditsOkEventHandler value) {
			System.Threading.Monitor.Enter(this);

			try {
				if( m_ConnectionPoint == null ) {
					Init();
				}
				__Journal_SinkHelper pSink = new __Journal_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise( pSink, out cookie);
				pSink.m_dwCookie = cookie;
				pSink.m_LoseEditsOkDelegate = value;
				m_aEventSinkHelpers.Add( pSink);
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Mirrors remove_ChangedState but matches on the LoseEditsOk delegate. The release at
		/// nCount 1 still counts sinks of both kinds.
		/// </summary>
		public void remove_LoseEditsOk(__Journal_LoseEditsOkEventHandler value) {
			System.Threading.Monitor.Enter(this);
			
			try {
				if( m_aEventSinkHelpers != null ) {
					int nCount = m_aEventSinkHelpers.Count;
					for( int i=0;i<nCount;i++) {
						__Journal_SinkHelper pSink = (__Journal_SinkHelper)(m_aEventSinkHelpers[i]);
						if( pSink.m_LoseEditsOkDelegate != null
						 && pSink.m_LoseEditsOkDelegate.Equals( value) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( pSink.m_dwCookie);
							if( nCount <= 1 ) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only stores the container, and no connection is made until the first add_. The cast
		/// throws InvalidCastException when the object does not implement
		/// IConnectionPointContainer.
		/// </summary>
		public __Journal_EventProvider(object RCWinterface) {
			m_ConnectionPointContainer = (IConnectionPointContainer)RCWinterface;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__Journal_EventProvider() {
			// Because add_ and remove_ hold the same lock, an explicit Dispose cannot run this
			// cleanup while a subscription change is in progress on another thread.
			System.Threading.Monitor.Enter(this);
			try {
				// After one run, or once remove_ has emptied the list, this field is null and
				// nothing happens, so a second run does nothing.
				if (m_ConnectionPoint != null) {
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++) {
						__Journal_SinkHelper pSink = (__Journal_SinkHelper)m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
					}
					// Unadvise needs the connection point, so it is released only after every
					// remaining cookie has been returned.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			} catch (System.Exception) {
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Object.Finalize is virtual, so invoking it by reflection dispatches to this class's
		/// finalizer and runs the cleanup at once on the calling thread. Errors inside it are
		/// swallowed there, so Invoke does not pass them on. A second Dispose finds the fields
		/// null.
		/// </summary>
		public void Dispose() {
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);

			// Take yourself off the Finalization queue to prevent finalization code from executing a second time.
			GC.SuppressFinalize(this);
		}
	}

	internal sealed partial class __Warehouse_EventProvider : __Warehouse_Event, System.IDisposable {

		/// <summary>IConnectionPointContainerのオブジェクト</summary>
		IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>イベントシンクヘルパーの配列</summary>
		ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Set and cleared together with m_aEventSinkHelpers, so a non-null value means the list
		/// exists.
		/// </summary>
		IConnectionPoint m_ConnectionPoint;


		/// <summary>
		/// Same lookup as in the other providers. Only the interface ID differs, and that ID ties
		/// this provider to one outgoing interface of the container.
		/// </summary>
		private void Init() {
			IConnectionPoint pCP = null;
			Guid guid = new Guid(new byte[] { 
                0x22, 0xB9, 0x0E, 0xF0, 0xB1, 0xB4, 0x1C, 0x4A, 0xA6, 0x03, 0x13, 0x6C, 0xA5, 0x08, 0x24, 0x33 });
			m_ConnectionPointContainer.FindConnectionPoint( ref guid, out pCP);
			m_ConnectionPoint = (IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// One sink and one cookie per call. The delegate is stored in the ChangedState slot and
		/// the LoseEditsOk slot stays null.
		/// </summary>
		public void add_ChangedState(__Warehouse_ChangedStateEventHandler value) {
			System.Threading.Monitor.Enter(this);

			try {
				if( m_ConnectionPoint == null ) {
					Init();
				}
				__Warehouse_SinkHelper pSink = new __Warehouse_SinkHelper();
				int cookie = 0;
				// Advise runs before the sink is added to the list, so a failed Advise leaves no
				// entry that cleanup would try to unadvise.
				m_ConnectionPoint.Advise( pSink, out cookie);
				pSink.m_dwCookie = cookie;
				pSink.m_ChangedStateDelegate = value;
				m_aEventSinkHelpers.Add( pSink);
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes only the first matching ChangedState sink. Unmatched values and calls made while
		/// the list is null change nothing.
		/// </summary>
		public void remove_ChangedState(__Warehouse_ChangedStateEventHandler value) {
			System.Threading.Monitor.Enter(this);
			
			try {
				if( m_aEventSinkHelpers != null ) {
					int nCount = m_aEventSinkHelpers.Count;
					for( int i=0;i<nCount;i++) {
						__Warehouse_SinkHelper pSink = (__Warehouse_SinkHelper)(m_aEventSinkHelpers[i]);
						if( pSink.m_ChangedStateDelegate != null
						 && pSink.m_ChangedStateDelegate.Equals( value) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( pSink.m_dwCookie);
							// True only when the list held exactly one sink before the removal.
							// The connection point is then released and the next add_ re-runs
							// Init.
							if( nCount <= 1 ) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Shares the list and connection point with ChangedState, so mixed subscriptions keep one
		/// connection alive.
		/// </summary>
		public void add_LoseEditsOk(__Warehouse_LoseEditsOkEventHandler value) {
			System.Threading.Monitor.Enter(this);

			try {
				if( m_ConnectionPoint == null ) {
					Init();
				}
				__Warehouse_SinkHelper pSink = new __Warehouse_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise( pSink, out cookie);
				pSink.m_dwCookie = cookie;
				pSink.m_LoseEditsOkDelegate = value;
				m_aEventSinkHelpers.Add( pSink);
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches on the LoseEditsOk delegate only. ChangedState sinks are skipped by the null
		/// check.
		/// </summary>
		public void remove_LoseEditsOk(__Warehouse_LoseEditsOkEventHandler value) {
			System.Threading.Monitor.Enter(this);
			
			try {
				if( m_aEventSinkHelpers != null ) {
					int nCount = m_aEventSinkHelpers.Count;
					for( int i=0;i<nCount;i++) {
						__Warehouse_SinkHelper pSink = (__Warehouse_SinkHelper)(m_aEventSinkHelpers[i]);
						if( pSink.m_LoseEditsOkDelegate != null
						 && pSink.m_LoseEditsOkDelegate.Equals( value) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( pSink.m_dwCookie);
							if( nCount <= 1 ) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Keeps the container for the lazy lookup in Init. The cast fails at once for an object
		/// without IConnectionPointContainer.
		/// </summary>
		public __Warehouse_EventProvider(object RCWinterface) {
			m_ConnectionPointContainer = (IConnectionPointContainer)RCWinterface;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__Warehouse_EventProvider() {
			System.Threading.Monitor.Enter(this);
			try {
				// Null here means nothing is advised, either because no add_ happened or because
				// remove_ or an earlier cleanup already released everything.
				if (m_ConnectionPoint != null) {
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++) {
						__Warehouse_SinkHelper pSink = (__Warehouse_SinkHelper)m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			} catch (System.Exception) {
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		public void Dispose() {
			// Runs the finalizer body through virtual dispatch, then removes the object from the
			// finalization queue.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);

			// Take yourself off the Finalization queue to prevent finalization code from executing a second time.
			GC.SuppressFinalize(this);
		}
	}

	internal sealed partial class __StockTransactionLines_EventProvider : __StockTransactionLines_Event, System.IDisposable {

		/// <summary>IConnectionPointContainerのオブジェクト</summary>
		IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>イベントシンクヘルパーの配列</summary>
		ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Non-null only between the first add_ and the removal of the last sink or cleanup.
		/// </summary>
		IConnectionPoint m_ConnectionPoint;


		/// <summary>
		/// Same pattern as the other Init methods, with this provider's own interface ID. It runs
		/// under the caller's lock.
		/// </summary>
		private void Init() {
			IConnectionPoint pCP = null;
			Guid guid = new Guid(new byte[] { 
                0x19, 0xC8, 0x6B, 0x42, 0x7A, 0x66, 0xD5, 0x11, 0x84, 0x00, 0x00, 0xA0, 0xC9, 0xCA, 0x15, 0xAD });
			m_ConnectionPointContainer.FindConnectionPoint( ref guid, out pCP);
			m_ConnectionPoint = (IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// This provider exposes only ChangedState, so every sink in its list carries a
		/// ChangedState delegate.
		/// </summary>
		public void add_ChangedState(__StockTransactionLines_ChangedStateEventHandler value) {
			System.Threading.Monitor.Enter(this);

			try {
				if( m_ConnectionPoint == null ) {
					Init();
				}
				__StockTransactionLines_SinkHelper pSink = new __StockTransactionLines_SinkHelper();
				int cookie = 0;
				// The out cookie identifies this single subscription and is stored on the sink for
				// the matching Unadvise.
				m_ConnectionPoint.Advise( pSink, out cookie);
				pSink.m_dwCookie = cookie;
				pSink.m_ChangedStateDelegate = value;
				m_aEventSinkHelpers.Add( pSink);
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only one kind of sink exists here, so nCount 1 means the last ChangedState handler is
		/// leaving. Example: two handlers added, one removed, nCount 2, and the connection stays.
		/// </summary>
		public void remove_ChangedState(__StockTransactionLines_ChangedStateEventHandler value) {
			System.Threading.Monitor.Enter(this);
			
			try {
				if( m_aEventSinkHelpers != null ) {
					int nCount = m_aEventSinkHelpers.Count;
					for( int i=0;i<nCount;i++) {
						__StockTransactionLines_SinkHelper pSink = (__StockTransactionLines_SinkHelper)(m_aEventSinkHelpers[i]);
						if( pSink.m_ChangedStateDelegate != null
						 && pSink.m_ChangedStateDelegate.Equals( value) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( pSink.m_dwCookie);
							// The connection point is released only once no sink remains, and
							// clearing the fields lets a later add_ reconnect.
							if( nCount <= 1 ) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Stores the container only. Lookup and Advise wait for the first add_ChangedState.
		/// </summary>
		public __StockTransactionLines_EventProvider(object RCWinterface) {
			m_ConnectionPointContainer = (IConnectionPointContainer)RCWinterface;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__StockTransactionLines_EventProvider() {
			System.Threading.Monitor.Enter(this);
			try {
				// Skips all work when nothing is advised, so repeated Dispose calls and a later
				// finalization do nothing.
				if (m_ConnectionPoint != null) {
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++) {
						__StockTransactionLines_SinkHelper pSink = (__StockTransactionLines_SinkHelper)m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			} catch (System.Exception) {
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		public void Dispose() {
			// Cleanup happens at once through the finalizer override, and then the runtime is told
			// not to finalize again.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);

			// Take yourself off the Finalization queue to prevent finalization code from executing a second time.
			GC.SuppressFinalize(this);
		}
	}

	internal sealed partial class __CustomTable_EventProvider : __CustomTable_Event, System.IDisposable {

		/// <summary>IConnectionPointContainerのオブジェクト</summary>
		IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>イベントシンクヘルパーの配列</summary>
		ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Cleared together with the sink list by remove_ and by cleanup.
		/// </summary>
		IConnectionPoint m_ConnectionPoint;


		/// <summary>
		/// Called lazily from add_ChangedState while the lock is held, and never when a connection
		/// point already exists.
		/// </summary>
		private void Init() {
			IConnectionPoint pCP = null;
			Guid guid = new Guid(new byte[] { 
                0x52, 0xFA, 0x57, 0xC8, 0xA9, 0x43, 0xA0, 0x46, 0xB2, 0xBE, 0x44, 0x04, 0x6A, 0xE4, 0x12, 0x26 });
			m_ConnectionPointContainer.FindConnectionPoint( ref guid, out pCP);
			m_ConnectionPoint = (IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each handler gets its own sink and cookie, so the same delegate added twice is called
		/// twice per event until both copies are removed.
		/// </summary>
		public void add_ChangedState(__CustomTable_ChangedStateEventHandler value) {
			System.Threading.Monitor.Enter(this);

			try {
				if( m_ConnectionPoint == null ) {
					Init();
				}
				__CustomTable_SinkHelper pSink = new __CustomTable_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise( pSink, out cookie);
				pSink.m_dwCookie = cookie;
				pSink.m_ChangedStateDelegate = value;
				m_aEventSinkHelpers.Add( pSink);
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The linear scan stops at the first equal delegate. Later duplicates stay advised.
		/// </summary>
		public void remove_ChangedState(__CustomTable_ChangedStateEventHandler value) {
			System.Threading.Monitor.Enter(this);
			
			try {
				if( m_aEventSinkHelpers != null ) {
					int nCount = m_aEventSinkHelpers.Count;
					for( int i=0;i<nCount;i++) {
						__CustomTable_SinkHelper pSink = (__CustomTable_SinkHelper)(m_aEventSinkHelpers[i]);
						if( pSink.m_ChangedStateDelegate != null
						 && pSink.m_ChangedStateDelegate.Equals( value) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( pSink.m_dwCookie);
							// nCount holds the pre-removal size, so 1 means the list is now empty.
							if( nCount <= 1 ) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Only casts and stores the container.
		/// </summary>
		public __CustomTable_EventProvider(object RCWinterface) {
			m_ConnectionPointContainer = (IConnectionPointContainer)RCWinterface;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__CustomTable_EventProvider() {
			System.Threading.Monitor.Enter(this);
			try {
				// A non-null connection point implies a non-null list, so the Count read cannot
				// hit a null list here.
				if (m_ConnectionPoint != null) {
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++) {
						__CustomTable_SinkHelper pSink = (__CustomTable_SinkHelper)m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			} catch (System.Exception) {
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		public void Dispose() {
			// Invoking Finalize by reflection reaches this class's finalizer because the method is
			// virtual.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);

			// Take yourself off the Finalization queue to prevent finalization code from executing a second time.
			GC.SuppressFinalize(this);
		}
	}

	internal sealed partial class __Addresses_EventProvider : __Addresses_Event, System.IDisposable {

		/// <summary>IConnectionPointContainerのオブジェクト</summary>
		IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>イベントシンクヘルパーの配列</summary>
		ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null whenever no ChangedState handler is subscribed.
		/// </summary>
		IConnectionPoint m_ConnectionPoint;


		/// <summary>
		/// Looks up the connection point for this provider's interface ID and starts an empty list.
		/// It runs under the caller's lock.
		/// </summary>
		private void Init() {
			IConnectionPoint pCP = null;
			Guid guid = new Guid(new byte[] { 
                0xA8, 0x36, 0xE7, 0x47, 0xEA, 0x3E, 0xD5, 0x11, 0x84, 0x00, 0x00, 0xA0, 0xC9, 0xCA, 0x15, 0xAD });
			m_ConnectionPointContainer.FindConnectionPoint( ref guid, out pCP);
			m_ConnectionPoint = (IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Lazily connects on the first call, then advises a new sink holding value and its cookie.
		/// </summary>
		public void add_ChangedState(__Addresses_ChangedStateEventHandler value) {
			System.Threading.Monitor.Enter(this);

			try {
				if( m_ConnectionPoint == null ) {
					Init();
				}
				__Addresses_SinkHelper pSink = new __Addresses_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise( pSink, out cookie);
				pSink.m_dwCookie = cookie;
				pSink.m_ChangedStateDelegate = value;
				m_aEventSinkHelpers.Add( pSink);
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Detaches the first sink whose delegate equals value. When that sink was the only one,
		/// the connection point is released too.
		/// </summary>
		public void remove_ChangedState(__Addresses_ChangedStateEventHandler value) {
			System.Threading.Monitor.Enter(this);
			
			try {
				if( m_aEventSinkHelpers != null ) {
					int nCount = m_aEventSinkHelpers.Count;
					for( int i=0;i<nCount;i++) {
						__Addresses_SinkHelper pSink = (__Addresses_SinkHelper)(m_aEventSinkHelpers[i]);
						if( pSink.m_ChangedStateDelegate != null
						 && pSink.m_ChangedStateDelegate.Equals( value) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( pSink.m_dwCookie);
							// Example: with one handler subscribed, nCount is 1 and the connection
							// is dropped. With three, it stays for the other two.
							if( nCount <= 1 ) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Only stores the container. The first add_ChangedState makes the connection.
		/// </summary>
		public __Addresses_EventProvider(object RCWinterface) {
			m_ConnectionPointContainer = (IConnectionPointContainer)RCWinterface;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__Addresses_EventProvider() {
			System.Threading.Monitor.Enter(this);
			try {
				// When non-null, every stored cookie is unadvised in list order before the
				// connection point is released.
				if (m_ConnectionPoint != null) {
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++) {
						__Addresses_SinkHelper pSink = (__Addresses_SinkHelper)m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			} catch (System.Exception) {
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		public void Dispose() {
			// Cleanup runs immediately through the virtual finalizer, and finalization is then
			// suppressed.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);

			// Take yourself off the Finalization queue to prevent finalization code from executing a second time.
			GC.SuppressFinalize(this);
		}
	}

	internal sealed partial class __FinancialTransactionLine_EventProvider : __FinancialTransactionLine_Event, System.IDisposable {

		/// <summary>IConnectionPointContainerのオブジェクト</summary>
		IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>イベントシンクヘルパーの配列</summary>
		ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Shared by both event kinds of this provider, with the same lifetime as
		/// m_aEventSinkHelpers.
		/// </summary>
		IConnectionPoint m_ConnectionPoint;


		/// <summary>
		/// Runs only from the two add_ methods while the lock is held and no connection point
		/// exists.
		/// </summary>
		private void Init() {
			IConnectionPoint pCP = null;
			Guid guid = new Guid(new byte[] { 
                0x22, 0x8C, 0x54, 0x09, 0x28, 0xC2, 0x74, 0x49, 0x91, 0x97, 0x1E, 0xC0, 0xE5, 0xAE, 0x56, 0x92 });
			m_ConnectionPointContainer.FindConnectionPoint( ref guid, out pCP);
			m_ConnectionPoint = (IConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Advises a sink whose ChangedState slot holds value. LoseEditsOk subscriptions share the
		/// same list and connection.
		/// </summary>
		public void add_ChangedState(__FinancialTransactionLine_ChangedStateEventHandler value) {
			System.Threading.Monitor.Enter(this);

			try {
				if( m_ConnectionPoint == null ) {
					Init();
				}
				__FinancialTransactionLine_SinkHelper pSink = new __FinancialTransactionLine_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise( pSink, out cookie);
				pSink.m_dwCookie = cookie;
				pSink.m_ChangedStateDelegate = value;
				m_aEventSinkHelpers.Add( pSink);
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only sinks with a ChangedState delegate can match. LoseEditsOk sinks are skipped and
		/// left advised.
		/// </summary>
		public void remove_ChangedState(__FinancialTransactionLine_ChangedStateEventHandler value) {
			System.Threading.Monitor.Enter(this);
			
			try {
				if( m_aEventSinkHelpers != null ) {
					int nCount = m_aEventSinkHelpers.Count;
					for( int i=0;i<nCount;i++) {
						__FinancialTransactionLine_SinkHelper pSink = (__FinancialTransactionLine_SinkHelper)(m_aEventSinkHelpers[i]);
						if( pSink.m_ChangedStateDelegate != null
						 && pSink.m_ChangedStateDelegate.Equals( value) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( pSink.m_dwCookie);
							// Counts sinks of both kinds. Example: one ChangedState and two
							// LoseEditsOk sinks give nCount 3, so the connection stays.
							if( nCount <= 1 ) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same as add_ChangedState apart from the slot that receives the delegate.
		/// </summary>
		public void add_LoseEditsOk(__FinancialTransactionLine_LoseEditsOkEventHandler value) {
			System.Threading.Monitor.Enter(this);

			try {
				if( m_ConnectionPoint == null ) {
					Init();
				}
				__FinancialTransactionLine_SinkHelper pSink = new __FinancialTransactionLine_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise( pSink, out cookie);
				pSink.m_dwCookie = cookie;
				pSink.m_LoseEditsOkDelegate = value;
				m_aEventSinkHelpers.Add( pSink);
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first LoseEditsOk sink equal to value, unadvises its cookie, and releases
		/// the connection point only if that sink was the last.
		/// </summary>
		public void remove_LoseEditsOk(__FinancialTransactionLine_LoseEditsOkEventHandler value) {
			System.Threading.Monitor.Enter(this);
			
			try {
				if( m_aEventSinkHelpers != null ) {
					int nCount = m_aEventSinkHelpers.Count;
					for( int i=0;i<nCount;i++) {
						__FinancialTransactionLine_SinkHelper pSink = (__FinancialTransactionLine_SinkHelper)(m_aEventSinkHelpers[i]);
						if( pSink.m_LoseEditsOkDelegate != null
						 && pSink.m_LoseEditsOkDelegate.Equals( value) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( pSink.m_dwCookie);
							if( nCount <= 1 ) {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// No connection is made here; the container waits for the first add_ call.
		/// </summary>
		public __FinancialTransactionLine_EventProvider(object RCWinterface) {
			m_ConnectionPointContainer = (IConnectionPointContainer)RCWinterface;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__FinancialTransactionLine_EventProvider() {
			System.Threading.Monitor.Enter(this);
			try {
				// Null when nothing is advised, so cleanup after full unsubscription, or a second
				// run, does nothing.
				if (m_ConnectionPoint != null) {
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++) {
						__FinancialTransactionLine_SinkHelper pSink = (__FinancialTransactionLine_SinkHelper)m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			} catch (System.Exception) {
			} finally {
				System.Threading.Monitor.Exit(this);
			}
		}

		public void Dispose() {
			// Through virtual dispatch, this invocation runs this class's finalizer on the calling
			// thread before finalization is suppressed.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);

			// Take yourself off the Finalization queue to prevent finalization code from executing a second time.
			GC.SuppressFinalize(this);
		}
	}
}
