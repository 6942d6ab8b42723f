/*
 * Numbers the invoice kinds exchanged with COM, so each member must keep its explicit value.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
	[Guid("C790C003-F7D7-4DC2-BC78-70B7B669848E")]
	public enum InvoiceTypes
	{
		itUnspecified = 0,
		itSalesInvoice = 1,
		itSalesCreditInvoice = 2,
		itPurchaseInvoice = 3,
		itPurchaseCreditInvoice = 4,
	}
}
