/*
 * Financial is pinned to 1, so default(SourceType), which is 0, names no member.
 */
namespace Lanlerix.Model
{
	public enum SourceType
	{
		Financial = 1,
		Operational,
		Import,
		Consolidation,
		JournalEntry
	}
}
