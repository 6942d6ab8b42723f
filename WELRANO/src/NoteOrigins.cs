/*
 * noUnknown is pinned at -1, so the remaining members count up from noGeneral 0 to noProject 9.
 */
namespace WELRANO;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Guid("40F00555-1693-4911-BF86-40FF622BC958")]
public enum NoteOrigins
{
	noUnknown = -1,
	noGeneral,
	noOffer,
	noInvoiceOrder,
	noSalesOrder,
	noCustomerInvoice,
	noSubscription,
	noPurchaseOrder,
	noSupplierInvoice,
	noServiceOrder,
	noProject
}
