using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// Sink Interface for Delegating events.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __CustomTables_SinkHelper : __CustomTables
	{
		/// <summary>
		/// Callback delegate.
		/// </summary>
		public __CustomTables_ChangedStateEventHandler m_ChangedStateDelegate;

		/// <summary>
		/// Registration cookie.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Implementation of ChangedState.
		/// </summary>
		public void ChangedState()
		{
			// With no handler registered the notice is silently dropped rather than raising a
			// NullReferenceException back into the COM caller.
			if (this.m_ChangedStateDelegate != null)
			{
				this.m_ChangedStateDelegate();
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal __CustomTables_SinkHelper()
		{
			// Zero means this sink holds no registration yet; m_dwCookie is meant to hold the
			// cookie of the registration, which is needed to unregister the same sink later.
			this.m_dwCookie = 0;
			this.m_ChangedStateDelegate = null;
		}
	}

	/// <summary>
	/// Sink Interface for Delegating events.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __Supplier_SinkHelper : __Supplier
	{
		/// <summary>
		/// Callback delegate.
		/// </summary>
		public __Supplier_ChangedStateEventHandler m_ChangedStateDelegate;

		/// <summary>
		/// Callback delegate.
		/// </summary>
		public __Supplier_LoseEditsOkEventHandler m_LoseEditsOkDelegate;

		/// <summary>
		/// Registration cookie.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Implementation of ChangedState.
		/// </summary>
		public void ChangedState()
		{
			if (this.m_ChangedStateDelegate != null)
			{
				this.m_ChangedStateDelegate();
			}
		}

		/// <summary>
		/// Implementation of LoseEditsOk.
		/// </summary>
		public void LoseEditsOk(ref bool a)
		{
			// If no handler is registered, a is returned exactly as the component passed it in, so
			// the component's own default decides whether unsaved edits are discarded.
			if (this.m_LoseEditsOkDelegate != null)
			{
				// The handler receives a by reference and may overwrite it; whatever value it
				// leaves is what goes back to the component as the answer.
				this.m_LoseEditsOkDelegate(ref a);
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal __Supplier_SinkHelper()
		{
			// A zero cookie marks the sink as not registered yet; both delegates start empty, so
			// either event can arrive before any handler is set and is simply ignored.
			this.m_dwCookie = 0;
			this.m_ChangedStateDelegate = null;
			this.m_LoseEditsOkDelegate = null;
		}
	}

	/// <summary>
	/// Sink Interface for Delegating events.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __OrderLine_SinkHelper : __OrderLine
	{
		/// <summary>
		/// Callback delegate.
		/// </summary>
		public __OrderLine_ChangedStateEventHandler m_ChangedStateDelegate;

		/// <summary>
		/// Registration cookie.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Implementation of ChangedState.
		/// </summary>
		public void ChangedState()
		{
			if (this.m_ChangedStateDelegate != null)
			{
				this.m_ChangedStateDelegate();
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal __OrderLine_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ChangedStateDelegate = null;
		}
	}

	/// <summary>
	/// Sink Interface for Delegating events.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __Stock_SinkHelper : __Stock
	{
		/// <summary>
		/// Callback delegate.
		/// </summary>
		public __Stock_ChangedStateEventHandler m_ChangedStateDelegate;

		/// <summary>
		/// Registration cookie.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Implementation of ChangedState.
		/// </summary>
		public void ChangedState()
		{
			if (this.m_ChangedStateDelegate != null)
			{
				this.m_ChangedStateDelegate();
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal __Stock_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ChangedStateDelegate = null;
		}
	}

	/// <summary>
	/// Sink Interface for Delegating events.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __FteCustomerEntry_SinkHelper : __FteCustomerEntry
	{
		/// <summary>
		/// Callback delegate.
		/// </summary>
		public __FteCustomerEntry_StateChangedEventHandler m_StateChangedDelegate;

		/// <summary>
		/// Registration cookie.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Implementation of StateChanged.
		/// </summary>
		public void StateChanged()
		{
			// This type raises StateChanged rather than ChangedState, so the handler type and
			// member name differ from the other sinks even though the guard is the same.
			if (this.m_StateChangedDelegate != null)
			{
				this.m_StateChangedDelegate();
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal __FteCustomerEntry_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_StateChangedDelegate = null;
		}
	}

	/// <summary>
	/// Sink Interface for Delegating events.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __Administration_SinkHelper : __Administration
	{
		/// <summary>
		/// Callback delegate.
		/// </summary>
		public __Administration_FiscalYearChangedEventHandler m_FiscalYearChangedDelegate;

		/// <summary>
		/// Callback delegate.
		/// </summary>
		public __Administration_StateChangedEventHandler m_StateChangedDelegate;

		/// <summary>
		/// Registration cookie.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Implementation of FiscalYearChanged.
		/// </summary>
		public void FiscalYearChanged()
		{
			// Fiscal-year and state notices use separate delegates, so a handler for one never
			// sees the other; an unset delegate drops its notice.
			if (this.m_FiscalYearChangedDelegate != null)
			{
				this.m_FiscalYearChangedDelegate();
			}
		}

		/// <summary>
		/// Implementation of StateChanged.
		/// </summary>
		public void StateChanged()
		{
			if (this.m_StateChangedDelegate != null)
			{
				this.m_StateChangedDelegate();
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal __Administration_SinkHelper()
		{
			// Both delegates start null and the cookie starts at zero until the sink is registered
			// with the component.
			this.m_dwCookie = 0;
			this.m_FiscalYearChangedDelegate = null;
			this.m_StateChangedDelegate = null;
		}
	}
}
