/*
 * COM event interface with one argument-free callback, ChangedState, dispatched as DispId 1.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType((short) 2), Guid("426BC7D7-667A-11D5-8400-00A0C9CA15AD"), TypeLibType((short) 0x1090), ComImport]
    public interface __Stock
    {
        [DispId(1)]
        void ChangedState();
    }
}
