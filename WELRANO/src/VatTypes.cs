/*
 * Numbers the VAT categories from 1 to 5. No member is 0, so a default-initialised VatTypes
 * matches no name.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [Guid("5DBA96B6-857A-11D4-8400-00A0C9CA15AD")]
	public enum VatTypes
	{
		vtUnknown = 1,
		vtGoods,
		vtServices,
		vtInvestments,
		vtNoVat
	}
}
