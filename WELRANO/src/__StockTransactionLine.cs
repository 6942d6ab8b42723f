/*
 * COM event interface with a single callback, ChangedState at DispId 1, taking no arguments.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType((short) 2), TypeLibType((short) 0x1090), ComImport, Guid("9CC07FD7-EA0D-42EE-83CC-8178192DB04E")]
    public interface __StockTransactionLine
    {
        [DispId(1)]
        void ChangedState();
    }
}
