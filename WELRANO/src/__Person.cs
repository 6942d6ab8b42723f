/*
 * COM event interface with one argument-free callback, ChangedState, dispatched as DispId 1.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 2), Guid("A536F948-0179-4E1B-B2D6-5D6847A2FD52"), TypeLibType((short) 0x1090)]
    public interface __Person
    {
        [DispId(1)]
        void ChangedState();
    }
}
