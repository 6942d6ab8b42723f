/*
 * Forwards the ChangedState and LoseEditsOk callbacks to their own optional delegates. A callback
 * whose delegate is null returns with no effect.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public  sealed class __DeliveryCondition_SinkHelper: __DeliveryCondition
	{
		internal __DeliveryCondition_SinkHelper()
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
		/// <summary>
		/// The flag is passed by reference, so any value the handler assigns goes back to the
		/// caller; with no handler, the flag keeps the caller's value.
		/// </summary>
		public  void LoseEditsOk(ref System.Boolean a)
		{ if(m_LoseEditsOkDelegate != null ) {
			m_LoseEditsOkDelegate(ref a);
				return;
			} 
		}
		public int m_dwCookie;
		public __DeliveryCondition_ChangedStateEventHandler m_ChangedStateDelegate;
		public __DeliveryCondition_LoseEditsOkEventHandler m_LoseEditsOkDelegate;
	}
}
