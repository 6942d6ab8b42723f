/*
 * COM event interface called by DispId: ChangedState, and LoseEditsOk, whose ref Continue flag
 * returns to the caller.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x1090), Guid("C609D187-7670-4A94-9718-02B1AC747CB3"), ComImport, InterfaceType((short) 2)]
    public interface __Supplier
    {
        [DispId(1)]
        void ChangedState();
        [DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }
}
