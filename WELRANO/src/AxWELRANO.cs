/*
 * Connects .NET event handlers to COM connection points for seven source objects, with one
 * provider class per source and all built on the same pattern. Each provider wraps a connection
 * point container and finds its connection point lazily on the first add_ call. Every handler
 * added gets a new sink helper, which is advised and kept in a list with its cookie. A remove_
 * call unadvises the first helper holding an equal delegate, and removing the last helper releases
 * the connection point. One provider's add, remove and cleanup steps all lock on the provider
 * instance and share its list.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace WELRANO
{

internal sealed partial class __Note_EventProvider : __Note_Event, System.IDisposable
{
	/// <summary>
	/// Set once by the constructor and read only by Init to look up the connection point; each
	/// provider class here keeps these same three fields.
	/// </summary>
	private IConnectionPointContainer m_ConnectionPointContainer;
	/// <summary>
	/// Sink helpers in the order they were advised, each holding one delegate and the cookie Advise
	/// returned; Init creates it, and remove_ and cleanup set it to null together with
	/// m_ConnectionPoint.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;
	/// <summary>
	/// Null until the first add_ call, and null again after the last helper is removed or cleanup
	/// has run; add_ tests it to decide whether Init must run first.
	/// </summary>
	private IConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Asks the container for the connection point matching the IID built from the byte array, then
	/// starts an empty helper list. Runs only from add_ while the instance lock is held; if
	/// FindConnectionPoint throws, the exception reaches the add_ caller, m_ConnectionPoint stays
	/// null and the next add_ tries the lookup again.
	/// </summary>
	private void Init()
	{
		IConnectionPoint tempConnectionPoint = null;
		System.Guid eventsGuid = new System.Guid(new byte[]{109, 4, 246, 102, 140, 110, 50, 67, 191, 75, 99, 223, 72, 111, 82, 41});

		m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out tempConnectionPoint);
		m_ConnectionPoint = (IConnectionPoint)tempConnectionPoint;
		m_aEventSinkHelpers = new ArrayList();
	}

	/// <summary>
	/// Each call advises a fresh sink helper, so adding the same delegate twice gives two helpers,
	/// two cookies and two callbacks per event. The helper is put in the list only after Advise
	/// succeeds; if Advise throws, the list is unchanged and the lock is released by finally.
	/// </summary>
	public void add_ChangedState(__Note_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
				Init();
			__Note_SinkHelper tempSinkHelper = new __Note_SinkHelper();
			int dwCookie = 0;

			// Advise hands the helper to the COM source and yields the cookie that remove_ and
			// cleanup later pass to Unadvise.
			m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
			tempSinkHelper.m_dwCookie = dwCookie;
			tempSinkHelper.m_ChangedStateDelegate  = h;
			m_aEventSinkHelpers.Add(tempSinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes at most one helper: the first whose ChangedState delegate equals h under delegate
	/// equality (same target and method). A call with no match, or one made before any add_,
	/// changes nothing.
	/// </summary>
	public void remove_ChangedState(__Note_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers != null)
			{
				int iLast = m_aEventSinkHelpers.Count;

				for (int i = 0; i < iLast; ++i)
				{
					__Note_SinkHelper tempSinkHelper = (__Note_SinkHelper)m_aEventSinkHelpers[i];
					if (tempSinkHelper.m_ChangedStateDelegate != null && tempSinkHelper.m_ChangedStateDelegate.Equals(h))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						// RemoveAt comes first, so if Unadvise throws, the helper is already out
						// of the list and the exception leaves through finally with the lock
						// released.
						m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
						// iLast is the count before RemoveAt, so iLast <= 1 means the list is now
						// empty. Example: with two handlers added, the first removal sees iLast =
						// 2 and keeps the connection point. The second removal sees iLast = 1,
						// releases it and nulls both fields, so a later add_ runs Init again.
						if (iLast <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Stopping here matters because RemoveAt shifted the later entries down
						// while iLast still holds the old count; only one helper goes per call.
						break;
					}
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// The cast throws InvalidCastException if the object does not expose
	/// IConnectionPointContainer; no connection point is looked up until the first add_.
	/// </summary>
	public __Note_EventProvider(object objContainer)
	{
		m_ConnectionPointContainer = (IConnectionPointContainer)objContainer;
	}

	/// <summary>
	/// Unadvises all sink helpers and releases the connection point. Dispose runs this
	/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
	/// process.
	/// </summary>
	~__Note_EventProvider()
	{
		// Takes the same instance lock as add_ and remove_, so cleanup cannot interleave with a
		// subscription change made on another thread.
		System.Threading.Monitor.Enter(this);
		try
		{
			// A null connection point means nothing was ever added or everything is already
			// released, which makes a second Dispose do nothing.
			if (m_ConnectionPoint != null)
			{
				// Every remaining helper is unadvised by its cookie before the single
				// ReleaseComObject call, which lowers the runtime callable wrapper's reference
				// count.
				int iLast = m_aEventSinkHelpers.Count;
				for (int i = 0; i < iLast; i++)
				{
					__Note_SinkHelper tempSinkHelper = (__Note_SinkHelper)m_aEventSinkHelpers[i];
					m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		catch (System.Exception)
		{
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Invoking Object.Finalize through reflection dispatches to the destructor above, so cleanup
	/// runs now on the caller's thread; SuppressFinalize then keeps the garbage collector from
	/// running it a second time.
	/// </summary>
	public void Dispose()
	{    
		typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		System.GC.SuppressFinalize(this);
	}
}

internal sealed partial class __NoteType_EventProvider : __NoteType_Event, System.IDisposable
{
	/// <summary>
	/// Same fields and roles as in __Note_EventProvider, but here one connection point and one
	/// helper list serve both ChangedState and LoseEditsOk handlers.
	/// </summary>
	private IConnectionPointContainer m_ConnectionPointContainer;
	private ArrayList m_aEventSinkHelpers;
	private IConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Looks up this provider's own connection point by its IID; handlers of either event reuse the
	/// result until the list empties.
	/// </summary>
	private void Init()
	{
		IConnectionPoint tempConnectionPoint = null;
		System.Guid eventsGuid = new System.Guid(new byte[]{81, 147, 191, 181, 93, 252, 178, 72, 179, 82, 182, 222, 103, 108, 249, 67});

		m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out tempConnectionPoint);
		m_ConnectionPoint = (IConnectionPoint)tempConnectionPoint;
		m_aEventSinkHelpers = new ArrayList();
	}

	/// <summary>
	/// Sets only the ChangedState delegate on the new helper, so the helper is tied to that event
	/// and its cookie.
	/// </summary>
	public void add_ChangedState(__NoteType_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
				Init();
			__NoteType_SinkHelper tempSinkHelper = new __NoteType_SinkHelper();
			int dwCookie = 0;

			m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
			tempSinkHelper.m_dwCookie = dwCookie;
			tempSinkHelper.m_ChangedStateDelegate  = h;
			m_aEventSinkHelpers.Add(tempSinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Matches only on the ChangedState delegate, so helpers added through add_LoseEditsOk are
	/// passed over by the null check.
	/// </summary>
	public void remove_ChangedState(__NoteType_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers != null)
			{
				int iLast = m_aEventSinkHelpers.Count;

				for (int i = 0; i < iLast; ++i)
				{
					__NoteType_SinkHelper tempSinkHelper = (__NoteType_SinkHelper)m_aEventSinkHelpers[i];
					if (tempSinkHelper.m_ChangedStateDelegate != null && tempSinkHelper.m_ChangedStateDelegate.Equals(h))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
						// The count includes helpers of both events. With one ChangedState and one
						// LoseEditsOk handler, removing the ChangedState one sees iLast = 2 and
						// keeps the connection point for the other.
						if (iLast <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Same steps as add_ChangedState, except the delegate goes into the helper's LoseEditsOk slot;
	/// both events share this lock, list and connection point.
	/// </summary>
	public void add_LoseEditsOk(__NoteType_LoseEditsOkEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
				Init();
			__NoteType_SinkHelper tempSinkHelper = new __NoteType_SinkHelper();
			int dwCookie = 0;

			m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
			tempSinkHelper.m_dwCookie = dwCookie;
			tempSinkHelper.m_LoseEditsOkDelegate  = h;
			m_aEventSinkHelpers.Add(tempSinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Mirror of remove_ChangedState that matches on the LoseEditsOk delegate; removing the last
	/// helper of either kind releases the shared connection point.
	/// </summary>
	public void remove_LoseEditsOk(__NoteType_LoseEditsOkEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers != null)
			{
				int iLast = m_aEventSinkHelpers.Count;

				for (int i = 0; i < iLast; ++i)
				{
					__NoteType_SinkHelper tempSinkHelper = (__NoteType_SinkHelper)m_aEventSinkHelpers[i];
					// Helpers created by add_ChangedState are skipped here by the null test on
					// their LoseEditsOk delegate.
					if (tempSinkHelper.m_LoseEditsOkDelegate != null && tempSinkHelper.m_LoseEditsOkDelegate.Equals(h))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
						if (iLast <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	public __NoteType_EventProvider(object objContainer)
	{
		m_ConnectionPointContainer = (IConnectionPointContainer)objContainer;
	}

	/// <summary>
	/// Unadvises all sink helpers and releases the connection point. Dispose runs this
	/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
	/// process.
	/// </summary>
	~__NoteType_EventProvider()
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint != null)
			{
				// The list holds helpers of both events, so this loop unadvises all of them.
				int iLast = m_aEventSinkHelpers.Count;
				for (int i = 0; i < iLast; i++)
				{
					__NoteType_SinkHelper tempSinkHelper = (__NoteType_SinkHelper)m_aEventSinkHelpers[i];
					m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		catch (System.Exception)
		{
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Runs the destructor now through reflection and then suppresses finalization; a repeat call
	/// finds m_ConnectionPoint null and does nothing.
	/// </summary>
	public void Dispose()
	{    
		typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		System.GC.SuppressFinalize(this);
	}
}

internal sealed partial class __VatTransactionLine_EventProvider : __VatTransactionLine_Event, System.IDisposable
{
	/// <summary>
	/// Same pattern as __Note_EventProvider with a single ChangedState event; the connection point
	/// is looked up in Init by this class's own IID.
	/// </summary>
	private IConnectionPointContainer m_ConnectionPointContainer;
	private ArrayList m_aEventSinkHelpers;
	private IConnectionPoint m_ConnectionPoint;

	private void Init()
	{
		IConnectionPoint tempConnectionPoint = null;
		System.Guid eventsGuid = new System.Guid(new byte[]{205, 54, 231, 71, 234, 62, 213, 17, 132, 0, 0, 160, 201, 202, 21, 173});

		m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out tempConnectionPoint);
		m_ConnectionPoint = (IConnectionPoint)tempConnectionPoint;
		m_aEventSinkHelpers = new ArrayList();
	}

	/// <summary>
	/// Runs Init on first use or after the list emptied, then advises one new helper per call and
	/// stores it with its cookie.
	/// </summary>
	public void add_ChangedState(__VatTransactionLine_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
				Init();
			__VatTransactionLine_SinkHelper tempSinkHelper = new __VatTransactionLine_SinkHelper();
			int dwCookie = 0;

			m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
			tempSinkHelper.m_dwCookie = dwCookie;
			tempSinkHelper.m_ChangedStateDelegate  = h;
			m_aEventSinkHelpers.Add(tempSinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes the first helper with an equal delegate; when it was the only one, the connection
	/// point is released so a later add_ looks it up again.
	/// </summary>
	public void remove_ChangedState(__VatTransactionLine_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers != null)
			{
				int iLast = m_aEventSinkHelpers.Count;

				for (int i = 0; i < iLast; ++i)
				{
					__VatTransactionLine_SinkHelper tempSinkHelper = (__VatTransactionLine_SinkHelper)m_aEventSinkHelpers[i];
					if (tempSinkHelper.m_ChangedStateDelegate != null && tempSinkHelper.m_ChangedStateDelegate.Equals(h))
					{
						// Removal before Unadvise keeps the list free of this helper even if
						// Unadvise throws.
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
						if (iLast <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	public __VatTransactionLine_EventProvider(object objContainer)
	{
		m_ConnectionPointContainer = (IConnectionPointContainer)objContainer;
	}

	/// <summary>
	/// Unadvises all sink helpers and releases the connection point. Dispose runs this
	/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
	/// process.
	/// </summary>
	~__VatTransactionLine_EventProvider()
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint != null)
			{
				// m_aEventSinkHelpers is non-null here because it is created and cleared together
				// with m_ConnectionPoint.
				int iLast = m_aEventSinkHelpers.Count;
				for (int i = 0; i < iLast; i++)
				{
					__VatTransactionLine_SinkHelper tempSinkHelper = (__VatTransactionLine_SinkHelper)m_aEventSinkHelpers[i];
					m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		catch (System.Exception)
		{
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Cleanup runs immediately through Finalize, then SuppressFinalize stops a second run by the
	/// garbage collector.
	/// </summary>
	public void Dispose()
	{    
		typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		System.GC.SuppressFinalize(this);
	}
}

internal sealed partial class __CustomTableRecord_EventProvider : __CustomTableRecord_Event, System.IDisposable
{
	/// <summary>
	/// Same three-field layout as the other providers, handling only ChangedState for its own
	/// connection point.
	/// </summary>
	private IConnectionPointContainer m_ConnectionPointContainer;
	private ArrayList m_aEventSinkHelpers;
	private IConnectionPoint m_ConnectionPoint;

	private void Init()
	{
		IConnectionPoint tempConnectionPoint = null;
		System.Guid eventsGuid = new System.Guid(new byte[]{17, 71, 248, 106, 221, 155, 166, 67, 181, 39, 218, 244, 222, 105, 76, 4});

		m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out tempConnectionPoint);
		m_ConnectionPoint = (IConnectionPoint)tempConnectionPoint;
		m_aEventSinkHelpers = new ArrayList();
	}

	/// <summary>
	/// A handler added twice gets two helpers and fires twice; each needs its own remove_ call.
	/// </summary>
	public void add_ChangedState(__CustomTableRecord_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
				Init();
			__CustomTableRecord_SinkHelper tempSinkHelper = new __CustomTableRecord_SinkHelper();
			int dwCookie = 0;

			m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
			tempSinkHelper.m_dwCookie = dwCookie;
			tempSinkHelper.m_ChangedStateDelegate  = h;
			m_aEventSinkHelpers.Add(tempSinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Duplicate delegates are removed one per call, oldest first, because the loop breaks after
	/// the first match.
	/// </summary>
	public void remove_ChangedState(__CustomTableRecord_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers != null)
			{
				int iLast = m_aEventSinkHelpers.Count;

				for (int i = 0; i < iLast; ++i)
				{
					__CustomTableRecord_SinkHelper tempSinkHelper = (__CustomTableRecord_SinkHelper)m_aEventSinkHelpers[i];
					if (tempSinkHelper.m_ChangedStateDelegate != null && tempSinkHelper.m_ChangedStateDelegate.Equals(h))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
						// Counted before removal, so this is true exactly when the removed helper
						// was the last one.
						if (iLast <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	public __CustomTableRecord_EventProvider(object objContainer)
	{
		m_ConnectionPointContainer = (IConnectionPointContainer)objContainer;
	}

	/// <summary>
	/// Unadvises all sink helpers and releases the connection point. Dispose runs this
	/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
	/// process.
	/// </summary>
	~__CustomTableRecord_EventProvider()
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			// Skipped when nothing was ever added or when remove_ or an earlier Dispose already
			// released the connection point.
			if (m_ConnectionPoint != null)
			{
				int iLast = m_aEventSinkHelpers.Count;
				for (int i = 0; i < iLast; i++)
				{
					__CustomTableRecord_SinkHelper tempSinkHelper = (__CustomTableRecord_SinkHelper)m_aEventSinkHelpers[i];
					m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		catch (System.Exception)
		{
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	public void Dispose()
	{    
		typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		System.GC.SuppressFinalize(this);
	}
}

internal sealed partial class __VatTransactionLines_EventProvider : __VatTransactionLines_Event, System.IDisposable
{
	/// <summary>
	/// Another single-event provider; apart from the IID in Init, its logic matches the other
	/// ChangedState-only classes.
	/// </summary>
	private IConnectionPointContainer m_ConnectionPointContainer;
	private ArrayList m_aEventSinkHelpers;
	private IConnectionPoint m_ConnectionPoint;

	private void Init()
	{
		IConnectionPoint tempConnectionPoint = null;
		System.Guid eventsGuid = new System.Guid(new byte[]{207, 54, 231, 71, 234, 62, 213, 17, 132, 0, 0, 160, 201, 202, 21, 173});

		m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out tempConnectionPoint);
		m_ConnectionPoint = (IConnectionPoint)tempConnectionPoint;
		m_aEventSinkHelpers = new ArrayList();
	}

	/// <summary>
	/// The lock makes Init and the list update atomic, so two threads adding at once cannot both
	/// run Init.
	/// </summary>
	public void add_ChangedState(__VatTransactionLines_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
				Init();
			__VatTransactionLines_SinkHelper tempSinkHelper = new __VatTransactionLines_SinkHelper();
			int dwCookie = 0;

			m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
			tempSinkHelper.m_dwCookie = dwCookie;
			tempSinkHelper.m_ChangedStateDelegate  = h;
			m_aEventSinkHelpers.Add(tempSinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Does nothing when the list is null, that is before the first add_ or after the last helper
	/// was removed.
	/// </summary>
	public void remove_ChangedState(__VatTransactionLines_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers != null)
			{
				int iLast = m_aEventSinkHelpers.Count;

				for (int i = 0; i < iLast; ++i)
				{
					__VatTransactionLines_SinkHelper tempSinkHelper = (__VatTransactionLines_SinkHelper)m_aEventSinkHelpers[i];
					if (tempSinkHelper.m_ChangedStateDelegate != null && tempSinkHelper.m_ChangedStateDelegate.Equals(h))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
						if (iLast <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	public __VatTransactionLines_EventProvider(object objContainer)
	{
		m_ConnectionPointContainer = (IConnectionPointContainer)objContainer;
	}

	/// <summary>
	/// Unadvises all sink helpers and releases the connection point. Dispose runs this
	/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
	/// process.
	/// </summary>
	~__VatTransactionLines_EventProvider()
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint != null)
			{
				int iLast = m_aEventSinkHelpers.Count;
				for (int i = 0; i < iLast; i++)
				{
					__VatTransactionLines_SinkHelper tempSinkHelper = (__VatTransactionLines_SinkHelper)m_aEventSinkHelpers[i];
					m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
				}
				// Released once, after all cookies are unadvised, since each Unadvise needs the
				// live connection point.
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		catch (System.Exception)
		{
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	public void Dispose()
	{    
		typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		System.GC.SuppressFinalize(this);
	}
}

internal sealed partial class __Order_EventProvider : __Order_Event, System.IDisposable
{
	/// <summary>
	/// Like __NoteType_EventProvider, one connection point and one list serve both ChangedState and
	/// LoseEditsOk helpers.
	/// </summary>
	private IConnectionPointContainer m_ConnectionPointContainer;
	private ArrayList m_aEventSinkHelpers;
	private IConnectionPoint m_ConnectionPoint;

	private void Init()
	{
		IConnectionPoint tempConnectionPoint = null;
		System.Guid eventsGuid = new System.Guid(new byte[]{23, 29, 163, 205, 44, 142, 139, 69, 174, 111, 148, 229, 6, 0, 68, 195});

		m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out tempConnectionPoint);
		m_ConnectionPoint = (IConnectionPoint)tempConnectionPoint;
		m_aEventSinkHelpers = new ArrayList();
	}

	/// <summary>
	/// Sets only the ChangedState delegate on the helper it creates; LoseEditsOk handlers get
	/// separate helpers from add_LoseEditsOk.
	/// </summary>
	public void add_ChangedState(__Order_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
				Init();
			__Order_SinkHelper tempSinkHelper = new __Order_SinkHelper();
			int dwCookie = 0;

			m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
			tempSinkHelper.m_dwCookie = dwCookie;
			tempSinkHelper.m_ChangedStateDelegate  = h;
			m_aEventSinkHelpers.Add(tempSinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Only helpers carrying a ChangedState delegate can match; the release check still counts
	/// helpers of both events.
	/// </summary>
	public void remove_ChangedState(__Order_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers != null)
			{
				int iLast = m_aEventSinkHelpers.Count;

				for (int i = 0; i < iLast; ++i)
				{
					__Order_SinkHelper tempSinkHelper = (__Order_SinkHelper)m_aEventSinkHelpers[i];
					if (tempSinkHelper.m_ChangedStateDelegate != null && tempSinkHelper.m_ChangedStateDelegate.Equals(h))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
						if (iLast <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Uses the same lazy Init, so whichever event is subscribed first triggers the connection
	/// point lookup.
	/// </summary>
	public void add_LoseEditsOk(__Order_LoseEditsOkEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
				Init();
			__Order_SinkHelper tempSinkHelper = new __Order_SinkHelper();
			int dwCookie = 0;

			m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
			tempSinkHelper.m_dwCookie = dwCookie;
			tempSinkHelper.m_LoseEditsOkDelegate  = h;
			m_aEventSinkHelpers.Add(tempSinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removing the last LoseEditsOk helper while ChangedState helpers remain keeps the connection
	/// point, since iLast counts them all.
	/// </summary>
	public void remove_LoseEditsOk(__Order_LoseEditsOkEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers != null)
			{
				int iLast = m_aEventSinkHelpers.Count;

				for (int i = 0; i < iLast; ++i)
				{
					__Order_SinkHelper tempSinkHelper = (__Order_SinkHelper)m_aEventSinkHelpers[i];
					if (tempSinkHelper.m_LoseEditsOkDelegate != null && tempSinkHelper.m_LoseEditsOkDelegate.Equals(h))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
						if (iLast <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	public __Order_EventProvider(object objContainer)
	{
		m_ConnectionPointContainer = (IConnectionPointContainer)objContainer;
	}

	/// <summary>
	/// Unadvises all sink helpers and releases the connection point. Dispose runs this
	/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
	/// process.
	/// </summary>
	~__Order_EventProvider()
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint != null)
			{
				// Unadvises helpers of both events in list order before the one release.
				int iLast = m_aEventSinkHelpers.Count;
				for (int i = 0; i < iLast; i++)
				{
					__Order_SinkHelper tempSinkHelper = (__Order_SinkHelper)m_aEventSinkHelpers[i];
					m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		catch (System.Exception)
		{
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	public void Dispose()
	{    
		typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		System.GC.SuppressFinalize(this);
	}
}

internal sealed partial class __ProductDescription_EventProvider : __ProductDescription_Event, System.IDisposable
{
	/// <summary>
	/// Single-event provider with the same add, remove and cleanup steps as __Note_EventProvider.
	/// </summary>
	private IConnectionPointContainer m_ConnectionPointContainer;
	private ArrayList m_aEventSinkHelpers;
	private IConnectionPoint m_ConnectionPoint;

	private void Init()
	{
		IConnectionPoint tempConnectionPoint = null;
		System.Guid eventsGuid = new System.Guid(new byte[]{153, 54, 231, 71, 234, 62, 213, 17, 132, 0, 0, 160, 201, 202, 21, 173});

		m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out tempConnectionPoint);
		m_ConnectionPoint = (IConnectionPoint)tempConnectionPoint;
		m_aEventSinkHelpers = new ArrayList();
	}

	/// <summary>
	/// Init runs only while m_ConnectionPoint is null, which is on first use or after the last
	/// removal released it.
	/// </summary>
	public void add_ChangedState(__ProductDescription_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
				Init();
			__ProductDescription_SinkHelper tempSinkHelper = new __ProductDescription_SinkHelper();
			int dwCookie = 0;

			m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
			tempSinkHelper.m_dwCookie = dwCookie;
			tempSinkHelper.m_ChangedStateDelegate  = h;
			m_aEventSinkHelpers.Add(tempSinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Equality follows delegate rules, so an equal delegate built separately still matches the
	/// stored one.
	/// </summary>
	public void remove_ChangedState(__ProductDescription_ChangedStateEventHandler h) 
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers != null)
			{
				int iLast = m_aEventSinkHelpers.Count;

				for (int i = 0; i < iLast; ++i)
				{
					__ProductDescription_SinkHelper tempSinkHelper = (__ProductDescription_SinkHelper)m_aEventSinkHelpers[i];
					if (tempSinkHelper.m_ChangedStateDelegate != null && tempSinkHelper.m_ChangedStateDelegate.Equals(h))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
						if (iLast <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	public __ProductDescription_EventProvider(object objContainer)
	{
		m_ConnectionPointContainer = (IConnectionPointContainer)objContainer;
	}

	/// <summary>
	/// Unadvises all sink helpers and releases the connection point. Dispose runs this
	/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
	/// process.
	/// </summary>
	~__ProductDescription_EventProvider()
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint != null)
			{
				int iLast = m_aEventSinkHelpers.Count;
				for (int i = 0; i < iLast; i++)
				{
					__ProductDescription_SinkHelper tempSinkHelper = (__ProductDescription_SinkHelper)m_aEventSinkHelpers[i];
					m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		catch (System.Exception)
		{
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Safe to call more than once: after the first call m_ConnectionPoint is null and the
	/// destructor body does nothing.
	/// </summary>
	public void Dispose()
	{    
		typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		System.GC.SuppressFinalize(this);
	}
}
}
