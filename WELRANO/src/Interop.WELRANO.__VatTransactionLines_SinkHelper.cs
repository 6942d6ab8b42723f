/*
 * Forwards the ChangedState callback to the assigned delegate. If no delegate is assigned, the
 * call returns with no effect.
 */
using System.Runtime.InteropServices;

namespace WELRANO
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public  sealed class __VatTransactionLines_SinkHelper: __VatTransactionLines
	{
		/// <summary>
		/// Resets the cookie and the handler, so callbacks are ignored until a handler is assigned.
		/// </summary>
		internal __VatTransactionLines_SinkHelper()
		{
			m_dwCookie = 0;
			m_ChangedStateDelegate = null;
		}
		public  void ChangedState()
		{ if(m_ChangedStateDelegate != null ) {
			m_ChangedStateDelegate();
				return;
			} 
		}
		public int m_dwCookie;
		public __VatTransactionLines_ChangedStateEventHandler m_ChangedStateDelegate;
	}
}
