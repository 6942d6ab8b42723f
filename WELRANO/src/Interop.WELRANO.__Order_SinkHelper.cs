/*
 * Relays ChangedState and LoseEditsOk to two separately settable delegates. The constructor clears
 * both delegates, so neither callback does anything until its handler is assigned.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// With ClassInterfaceType.None, COM does not generate a class interface, so callers see only
	/// the implemented interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public  sealed class __Order_SinkHelper: __Order
	{
		internal __Order_SinkHelper()
		{
			m_dwCookie = 0;
			m_ChangedStateDelegate = null;
			m_LoseEditsOkDelegate = null;

		}
		public  void ChangedState()
		{ if(m_ChangedStateDelegate != null ) {
			m_ChangedStateDelegate();
				return;
			} 
		}
		public  void LoseEditsOk(ref System.Boolean a)
		{ if(m_LoseEditsOkDelegate != null ) {
			m_LoseEditsOkDelegate(ref a);
				return;
			} 
		}
		public int m_dwCookie;
		public __Order_ChangedStateEventHandler m_ChangedStateDelegate;
		public __Order_LoseEditsOkEventHandler m_LoseEditsOkDelegate;
	}
}
