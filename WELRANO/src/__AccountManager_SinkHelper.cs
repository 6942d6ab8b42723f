/*
 * Event sink classes that take callbacks through the event interfaces they implement and pass each
 * one on to a delegate held in a public field. A callback that arrives while its delegate field is
 * null is dropped without error. Each sink also holds an integer cookie that starts at zero.
 */
#pragma warning disable 1591

namespace WELRANO
{
    using System.Runtime.InteropServices;

/// <summary>
/// ClassInterfaceType.None exposes only the implemented event interface to COM. FHidden keeps the
/// type out of type library browsers.
/// </summary>
[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class __AccountManager_SinkHelper : __AccountManager
{
    public __AccountManager_ChangedStateEventHandler m_ChangedStateDelegate;
    public int m_dwCookie;
    public __AccountManager_LoseEditsOkEventHandler m_LoseEditsOkDelegate;

    /// <summary>
    /// Only code in this assembly can create a sink. Both delegates start null, so callbacks are
    /// ignored until a handler is assigned.
    /// </summary>
    internal __AccountManager_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_ChangedStateDelegate = null;
        this.m_LoseEditsOkDelegate = null;
    }

    public void ChangedState()
    {
        if (this.m_ChangedStateDelegate != null)
        {
            this.m_ChangedStateDelegate();
            return;
        }
    }

    /// <summary>
    /// The flag is passed by ref, so a handler can change it and the caller sees the new value.
    /// With no handler, the flag comes back unchanged.
    /// </summary>
    public void LoseEditsOk(ref bool a)
    {
        if (this.m_LoseEditsOkDelegate != null)
        {
            this.m_LoseEditsOkDelegate(ref a);
            return;
        }
    }
}

/// <summary>
/// Same shape as the account manager sink, applied to the language event interface.
/// </summary>
[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class __Language_SinkHelper : __Language
{
    public __Language_ChangedStateEventHandler m_ChangedStateDelegate;
    public int m_dwCookie;
    public __Language_LoseEditsOkEventHandler m_LoseEditsOkDelegate;

    internal __Language_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_ChangedStateDelegate = null;
        this.m_LoseEditsOkDelegate = null;
    }

    public void ChangedState()
    {
        if (this.m_ChangedStateDelegate != null)
        {
            this.m_ChangedStateDelegate();
            return;
        }
    }

    /// <summary>
    /// The handler's assignment to the ref flag is the value the caller reads back.
    /// </summary>
    public void LoseEditsOk(ref bool a)
    {
        if (this.m_LoseEditsOkDelegate != null)
        {
            this.m_LoseEditsOkDelegate(ref a);
            return;
        }
    }
}

[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
public sealed class __JournalEntryLine_SinkHelper : __JournalEntryLine
{
    public int m_dwCookie;
    public __JournalEntryLine_LineNumberChangedEventHandler m_LineNumberChangedDelegate;

    internal __JournalEntryLine_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_LineNumberChangedDelegate = null;
    }

    /// <summary>
    /// The int argument goes to the handler unchanged.
    /// </summary>
    public void LineNumberChanged(int a)
    {
        if (this.m_LineNumberChangedDelegate != null)
        {
            this.m_LineNumberChangedDelegate(a);
            return;
        }
    }
}

[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
public sealed class __FteCustomerPayment_SinkHelper : __FteCustomerPayment
{
    public int m_dwCookie;
    public __FteCustomerPayment_StateChangedEventHandler m_StateChangedDelegate;

    internal __FteCustomerPayment_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_StateChangedDelegate = null;
    }

    /// <summary>
    /// Forwards the state change with no arguments. Nothing happens when no handler is set.
    /// </summary>
    public void StateChanged()
    {
        if (this.m_StateChangedDelegate != null)
        {
            this.m_StateChangedDelegate();
            return;
        }
    }
}

[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class __Person_SinkHelper : __Person
{
    public __Person_ChangedStateEventHandler m_ChangedStateDelegate;
    public int m_dwCookie;

    /// <summary>
    /// The cookie starts at zero and the single handler starts at null.
    /// </summary>
    internal __Person_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_ChangedStateDelegate = null;
    }

    public void ChangedState()
    {
        if (this.m_ChangedStateDelegate != null)
        {
            this.m_ChangedStateDelegate();
            return;
        }
    }
}

[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class __Note_SinkHelper : __Note
{
    public __Note_ChangedStateEventHandler m_ChangedStateDelegate;
    public int m_dwCookie;

    internal __Note_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_ChangedStateDelegate = null;
    }

    /// <summary>
    /// As in the person sink, a null handler means the notification is silently dropped.
    /// </summary>
    public void ChangedState()
    {
        if (this.m_ChangedStateDelegate != null)
        {
            this.m_ChangedStateDelegate();
            return;
        }
    }
}

}
