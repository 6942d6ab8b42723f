/*
 * Passes each ChangedState callback on to the delegate in m_ChangedStateDelegate, or does nothing
 * if that field is null.
 */
using System.Runtime.InteropServices;

namespace WELRANO
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public  sealed class __VatTransactionLine_SinkHelper: __VatTransactionLine
	{
		public  void ChangedState()
		{ if(m_ChangedStateDelegate != null ) {
			m_ChangedStateDelegate();
				return;
			} 
		}
		public int m_dwCookie;
		public __VatTransactionLine_ChangedStateEventHandler m_ChangedStateDelegate;

		/// <summary>
		/// Starts with no delegate, so callbacks are ignored until a handler is assigned.
		/// </summary>
		internal __VatTransactionLine_SinkHelper()
		{
			m_dwCookie = 0;
			m_ChangedStateDelegate = null;

		}
	}
}
