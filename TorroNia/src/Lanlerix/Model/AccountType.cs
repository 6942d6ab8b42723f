/*
 * Enum of account kinds; Unknown is 0, so unset fields hold Unknown.
 */
namespace Lanlerix.Model
{
	public enum AccountType
	{
		Unknown,
		Balance,
		PandL
	}
}
