/*
 * COM event interface with a single callback, ChangedState at DispId 1, taking no arguments.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x1090), InterfaceType((short) 2), ComImport, Guid("47E736A0-3EEA-11D5-8400-00A0C9CA15AD")]
    public interface __ProductDescriptions
    {
        [DispId(1)]
        void ChangedState();
    }
}
