/*
 * Numbers marital statuses from msUnknown 0 to msSeparated 5 in declared order, so inserting a
 * member renumbers every later one.
 */
namespace WELRANO;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Guid("21F2BACB-E1CE-4B37-BE35-C5F69A90C272")]
public enum MaritalStatus
{
	msUnknown,
	msSingle,
	msMarried,
	msWidowed,
	msDivorced,
	msSeparated
}
