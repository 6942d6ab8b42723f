/*
 * COM event interface called by DispId: ChangedState, and LoseEditsOk, whose ref Continue flag
 * returns to the caller.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 2), Guid("90442494-74C5-4E9A-AF07-6237E412A077"), TypeLibType((short) 0x1090)]
    public interface __Product
    {
        [DispId(1)]
        void ChangedState();
        [DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }
}
