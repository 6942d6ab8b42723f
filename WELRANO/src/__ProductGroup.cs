/*
 * COM event interface called by DispId: ChangedState, and LoseEditsOk, whose ref Continue flag
 * returns to the caller.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType((short) 2), TypeLibType((short) 0x1090), Guid("BD736695-224C-42DA-98A1-0A82F9EFC7E9"), ComImport]
    public interface __ProductGroup
    {
        [DispId(1)]
        void ChangedState();
        [DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }
}
