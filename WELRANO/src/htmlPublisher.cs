/*
 * Five sealed sink classes receive callbacks through the interfaces they implement and pass each
 * one on to a matching public delegate field. Every callback checks its delegate for null first,
 * so leaving a field unassigned turns that event into a silent no-op instead of a
 * NullReferenceException. Each class also carries an integer cookie that its constructor sets to
 * zero and that no shown code reads or changes. Internal constructors keep creation inside this
 * assembly, while the public fields let that code attach or detach handlers at any time.
 */
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented interface to COM, with no automatic
	/// class interface, and FHidden hides the type in type library browsers.
	/// </summary>
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class __FinTransEntries_SinkHelper : __FinTransEntries
	{
		public __FinTransEntries_EntryAddedEventHandler m_EntryAddedDelegate;

		public __FinTransEntries_EntryChangedEventHandler m_EntryChangedDelegate;

		public __FinTransEntries_EntryDeletedEventHandler m_EntryDeletedDelegate;

		public __FinTransEntries_StateChangedEventHandler m_StateChangedDelegate;

		/// <summary>
		/// Starts at zero and is never changed within this class.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// The integer argument reaches the delegate unchanged; this class gives it no meaning of
		/// its own.
		/// </summary>
		public void EntryAdded(int a)
		{
			if (m_EntryAddedDelegate != null)
			{
				m_EntryAddedDelegate(a);
			}
		}

		public void EntryChanged(int a)
		{
			if (m_EntryChangedDelegate != null)
			{
				m_EntryChangedDelegate(a);
			}
		}

		public void EntryDeleted(int a)
		{
			if (m_EntryDeletedDelegate != null)
			{
				m_EntryDeletedDelegate(a);
			}
		}

		/// <summary>
		/// Unlike the three entry callbacks, this notification carries no argument.
		/// </summary>
		public void StateChanged()
		{
			if (m_StateChangedDelegate != null)
			{
				m_StateChangedDelegate();
			}
		}

		/// <summary>
		/// Every field is reset explicitly, so a new sink forwards nothing until handlers are
		/// assigned.
		/// </summary>
		internal __FinTransEntries_SinkHelper()
		{
			m_dwCookie = 0;
			m_EntryAddedDelegate = null;
			m_EntryChangedDelegate = null;
			m_EntryDeletedDelegate = null;
			m_StateChangedDelegate = null;
		}
	}

	/// <summary>
	/// A single-event sink that follows the same null-checked forwarding as the class above.
	/// </summary>
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class __ProductSupplier_SinkHelper : __ProductSupplier
	{
		public __ProductSupplier_ChangedStateEventHandler m_ChangedStateDelegate;

		public int m_dwCookie;

		public void ChangedState()
		{
			if (m_ChangedStateDelegate != null)
			{
				m_ChangedStateDelegate();
			}
		}

		internal __ProductSupplier_SinkHelper()
		{
			m_dwCookie = 0;
			m_ChangedStateDelegate = null;
		}
	}

	/// <summary>
	/// Adds a by-reference callback alongside the state notification; the CostCentre and
	/// StockTransaction sinks below have the same shape.
	/// </summary>
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class __Account_SinkHelper : __Account
	{
		public __Account_ChangedStateEventHandler m_ChangedStateDelegate;

		public __Account_LoseEditsOkEventHandler m_LoseEditsOkDelegate;

		public int m_dwCookie;

		public void ChangedState()
		{
			if (m_ChangedStateDelegate != null)
			{
				m_ChangedStateDelegate();
			}
		}

		/// <summary>
		/// The flag is passed by reference so the delegate can change it and the caller sees the
		/// new value; with no delegate set, the flag keeps whatever value the caller passed in.
		/// </summary>
		public void LoseEditsOk(ref bool a)
		{
			if (m_LoseEditsOkDelegate != null)
			{
				m_LoseEditsOkDelegate(ref a);
			}
		}

		internal __Account_SinkHelper()
		{
			m_dwCookie = 0;
			m_ChangedStateDelegate = null;
			m_LoseEditsOkDelegate = null;
		}
	}

	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class __CostCentre_SinkHelper : __CostCentre
	{
		public __CostCentre_ChangedStateEventHandler m_ChangedStateDelegate;

		public __CostCentre_LoseEditsOkEventHandler m_LoseEditsOkDelegate;

		public int m_dwCookie;

		public void ChangedState()
		{
			if (m_ChangedStateDelegate != null)
			{
				m_ChangedStateDelegate();
			}
		}

		/// <summary>
		/// Same by-reference pass-through as in the Account sink, so a handler's change to the flag
		/// reaches the caller.
		/// </summary>
		public void LoseEditsOk(ref bool a)
		{
			if (m_LoseEditsOkDelegate != null)
			{
				m_LoseEditsOkDelegate(ref a);
			}
		}

		internal __CostCentre_SinkHelper()
		{
			m_dwCookie = 0;
			m_ChangedStateDelegate = null;
			m_LoseEditsOkDelegate = null;
		}
	}

	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class __StockTransaction_SinkHelper : __StockTransaction
	{
		public __StockTransaction_ChangedStateEventHandler m_ChangedStateDelegate;

		public __StockTransaction_LoseEditsOkEventHandler m_LoseEditsOkDelegate;

		public int m_dwCookie;

		public void ChangedState()
		{
			if (m_ChangedStateDelegate != null)
			{
				m_ChangedStateDelegate();
			}
		}

		/// <summary>
		/// With no handler assigned, the flag returns exactly as it came in.
		/// </summary>
		public void LoseEditsOk(ref bool a)
		{
			if (m_LoseEditsOkDelegate != null)
			{
				m_LoseEditsOkDelegate(ref a);
			}
		}

		internal __StockTransaction_SinkHelper()
		{
			m_dwCookie = 0;
			m_ChangedStateDelegate = null;
			m_LoseEditsOkDelegate = null;
		}
	}
}
