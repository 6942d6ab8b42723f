/*
 * COM event interface with a single callback, ChangedState at DispId 1, taking no arguments.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType((short) 2), TypeLibType((short) 0x1090), Guid("5DBA970C-857A-11D4-8400-00A0C9CA15AD"), ComImport]
    public interface __VatDeclarationLine
    {
        [DispId(1)]
        void ChangedState();
    }
}
