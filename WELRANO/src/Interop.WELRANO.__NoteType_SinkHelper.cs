/*
 * Routes each of the two callbacks, ChangedState and LoseEditsOk, to its own delegate field, so
 * either handler can be set alone. A missing handler makes that callback a no-op.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public  sealed class __NoteType_SinkHelper: __NoteType
	{
		internal __NoteType_SinkHelper()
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
		/// Because the handler gets the flag by reference, it can change the caller's flag; if no
		/// handler is set, the flag is left as it was.
		/// </summary>
		public  void LoseEditsOk(ref System.Boolean a)
		{ if(m_LoseEditsOkDelegate != null ) {
			m_LoseEditsOkDelegate(ref a);
				return;
			} 
		}
		public int m_dwCookie;
		public __NoteType_ChangedStateEventHandler m_ChangedStateDelegate;
		public __NoteType_LoseEditsOkEventHandler m_LoseEditsOkDelegate;
	}
}
