/*
 * Forwards the ChangedState callback to one optional delegate; if no delegate is set, the call
 * returns and does nothing.
 */
using System.Runtime.InteropServices;

namespace WELRANO
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public  sealed class __CustomTableRecord_SinkHelper: __CustomTableRecord
	{
		public  void ChangedState()
		{ if(m_ChangedStateDelegate != null ) {
			m_ChangedStateDelegate();
				return;
			} 
		}
		public int m_dwCookie;
		public __CustomTableRecord_ChangedStateEventHandler m_ChangedStateDelegate;

		/// <summary>
		/// Starts with no handler, so a ChangedState that arrives before a handler is attached is
		/// ignored.
		/// </summary>
		internal __CustomTableRecord_SinkHelper()
		{
			m_dwCookie = 0;
			m_ChangedStateDelegate = null;

		}
	}
}
