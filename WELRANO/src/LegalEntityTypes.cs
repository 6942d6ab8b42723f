/*
 * Numbers legal entity kinds from letUnknown 0 to letCorporate 2, following declared order.
 */
namespace WELRANO;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Guid("16095F06-6DD5-478F-B6EF-EE9C58183DE3")]
public enum LegalEntityTypes
{
	letUnknown,
	letPerson,
	letCorporate
}
