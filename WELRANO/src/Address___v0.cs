/*
 * Declares managed bindings to a COM address component so .NET code can call it through
 * runtime-generated interop rather than C# bodies. AddressesClass is an imported coclass: creating
 * it makes the COM object, and its extern members pass each call straight to that object. Its Item
 * and Add calls return Address interfaces, and GetEnumerator lets foreach walk the same
 * collection. Address___v0 and Address___v1 declare the same address record under two different
 * interface GUIDs, each with getters and setters for the address fields plus read-only status
 * flags. Nothing here holds state; all data stays inside the COM object.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating its own class interface, so
    /// callers reach these members only through the listed interfaces.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [ComSourceInterfaces("WELRANO.__Addresses\0\0")]
    [Guid("2349BB3E-57D1-11D4-83FF-00A0C9CA15AD")]
    [ComImport]
    public class AddressesClass : _Addresses, Addresses, __Addresses_Event, IEnumerable
    {
        /// <summary>
        /// DispId 0 is the COM default-value slot, which matches the DefaultMember attribute on the
        /// class. Late-bound callers can index the collection directly, and the call still reaches
        /// this member.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Address Item([MarshalAs(UnmanagedType.Struct), In] object Index);

        /// <summary>
        /// Returns a 32-bit count straight from the COM object. Nothing here caches the value, so
        /// each call crosses into COM again.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Count();

        /// <summary>
        /// FHidden keeps the member out of type-library browsers, but it stays callable.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Takes no arguments and returns nothing. Any effect happens inside the COM object, and
        /// any failure shows up as an exception mapped from the returned HRESULT.
        /// </summary>
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Undo();

        /// <summary>
        /// Returns an Address interface from the COM object. Whether the new entry is also counted
        /// by Count and Item is decided on the COM side.
        /// </summary>
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Address Add();
    }

    /// <summary>
    /// With ComImport on an interface, this GUID is the IID used in QueryInterface. A cast from a
    /// COM object to this type succeeds only if the object answers to this IID.
    /// </summary>
    [Guid("5DBA96F0-857A-11D4-8400-00A0C9CA15AD")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface Address___v0
    {
        /// <summary>
        /// The DispIds here must match the component's type library, because late-bound calls are
        /// resolved by these numbers, not by names.
        /// </summary>
        [DispId(1610809371)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();

        /// <summary>
        /// IsNew is get-only, and IsDeleted, IsChanged and IsValid that follow are also get-only.
        /// Their values come only from the COM object and can't be set through this interface.
        /// </summary>
        [DispId(1745027090)]
        bool IsNew
        {
            [DispId(1745027090)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027089)]
        bool IsDeleted
        {
            [DispId(1745027089)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027088)]
        bool IsChanged
        {
            [DispId(1745027088)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027087)]
        bool IsValid
        {
            [DispId(1745027087)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// BrokenRules is read-only and returned as a BSTR. The marshaler copies it into a managed
        /// string and frees the native buffer.
        /// </summary>
        [DispId(1745027086)]
        string BrokenRules
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027086)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns a TextList interface pointer, wrapped for managed use. Each read crosses into
        /// COM again.
        /// </summary>
        [DispId(1745027085)]
        TextList LanguageIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027085)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027084)]
        TextList CountryIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The ID is a 16-bit short, so only values from -32768 to 32767 fit. A wider number must
        /// be narrowed before it is assigned.
        /// </summary>
        [DispId(1745027083)]
        short AddressID
        {
            [DispId(1745027083)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // [In] means the value is marshaled only toward the COM object. Nothing is copied back
            // to the caller.
            [DispId(1745027083)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1745027082)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The managed string is converted to a newly allocated BSTR for the call. The string,
            // Person and address fields below all follow this same get/set pattern.
            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027081)]
        string Person
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027080)]
        string Street1
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027080)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027080)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027079)]
        string Street2
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027078)]
        string Zipcode
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027077)]
        string City
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027076)]
        string Telephone
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027075)]
        string Fax
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027074)]
        string E_Mail
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// CountryID is a writable string, while CountryIDs above is a read-only TextList. These
        /// interface declarations don't link the two.
        /// </summary>
        [DispId(1745027073)]
        string CountryID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027072)]
        string LanguageID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// FullAddress has a getter only, so it can't be assigned. The text it returns is built on
        /// the COM side.
        /// </summary>
        [DispId(1745027104)]
        string FullAddress
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027104)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// XML is both readable and writable as a BSTR. What a set does with the text is up to the
        /// COM object.
        /// </summary>
        [DispId(1745027103)]
        string XML
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027103)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027103)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// AddressTypes crosses the boundary as its underlying integer value. A value outside the
        /// enum's named members is still passed through as is.
        /// </summary>
        [DispId(1745027107)]
        AddressTypes AddressType
        {
            [DispId(1745027107)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027107)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Declares the same members, in the same order and with the same DispIds, as Address___v0, but
    /// under a different IID. A COM object may answer to either one, both or neither, so a cast to
    /// each must be checked on its own.
    /// </summary>
    [Guid("47E736A1-3EEA-11D5-8400-00A0C9CA15AD")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface Address___v1
    {
        /// <summary>
        /// The DispIds repeat those of Address___v0, so late-bound calls resolve the same way
        /// through either interface.
        /// </summary>
        [DispId(1610809371)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();

        /// <summary>
        /// IsNew, IsDeleted, IsChanged, IsValid, BrokenRules, LanguageIDs, CountryIDs and
        /// FullAddress are again get-only on this interface.
        /// </summary>
        [DispId(1745027090)]
        bool IsNew
        {
            [DispId(1745027090)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027089)]
        bool IsDeleted
        {
            [DispId(1745027089)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027088)]
        bool IsChanged
        {
            [DispId(1745027088)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027087)]
        bool IsValid
        {
            [DispId(1745027087)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027086)]
        string BrokenRules
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027086)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027085)]
        TextList LanguageIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027085)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027084)]
        TextList CountryIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// AddressID keeps the same 16-bit short range as in Address___v0.
        /// </summary>
        [DispId(1745027083)]
        short AddressID
        {
            [DispId(1745027083)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027083)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The BSTR conversion in each setter happens on every assignment, so setting many fields
        /// is one COM call per field.
        /// </summary>
        [DispId(1745027082)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027081)]
        string Person
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027080)]
        string Street1
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027080)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027080)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027079)]
        string Street2
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027078)]
        string Zipcode
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027077)]
        string City
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027076)]
        string Telephone
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027075)]
        string Fax
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027074)]
        string E_Mail
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027073)]
        string CountryID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027072)]
        string LanguageID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027104)]
        string FullAddress
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027104)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// XML keeps the same readable and writable BSTR contract here as in Address___v0.
        /// </summary>
        [DispId(1745027103)]
        string XML
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027103)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027103)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// AddressType is the last member, and its slot position matches the last member of
        /// Address___v0.
        /// </summary>
        [DispId(1745027107)]
        AddressTypes AddressType
        {
            [DispId(1745027107)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027107)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
