/*
 * COM event interface with one argument-free callback, ChangedState, dispatched as DispId 1.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x1090), ComImport, InterfaceType((short) 2), Guid("426BC7DE-667A-11D5-8400-00A0C9CA15AD")]
    public interface __Stocks
    {
        [DispId(1)]
        void ChangedState();
    }
}
