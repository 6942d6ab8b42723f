/*
 * Declares the managed view of a COM interface so .NET code can call into a COM object that
 * exposes it. The members form the interface's contract: two parameterless calls plus a third
 * declared at the end, read-only boolean flags and a string, interface-typed lists returned as
 * TextList and a CustomFields object, editable string fields, a Genders value, an XML string, a
 * boolean and a homepage string. The runtime supplies every implementation and marshals each value
 * across the COM boundary. Strings cross as BSTRs and interfaces as COM pointers wrapped for
 * managed use.
 */
namespace WELRANO {
    /// <summary>
    /// ComImport with the Guid means the runtime builds no class for this interface. Casting a COM
    /// object's runtime callable wrapper to it queries the object for this interface identifier,
    /// and the cast throws InvalidCastException if the object lacks it. The value 16 is the FHidden
    /// flag of TypeLibTypeFlags. With no InterfaceType attribute the interface counts as dual, so
    /// early-bound calls use vtable slots assigned in declaration order. Moving, adding or removing
    /// a member shifts every later slot and sends calls to the wrong method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("47E736A9-3EEA-11D5-8400-00A0C9CA15AD")]
    [System.Runtime.InteropServices.TypeLibType((short)16)]
    public interface Person___v1 {
        /// <summary>
        /// Each member carries MethodImplOptions.InternalCall and has no body, so the runtime
        /// forwards the call to the COM object. Because signatures are not preserved, a failing
        /// HRESULT is thrown as an exception. The DispId matters only for late-bound IDispatch
        /// calls, while early-bound calls go through the slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId((int)(1610809376))]
        void Delete();
        /// <summary>
        /// Takes no arguments and returns nothing to managed code, so whatever it changes lives
        /// inside the COM object and can only be seen through its properties.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId((int)(1610809377))]
        void Undo();
        /// <summary>
        /// Only a getter is declared, so assigning to it does not compile. A bool on a COM
        /// interface marshals by default as VARIANT_BOOL, where zero reads as false and any nonzero
        /// value, such as -1, reads as true.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027095))]
        bool IsNew { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027095))] get; }
        /// <summary>
        /// Same read-only VARIANT_BOOL getter pattern as IsNew, with the getter's DispId repeating
        /// the property's, and the same holds for IsChanged and IsValid below.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027094))]
        bool IsDeleted { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027094))] get; }
        [System.Runtime.InteropServices.DispId((int)(1745027093))]
        bool IsChanged { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027093))] get; }
        [System.Runtime.InteropServices.DispId((int)(1745027092))]
        bool IsValid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027092))] get; }
        /// <summary>
        /// The BStr marshaling has the runtime copy the returned BSTR into a managed string and
        /// free the original, so the caller has nothing to release. A null BSTR arrives as null, so
        /// code that reads its length should allow for that.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027091))]
        string BrokenRules { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027091))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        /// UnmanagedType.Interface hands back the COM pointer wrapped in a runtime callable wrapper
        /// typed as TextList. Each read of the property is a separate COM call, so a loop should
        /// hold the returned reference rather than read it again per step.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027090))]
        TextList LanguageIDs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027090))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Same read-only interface return as LanguageIDs, as are TitleIDs, SuffixIDs and
        /// SalutationIDs. The wrapper is released when the runtime collects it unless the caller
        /// calls Marshal.ReleaseComObject earlier.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027089))]
        TextList FunctionIDs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027089))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId((int)(1745027088))]
        TextList TitleIDs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027088))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId((int)(1745027087))]
        TextList SuffixIDs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027087))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId((int)(1745027086))]
        TextList SalutationIDs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027086))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Read-write: getter and setter share one DispId, and for late binding IDispatch tells
        /// them apart by the property-get versus property-put flag. The [In] BStr value is copied
        /// into a BSTR that the runtime frees after the call, so the COM object has to copy it to
        /// keep it.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027085))]
        string PersonID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027085))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027085))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Name, FirstName, Initials and the contact strings after them follow the same BSTR get
        /// and set pattern as PersonID. Each assignment is its own COM call, so setting several
        /// fields makes several round trips.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027084))]
        string Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027084))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027084))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId((int)(1745027083))]
        string FirstName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027083))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027083))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId((int)(1745027082))]
        string Initials { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027082))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027082))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId((int)(1745027081))]
        string Telephone { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027081))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027081))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId((int)(1745027080))]
        string Fax { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027080))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027080))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId((int)(1745027079))]
        string E_Mail { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027079))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027079))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId((int)(1745027078))]
        string MobilePhone { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027078))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027078))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// LanguageID and the three ID properties after it take plain strings, while the matching
        /// lists above come back as TextList. Nothing in this declaration ties a set value to an
        /// entry of those lists, so any such check would take place inside the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027077))]
        string LanguageID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027077))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027077))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId((int)(1745027076))]
        string FunctionID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027076))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027076))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId((int)(1745027075))]
        string TitleID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027075))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027075))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId((int)(1745027074))]
        string SuffixID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027074))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027074))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId((int)(1745027073))]
        string SalutationID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027073))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027073))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Genders has no MarshalAs, so the enum crosses as its underlying integer. A value outside
        /// its declared members passes through unchanged, since .NET enums do not restrict their
        /// range.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027072))]
        Genders Gender { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027072))] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027072))] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// XML is read and written as a single BSTR. Its DispId lies outside the run used by the
        /// members above, yet it sits here in the vtable because slot order follows declaration,
        /// not DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027108))]
        string XML { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027108))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027108))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Getter only: the CustomFields object comes back as an interface wrapper. Changes go
        /// through that object, since this property offers no way to replace it.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027109))]
        CustomFields CustomFields { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027109))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Preferred is declared before Homepage although its DispId is the higher of the two. For
        /// early binding only declaration order counts, so the two must stay in this order.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027111))]
        bool Preferred { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027111))] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027111))] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId((int)(1745027110))]
        string Homepage { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027110))] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027110))] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Declared separately from Delete, with its own DispId and vtable slot. Like Delete it
        /// returns nothing, and a failing HRESULT surfaces as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId((int)(1610809420))]
        void DeleteFromOrganization();
        /// <summary>
        /// This is the final slot of the interface, so any member later added to the COM interface
        /// is mapped by appending after it, which leaves every earlier slot where it is.
        /// </summary>
        [System.Runtime.InteropServices.DispId((int)(1745027112))]
        bool IsDeletedFromOrganization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId((int)(1745027112))] get; }
    }
}
