/*
 * Bridges COM connection-point events to .NET delegates, with one provider class for each of four
 * event sources. Each provider takes the source's IConnectionPointContainer in its constructor. On
 * the first handler added, it looks up one connection point by interface id and keeps it together
 * with a list of sink helpers. Each add call advises a new sink helper that holds the delegate and
 * the cookie the connection point returns. Each remove call unadvises the first matching helper
 * and, when that helper was the last one, releases the connection point so the next add starts
 * over; the finalizer, also run by Dispose, unadvises whatever remains.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace WELRANO
{
	internal sealed partial class __SupplierInvoiceProjectEntry_EventProvider : __SupplierInvoiceProjectEntry_Event, IDisposable
	{
		/// <summary>
		/// Resolves the connection point for the event interface whose id is in g, and starts an
		/// empty helper list. It is called only from the add methods, under the lock, while
		/// m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCPLocal = null;
			Guid g = new Guid(new byte[] {
				0x41, 0xC3, 0xED, 0x5F, 0x90, 0xC6, 0x58, 0x4A, 0x9C, 0xC6, 0xF4, 0x02, 0x24, 0x8E, 0x2C,
				0xB6
			});
			// If this throws, m_ConnectionPoint stays null and no helper list is created, so the
			// add call fails before any helper is advised and the next add runs Init again.
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCPLocal);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCPLocal;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Every call advises a new sink helper, even for a delegate that was already added, so
		/// adding the same handler twice gives two helpers with two cookies and needs two removes
		/// to undo.
		/// </summary>
		public void add_ProjectChanged(__SupplierInvoiceProjectEntry_ProjectChangedEventHandler value)
		{
			lock (this)
			{
				// A null connection point means no handler has been added yet, the last one was
				// removed, or the provider was finalized; Init rebuilds both fields in each case.
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				__SupplierInvoiceProjectEntry_SinkHelper TempSinkHelper = new __SupplierInvoiceProjectEntry_SinkHelper();
				int pdwCookie = 0;

				// Advise runs before the helper is stored, so if it throws, nothing is added to
				// the list.
				m_ConnectionPoint.Advise(TempSinkHelper, out pdwCookie);
				// The cookie is what remove and the finalizer later pass to Unadvise; it is the
				// only link back to this subscription on the connection point.
				TempSinkHelper.m_dwCookie = pdwCookie;
				TempSinkHelper.m_ProjectChangedDelegate = value;
				// One list holds helpers for all four event kinds of this source, and this method
				// sets only the ProjectChanged field of its helper.
				m_aEventSinkHelpers.Add(TempSinkHelper);
			}
		}

		/// <summary>
		/// Does nothing when the list is null or no helper matches. Matching uses Equals on this
		/// event's delegate field only, so helpers whose ProjectChanged field is null, such as
		/// those added for other event kinds, are skipped.
		/// </summary>
		public void remove_ProjectChanged(__SupplierInvoiceProjectEntry_ProjectChangedEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// count is read before RemoveAt, so it includes the helper about to be
					// removed.
					int count = m_aEventSinkHelpers.Count;

					for (int cnt = 0; cnt < count; cnt++)
					{
						__SupplierInvoiceProjectEntry_SinkHelper TempSinkHelper = (__SupplierInvoiceProjectEntry_SinkHelper)m_aEventSinkHelpers[cnt];

						if (((TempSinkHelper.m_ProjectChangedDelegate != null) && (TempSinkHelper.m_ProjectChangedDelegate.Equals((object)value) == true)))
						{
							// After RemoveAt the list is one shorter than count, so the loop must
							// end at the break below rather than keep indexing.
							m_aEventSinkHelpers.RemoveAt(cnt);
							m_ConnectionPoint.Unadvise(TempSinkHelper.m_dwCookie);

							// count == 1 means the removed helper was the last one of any event
							// kind. For example, with a ProjectChanged handler and a
							// DescriptionChanged handler added, removing ProjectChanged sees count
							// 2 and keeps the connection; removing DescriptionChanged then sees
							// count 1 and releases it.
							if (count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								// Clearing both fields lets the next add call run Init again, and
								// makes later removes and the finalizer do nothing.
								m_aEventSinkHelpers = null;
							}
							// Only the first matching helper is removed, so a handler that was
							// added twice stays subscribed once.
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same sequence as add_ProjectChanged, under the same lock and on the same shared
		/// connection and list, but it fills the ProjectEntryTypeChanged field of the new helper.
		/// </summary>
		public void add_ProjectEntryTypeChanged(__SupplierInvoiceProjectEntry_ProjectEntryTypeChangedEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				__SupplierInvoiceProjectEntry_SinkHelper TempSinkHelper = new __SupplierInvoiceProjectEntry_SinkHelper();
				int pdwCookie = 0;

				m_ConnectionPoint.Advise(TempSinkHelper, out pdwCookie);
				TempSinkHelper.m_dwCookie = pdwCookie;
				TempSinkHelper.m_ProjectEntryTypeChangedDelegate = value;
				m_aEventSinkHelpers.Add(TempSinkHelper);
			}
		}

		/// <summary>
		/// Matches only on the ProjectEntryTypeChanged field; the release when count == 1 covers
		/// the whole shared list, not just this event kind.
		/// </summary>
		public void remove_ProjectEntryTypeChanged(__SupplierInvoiceProjectEntry_ProjectEntryTypeChangedEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;

					for (int cnt = 0; cnt < count; cnt++)
					{
						__SupplierInvoiceProjectEntry_SinkHelper TempSinkHelper = (__SupplierInvoiceProjectEntry_SinkHelper)m_aEventSinkHelpers[cnt];

						if (((TempSinkHelper.m_ProjectEntryTypeChangedDelegate != null) && (TempSinkHelper.m_ProjectEntryTypeChangedDelegate.Equals((object)value) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(cnt);
							m_ConnectionPoint.Unadvise(TempSinkHelper.m_dwCookie);

							if (count == 1)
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

		/// <summary>
		/// Adds a helper whose CostPriceTotalChanged field holds value, sharing the connection with
		/// the other three event kinds.
		/// </summary>
		public void add_CostPriceTotalChanged(__SupplierInvoiceProjectEntry_CostPriceTotalChangedEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				__SupplierInvoiceProjectEntry_SinkHelper TempSinkHelper = new __SupplierInvoiceProjectEntry_SinkHelper();
				int pdwCookie = 0;

				m_ConnectionPoint.Advise(TempSinkHelper, out pdwCookie);
				TempSinkHelper.m_dwCookie = pdwCookie;
				TempSinkHelper.m_CostPriceTotalChangedDelegate = value;
				m_aEventSinkHelpers.Add(TempSinkHelper);
			}
		}

		/// <summary>
		/// Removes the first helper whose CostPriceTotalChanged delegate equals value and unadvises
		/// its cookie.
		/// </summary>
		public void remove_CostPriceTotalChanged(__SupplierInvoiceProjectEntry_CostPriceTotalChangedEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;

					for (int cnt = 0; cnt < count; cnt++)
					{
						__SupplierInvoiceProjectEntry_SinkHelper TempSinkHelper = (__SupplierInvoiceProjectEntry_SinkHelper)m_aEventSinkHelpers[cnt];

						if (((TempSinkHelper.m_CostPriceTotalChangedDelegate != null) && (TempSinkHelper.m_CostPriceTotalChangedDelegate.Equals((object)value) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(cnt);
							m_ConnectionPoint.Unadvise(TempSinkHelper.m_dwCookie);

							if (count == 1)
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

		/// <summary>
		/// Adds a helper whose DescriptionChanged field holds value; the connection is created here
		/// if no other handler of this source is active.
		/// </summary>
		public void add_DescriptionChanged(__SupplierInvoiceProjectEntry_DescriptionChangedEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				__SupplierInvoiceProjectEntry_SinkHelper TempSinkHelper = new __SupplierInvoiceProjectEntry_SinkHelper();
				int pdwCookie = 0;

				m_ConnectionPoint.Advise(TempSinkHelper, out pdwCookie);
				TempSinkHelper.m_dwCookie = pdwCookie;
				TempSinkHelper.m_DescriptionChangedDelegate = value;
				m_aEventSinkHelpers.Add(TempSinkHelper);
			}
		}

		/// <summary>
		/// Removes the first helper whose DescriptionChanged delegate equals value; the connection
		/// is released only if no handler of any kind remains.
		/// </summary>
		public void remove_DescriptionChanged(__SupplierInvoiceProjectEntry_DescriptionChangedEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;

					for (int cnt = 0; cnt < count; cnt++)
					{
						__SupplierInvoiceProjectEntry_SinkHelper TempSinkHelper = (__SupplierInvoiceProjectEntry_SinkHelper)m_aEventSinkHelpers[cnt];

						if (((TempSinkHelper.m_DescriptionChangedDelegate != null) && (TempSinkHelper.m_DescriptionChangedDelegate.Equals((object)value) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(cnt);
							m_ConnectionPoint.Unadvise(TempSinkHelper.m_dwCookie);

							if (count == 1)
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

		/// <summary>
		/// Set once in the constructor and used only by Init to find the connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sink helpers of all active handlers, in the order they were added; it is set and cleared
		/// together with m_ConnectionPoint.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Connection point that handlers are advised on; null before the first add and again after
		/// the last remove or finalization.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// The cast throws InvalidCastException when pContainer does not expose
		/// IConnectionPointContainer; no connection point is looked up until the first add.
		/// </summary>
		public __SupplierInvoiceProjectEntry_EventProvider(Object pContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__SupplierInvoiceProjectEntry_EventProvider()
		{
			try
			{
				lock (this)
				{
					// There is only something to unadvise while a connection is live; after a
					// final remove or an earlier Dispose, both fields are null and this does
					// nothing.
					if (m_ConnectionPoint != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int cnt = 0; cnt < count; cnt++)
						{
							__SupplierInvoiceProjectEntry_SinkHelper TempSinkHelper = (__SupplierInvoiceProjectEntry_SinkHelper)m_aEventSinkHelpers[cnt];
							// Helpers are unadvised but not removed one by one; the whole list is
							// dropped below. If an Unadvise throws, the catch ends the loop before
							// the connection point is released.
							m_ConnectionPoint.Unadvise(TempSinkHelper.m_dwCookie);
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

		public void Dispose()
		{
			// Object.Finalize is protected, so it is reached through reflection; Invoke dispatches
			// to this class's destructor, which does the cleanup under the lock.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Suppressing finalization stops the GC from running the destructor a second time; a
			// repeated Dispose still runs it, finds m_ConnectionPoint null, and returns.
			GC.SuppressFinalize(this);
		}
	}

	internal sealed partial class __FteVatEntry_EventProvider : __FteVatEntry_Event, IDisposable
	{
		/// <summary>
		/// Same lazy lookup as the supplier invoice provider, but for the event interface id held
		/// in g here.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCPLocal = null;
			Guid g = new Guid(new byte[] {
				0x15, 0x23, 0x15, 0xDE, 0xC7, 0xBD, 0xF2, 0x4C, 0xA1, 0x76, 0x20, 0xFD, 0x7B,
				0xEA, 0xCE, 0xF9
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCPLocal);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCPLocal;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// StateChanged is the only event kind of this source, so each helper in the list carries a
		/// StateChanged delegate.
		/// </summary>
		public void add_StateChanged(__FteVatEntry_StateChangedEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				__FteVatEntry_SinkHelper TempSinkHelper = new __FteVatEntry_SinkHelper();
				int pdwCookie = 0;

				m_ConnectionPoint.Advise(TempSinkHelper, out pdwCookie);
				TempSinkHelper.m_dwCookie = pdwCookie;
				TempSinkHelper.m_StateChangedDelegate = value;
				m_aEventSinkHelpers.Add(TempSinkHelper);
			}
		}

		public void remove_StateChanged(__FteVatEntry_StateChangedEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;

					for (int cnt = 0; cnt < count; cnt++)
					{
						__FteVatEntry_SinkHelper TempSinkHelper = (__FteVatEntry_SinkHelper)m_aEventSinkHelpers[cnt];

						// A delegate that was never added finds no match and leaves the list and
						// the connection unchanged.
						if (((TempSinkHelper.m_StateChangedDelegate != null) && (TempSinkHelper.m_StateChangedDelegate.Equals((object)value) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(cnt);
							m_ConnectionPoint.Unadvise(TempSinkHelper.m_dwCookie);

							// With a single event kind, count == 1 means the last StateChanged
							// handler is being removed.
							if (count == 1)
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

		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		public __FteVatEntry_EventProvider(Object pContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__FteVatEntry_EventProvider()
		{
			try
			{
				lock (this)
				{
					// Skipped when every handler was already removed, since that path released the
					// connection point and nulled the list.
					if (m_ConnectionPoint != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int cnt = 0; cnt < count; cnt++)
						{
							__FteVatEntry_SinkHelper TempSinkHelper = (__FteVatEntry_SinkHelper)m_aEventSinkHelpers[cnt];
							m_ConnectionPoint.Unadvise(TempSinkHelper.m_dwCookie);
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

		public void Dispose()
		{
			// Runs the destructor's cleanup at once and then suppresses the GC's own finalizer
			// call.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

	internal sealed partial class __CustomerInvoiceLines_EventProvider : __CustomerInvoiceLines_Event, IDisposable
	{
		/// <summary>
		/// Looks up this source's connection point by the interface id in g and starts an empty
		/// helper list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCPLocal = null;
			Guid g = new Guid(new byte[] {
				0xD9, 0x36, 0xE7, 0x47, 0xEA, 0x3E, 0xD5, 0x11, 0x84, 0x00, 0x00, 0xA0, 0xC9, 0xCA,
				0x15, 0xAD
			});

			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCPLocal);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCPLocal;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// ChangedState is this source's only event kind; each call advises one new helper and
		/// stores its cookie for removal.
		/// </summary>
		public void add_ChangedState(__CustomerInvoiceLines_ChangedStateEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				__CustomerInvoiceLines_SinkHelper TempSinkHelper = new __CustomerInvoiceLines_SinkHelper();
				int pdwCookie = 0;

				m_ConnectionPoint.Advise(TempSinkHelper, out pdwCookie);
				TempSinkHelper.m_dwCookie = pdwCookie;
				TempSinkHelper.m_ChangedStateDelegate = value;
				m_aEventSinkHelpers.Add(TempSinkHelper);
			}
		}

		public void remove_ChangedState(__CustomerInvoiceLines_ChangedStateEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;

					for (int cnt = 0; cnt < count; cnt++)
					{
						__CustomerInvoiceLines_SinkHelper TempSinkHelper = (__CustomerInvoiceLines_SinkHelper)m_aEventSinkHelpers[cnt];

						// Equals on a delegate compares its target and method, so removing needs a
						// handler equal to the one that was added.
						if (((TempSinkHelper.m_ChangedStateDelegate != null) && (TempSinkHelper.m_ChangedStateDelegate.Equals((object)value) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(cnt);
							m_ConnectionPoint.Unadvise(TempSinkHelper.m_dwCookie);

							// When the last ChangedState helper goes, the connection point is
							// released and both fields are reset for a later add.
							if (count == 1)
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

		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Keeps only the container; the connection point is resolved lazily by Init on the first
		/// add_ChangedState call.
		/// </summary>
		public __CustomerInvoiceLines_EventProvider(Object pContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__CustomerInvoiceLines_EventProvider()
		{
			try
			{
				lock (this)
				{
					if (m_ConnectionPoint != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int cnt = 0; cnt < count; cnt++)
						{
							__CustomerInvoiceLines_SinkHelper TempSinkHelper = (__CustomerInvoiceLines_SinkHelper)m_aEventSinkHelpers[cnt];
							m_ConnectionPoint.Unadvise(TempSinkHelper.m_dwCookie);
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

		/// <summary>
		/// After Dispose, a new add call still works, because the cleared connection point makes it
		/// run Init again.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

	internal sealed partial class __FteVatDeclaration_EventProvider : __FteVatDeclaration_Event, IDisposable
	{
		/// <summary>
		/// Resolves the connection point for this source's event interface, whose id is in g, and
		/// starts an empty helper list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCPLocal = null;
			Guid g = new Guid(new byte[] {
				0x7C, 0xB1, 0x1F, 0x27, 0x4D, 0x6B, 0x89, 0x4B, 0x9E, 0x62, 0xFD, 0x0E, 0xFF, 0xD2,
				0xD9, 0xE6
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCPLocal);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCPLocal;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// The only event kind of this source; the first add creates the connection and every later
		/// add reuses it.
		/// </summary>
		public void add_StateChanged(__FteVatDeclaration_StateChangedEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				__FteVatDeclaration_SinkHelper TempSinkHelper = new __FteVatDeclaration_SinkHelper();
				int pdwCookie = 0;

				// The out cookie from Advise is stored on the helper so that remove_StateChanged
				// and the finalizer can unadvise it later.
				m_ConnectionPoint.Advise(TempSinkHelper, out pdwCookie);
				TempSinkHelper.m_dwCookie = pdwCookie;
				TempSinkHelper.m_StateChangedDelegate = value;
				m_aEventSinkHelpers.Add(TempSinkHelper);
			}
		}

		public void remove_StateChanged(__FteVatDeclaration_StateChangedEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;

					for (int cnt = 0; cnt < count; cnt++)
					{
						__FteVatDeclaration_SinkHelper TempSinkHelper = (__FteVatDeclaration_SinkHelper)m_aEventSinkHelpers[cnt];

						if (((TempSinkHelper.m_StateChangedDelegate != null) && (TempSinkHelper.m_StateChangedDelegate.Equals((object)value) == true)))
						{
							m_aEventSinkHelpers.RemoveAt(cnt);
							m_ConnectionPoint.Unadvise(TempSinkHelper.m_dwCookie);

							// The connection point is released only when this removal empties the
							// list, that is, when count was 1 before RemoveAt.
							if (count == 1)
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

		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// The cast runs here, so a container without IConnectionPointContainer fails at
		/// construction rather than at the first add.
		/// </summary>
		public __FteVatDeclaration_EventProvider(Object pContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
		}

		/// <summary>
		/// Unadvises all sink helpers and releases the connection point. Dispose runs this
		/// through Finalize. Errors are swallowed: on the finalizer thread they would end the
		/// process.
		/// </summary>
		~__FteVatDeclaration_EventProvider()
		{
			try
			{
				lock (this)
				{
					// A non-null connection point always comes with the helper list created by
					// Init, so Count is read from that list.
					if (m_ConnectionPoint != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int cnt = 0; cnt < count; cnt++)
						{
							__FteVatDeclaration_SinkHelper TempSinkHelper = (__FteVatDeclaration_SinkHelper)m_aEventSinkHelpers[cnt];
							m_ConnectionPoint.Unadvise(TempSinkHelper.m_dwCookie);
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

		/// <summary>
		/// Same reflection call as the other providers: it runs the destructor now and then removes
		/// this object from the finalization queue.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
