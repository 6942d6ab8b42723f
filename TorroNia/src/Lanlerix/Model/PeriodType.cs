/*
 * Enum of period kinds; Months is 0, so unset fields hold Months.
 */
namespace Lanlerix.Model
{
	public enum PeriodType
	{
		Months,
		Quarters,
		Periods,
		Weeks
	}
}
