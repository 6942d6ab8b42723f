/*
 * COM event interface with one argument-free callback, ChangedState, dispatched as DispId 1.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("47E736B0-3EEA-11D5-8400-00A0C9CA15AD"), InterfaceType((short) 2), TypeLibType((short) 0x1090)]
    public interface __Persons
    {
        [DispId(1)]
        void ChangedState();
    }
}
