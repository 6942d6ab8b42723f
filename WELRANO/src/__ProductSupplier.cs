/*
 * COM event interface with a single callback, ChangedState at DispId 1, taking no arguments.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x1090), ComImport, InterfaceType((short) 2), Guid("2F12D939-0486-4848-8344-469346377226")]
    public interface __ProductSupplier
    {
        [DispId(1)]
        void ChangedState();
    }
}
