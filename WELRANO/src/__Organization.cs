/*
 * COM event interface called by DispId: ChangedState, and LoseEditsOk, whose ref Continue flag
 * returns to the caller.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("713E9671-DB10-4153-A692-B6965909394E"), InterfaceType((short) 2), TypeLibType((short) 0x1090)]
    public interface __Organization
    {
        [DispId(1)]
        void ChangedState();
        [DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }
}
