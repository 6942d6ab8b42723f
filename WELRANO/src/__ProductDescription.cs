/*
 * COM event interface with a single callback, ChangedState at DispId 1, taking no arguments.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x1090), Guid("47E73699-3EEA-11D5-8400-00A0C9CA15AD"), ComImport, InterfaceType((short) 2)]
    public interface __ProductDescription
    {
        [DispId(1)]
        void ChangedState();
    }
}
