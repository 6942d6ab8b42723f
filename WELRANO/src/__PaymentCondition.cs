/*
 * COM event interface called by DispId; its LoseEditsOk ref flag is named Cancel, not Continue,
 * and returns to the caller.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("69A428DB-AE9A-4774-A4B7-F051BB3DF219"), TypeLibType((short) 0x1090), ComImport, InterfaceType((short) 2)]
    public interface __PaymentCondition
    {
        [DispId(1)]
        void ChangedState();
        [DispId(2)]
        void LoseEditsOk([In, Out] ref bool Cancel);
    }
}
