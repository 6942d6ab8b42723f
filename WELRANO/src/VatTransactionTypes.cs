/*
 * Names the two transaction directions as COM enum values: vttPurchase is 0 and vttSale is 1, so
 * member order must not change.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [Guid("21C1EAA1-D43E-492C-83DA-B74641193783")]
	public enum VatTransactionTypes
	{
		vttPurchase,
		vttSale
	}
}
