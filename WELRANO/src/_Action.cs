/*
 * Declares a COM interface with three argument-free operations on an action, Save, Delete and
 * Approve, each carried out by the COM server.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport, Guid("5633D876-FD50-47E8-972C-DC97142DE153"), TypeLibType((short)4304)]
    public interface _Action
    {
        [DispId(1610809383), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Save();
        [DispId(1610809384), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Delete();
        /// <summary>
        /// Approve's dispatch ID is separate from those of Save and Delete, but it must still match
        /// the type library.
        /// </summary>
        [DispId(1610809406), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Approve();
	}
}
