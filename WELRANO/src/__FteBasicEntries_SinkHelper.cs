/*
 * Adapts COM event callbacks to .NET delegates. Each sealed class implements one event interface,
 * and when the COM side calls one of its methods, the class forwards the arguments to the matching
 * public delegate field. A method whose delegate is null just returns, so a sink can be built
 * first and given handlers later. The int field beside the delegates starts at zero, and no method
 * here reads it.
 */
using System.Runtime.InteropServices;

namespace WELRANO
{
    #region COM Classes Interfaces

    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so callers reach the
    /// object only through the event interface it implements. FHidden hides the type from type
    /// library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __FteBasicEntries_SinkHelper : __FteBasicEntries
    {
        /// <summary>
        /// Each field holds a single delegate per event. Assigning a new one replaces the old
        /// handler unless the two were combined beforehand.
        /// </summary>
        public __FteBasicEntries_EntryAddedEventHandler m_EntryAddedDelegate;
        public __FteBasicEntries_EntryChangedEventHandler m_EntryChangedDelegate;
        public __FteBasicEntries_EntryDeletedEventHandler m_EntryDeletedDelegate;
        public __FteBasicEntries_StateChangedEventHandler m_StateChangedDelegate;
        /// <summary>
        /// Set to zero by the constructor and never read by these methods. It only gives the owner
        /// a place to keep an int with each sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The int argument is passed to the handler unchanged. With no handler, the event is
        /// dropped.
        /// </summary>
        public void EntryAdded(int a)
        {
            if (m_EntryAddedDelegate != null)
            {
                m_EntryAddedDelegate(a);
                return;
            }
        }

        public void EntryChanged(int a)
        {
            if (m_EntryChangedDelegate != null)
            {
                m_EntryChangedDelegate(a);
                return;
            }
        }

        public void EntryDeleted(int a)
        {
            if (m_EntryDeletedDelegate != null)
            {
                m_EntryDeletedDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Takes no arguments, so the handler learns only that the state changed.
        /// </summary>
        public void StateChanged()
        {
            if (m_StateChangedDelegate != null)
            {
                m_StateChangedDelegate();
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink. The null and zero assignments
        /// restate the field defaults.
        /// </summary>
        internal __FteBasicEntries_SinkHelper()
        {
            m_dwCookie = 0;
            m_EntryAddedDelegate = null;
            m_EntryChangedDelegate = null;
            m_EntryDeletedDelegate = null;
            m_StateChangedDelegate = null;
        }
    }

    /// <summary>
    /// Same forwarding pattern as above, with a single parameterless event.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __VatDeclarationLine_SinkHelper : __VatDeclarationLine
    {
        public __VatDeclarationLine_ChangedStateEventHandler m_ChangedStateDelegate;
        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }

        internal __VatDeclarationLine_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __CustomerInvoice_SinkHelper : __CustomerInvoice
    {
        public __CustomerInvoice_ChangedStateEventHandler m_ChangedStateDelegate;
        public __CustomerInvoice_LoseEditsOkEventHandler m_LoseEditsOkDelegate;
        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }

        /// <summary>
        /// The bool goes by reference, so a handler can overwrite it and the caller sees the new
        /// value. For example, the caller passes true, the handler sets false, and the caller reads
        /// false. With no handler, the value stays as the caller passed it.
        /// </summary>
        public void LoseEditsOk(ref bool a)
        {
            if (m_LoseEditsOkDelegate != null)
            {
                m_LoseEditsOkDelegate(ref a);
                return;
            }
        }

        internal __CustomerInvoice_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
            m_LoseEditsOkDelegate = null;
        }
    }

    /// <summary>
    /// Same single-event forwarding as the declaration-line sink.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __Components_SinkHelper : __Components
    {
        public __Components_ChangedStateEventHandler m_ChangedStateDelegate;
        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }

        internal __Components_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
        }
    }

    /// <summary>
    /// Same single-event forwarding, with one parameterless handler.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __Stocks_SinkHelper : __Stocks
    {
        public __Stocks_ChangedStateEventHandler m_ChangedStateDelegate;
        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }

        internal __Stocks_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __Customer_SinkHelper : __Customer
    {
        public __Customer_ChangedStateEventHandler m_ChangedStateDelegate;
        public __Customer_LoseEditsOkEventHandler m_LoseEditsOkDelegate;
        public int m_dwCookie;

        public void ChangedState()
        {
            if (m_ChangedStateDelegate != null)
            {
                m_ChangedStateDelegate();
                return;
            }
        }

        /// <summary>
        /// Same by-reference forwarding as the invoice sink. A null handler leaves the caller's
        /// value untouched.
        /// </summary>
        public void LoseEditsOk(ref bool a)
        {
            if (m_LoseEditsOkDelegate != null)
            {
                m_LoseEditsOkDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// Both delegates start null, so events arriving before assignment are ignored.
        /// </summary>
        internal __Customer_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedStateDelegate = null;
            m_LoseEditsOkDelegate = null;
        }
    }
    #endregion
}
