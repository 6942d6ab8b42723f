/*
 * Lists two timesheet line kinds: tslHours is 1, and tslProduct follows as 2.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;

    [Guid("1CD282DB-CFA7-4EA7-BB1A-0D33E1C10582")]
    public enum TimesheetLineTypes
    {
        tslHours=1,
        tslProduct
    }
}
