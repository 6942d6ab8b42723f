/*
 * Forwards the ChangedState callback to a single optional delegate; with no delegate assigned, the
 * call has no effect.
 */
using System.Runtime.InteropServices;

namespace WELRANO
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public  sealed class __ProductDescription_SinkHelper: __ProductDescription
	{
		public  void ChangedState()
		{ if(m_ChangedStateDelegate != null ) {
			m_ChangedStateDelegate();
				return;
			} 
		}
		public int m_dwCookie;
		public __ProductDescription_ChangedStateEventHandler m_ChangedStateDelegate;

		/// <summary>
		/// Clears the handler, so an early ChangedState is ignored and does not fail.
		/// </summary>
		internal __ProductDescription_SinkHelper()
		{
			m_dwCookie = 0;
			m_ChangedStateDelegate = null;

		}
	}
}
