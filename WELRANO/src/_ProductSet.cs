/*
 * Declares managed views of COM interfaces from a type library, so that C# code can call methods
 * on objects supplied by a COM server. Each interface is bound to its COM counterpart by its Guid.
 * ComImport tells the runtime to forward every call to the wrapped COM object, so none of these
 * declarations has a managed body. The collection interfaces pair an Item accessor with a
 * GetEnumerator whose COM enumerator is turned into a managed IEnumerator, which lets foreach walk
 * them. No state is kept here; all behaviour and data live behind the COM object.
 */
namespace WELRANO
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;
    using System.Collections;
    
    
    /// <summary>
    /// The Guid must equal the interface ID in the type library. A cast from the runtime-callable
    /// wrapper asks the COM object for this ID through QueryInterface, so a changed value makes
    /// that cast throw InvalidCastException.
    /// </summary>
    [Guid("47E736FC-3EEA-11D5-8400-00A0C9CA15AD")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProductSet : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Early-bound calls reach the COM method by its slot, which follows declaration order,
        /// while late-bound IDispatch calls use the DispId. Both must keep matching the type
        /// library, so members here must not be reordered, inserted or renumbered.
        /// </summary>
        [DispId(1610809349)]
        void Connect([In()][MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// DispId 0 is the standard COM default member. The Index goes across as a VARIANT, so the
        /// boxed type the caller passes, such as int or string, reaches the server with that type.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Product Item([In()][MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(1610809350)]
        int Count();
        
        /// <summary>
        /// DispId -4 is the standard COM enumerator slot. The custom marshaler wraps the
        /// IEnumVARIANT that the server returns in a managed IEnumerator. Because of the new
        /// modifier, foreach over this interface type binds here and not to the inherited
        /// IEnumerable member.
        /// </summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [DispId(1610809351)]
        void Clear();
        
        /// <summary>
        /// The parameter is marked Optional, so C# callers may leave it out. The string is then
        /// passed as default(string) and marshaled as a BSTR.
        /// </summary>
        [DispId(1610809352)]
        int SelectQBE([In()][Optional()][MarshalAs(UnmanagedType.BStr)] string CustomerID);
        
        [DispId(1610809353)]
        void Remove();
        
        /// <summary>
        /// Each of the four Move methods hands back a Product interface rather than a status flag,
        /// so the returned object is the only result a caller gets from a move. Declared order is
        /// first, next, previous, last.
        /// </summary>
        [DispId(1610809354)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Product MoveFirst();
        
        [DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Product MoveNext();
        
        [DispId(1610809356)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Product MovePrev();
        
        [DispId(1610809357)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Product MoveLast();
    }
    
    
    [Guid("D02EA676-4267-41B2-8035-A4CFE2124566")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProductSupplier
    {
        
        [DispId(1610809374)]
        void Delete();
        
        [DispId(1610809375)]
        void Undo();
    }
    
    
    [Guid("47E736C4-3EEA-11D5-8400-00A0C9CA15AD")]
    [TypeLibType(((short)(4304)))]
    [DefaultMember("Item")]
    [ComImport()]
    public interface _ProductSuppliers : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// This Item is the default member, and DefaultMember names it for reflection-based
        /// callers. The Index is passed as a VARIANT here as well.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProductSupplier Item([In()][MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(1610809359)]
        int Count();
        
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [DispId(1610809360)]
        void Undo();
        
        /// <summary>
        /// The ProductSupplier comes back wrapped in a runtime-callable wrapper, so the caller can
        /// use the returned reference directly without a cast.
        /// </summary>
        [DispId(1610809361)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProductSupplier Add();
    }
    
    
    [Guid("C910DD71-A4C3-461C-AE16-2ECCC37B8F5F")]
    [TypeLibType(((short)(4304)))]
    [DefaultMember("Item")]
    [ComImport()]
    public interface _Products2 : System.Collections.IEnumerable
    {
        
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [DispId(1610809347)]
        void Clear();
        
        /// <summary>
        /// This Item takes a 16-bit short, unlike the VARIANT index on the other collections. An
        /// int argument needs an explicit cast, such as (short)5, and values above 32767 cannot be
        /// passed.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Product2 Item([In()] short Index);
        
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Product2 LoadProduct([In()][MarshalAs(UnmanagedType.BStr)] string ProductKey);
        
        /// <summary>
        /// QueryAll and QueryByFilter return a 32-bit int here, while the same-named methods on
        /// _Projects return a 16-bit short.
        /// </summary>
        [DispId(1610809349)]
        int QueryAll();
        
        [DispId(1610809350)]
        int QueryByFilter();
    }
    
    
    [Guid("1AFB5416-FA13-44A4-AF99-1F7108526B6A")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProductsFilter2
    {
        
        [DispId(1610809348)]
        void Clear();
    }
    
    
    [Guid("D823937B-91CB-44CC-90FA-83CA1F05E668")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProductsReceivedLine
    {
        
        /// <summary>
        /// The argument is marshaled as a COM interface pointer, so it must be an object the
        /// runtime can expose as that PurchaseOrderLineInfo interface.
        /// </summary>
        [DispId(1610809389)]
        void MatchPurchaseOrderLine([In()][MarshalAs(UnmanagedType.Interface)] PurchaseOrderLineInfo PurchaseOrderLineInfo);
    }
    
    
    [Guid("2D9A5AAF-1183-48F0-8770-93A98A467C0F")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProductsReceivedLines : System.Collections.IEnumerable
    {
        
        [DispId(1610809353)]
        void Clear();
        
        [DispId(1610809354)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProductsReceivedLine Item([In()][MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(1610809355)]
        int Count();
        
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [DispId(1610809356)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProductsReceivedLine Add();
    }
    
    
    [Guid("51AB6CB1-7F7F-4C32-A205-97DAF86E518C")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProductsReceivedTrans
    {
        
        [DispId(1610809355)]
        void Clear();
        
        [DispId(1610809356)]
        void Save();
        
        /// <summary>
        /// The server returns a BSTR that the marshaler copies into a managed string. The runtime
        /// then frees the BSTR, so the caller owns only the string.
        /// </summary>
        [DispId(1610809357)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();
    }
    
    
    [Guid("F96DF465-AD2E-452E-8519-C9D6C2FFCD9B")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _Project2
    {
        
        [DispId(1610809386)]
        void Clear();
        
        [DispId(1610809387)]
        void Delete();
        
        /// <summary>
        /// This Exists returns a VARIANT that the runtime unboxes into object with whatever type
        /// the server stored. A caller must test the boxed type before using it, unlike the bool
        /// Exists on _ProjectGroup.
        /// </summary>
        [DispId(1610809388)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Exists([In()][MarshalAs(UnmanagedType.BStr)] string ProjectKey);
        
        [DispId(1610809389)]
        void Load([In()][MarshalAs(UnmanagedType.BStr)] string ProjectKey);
        
        [DispId(1610809390)]
        void Save();
    }
    
    
    [Guid("83A26E13-7497-4111-9A49-5F75D1427135")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProjectGroup
    {
        
        /// <summary>
        /// FiscalYear is a 16-bit short, so a year held as int needs an explicit cast, such as
        /// (short)2020 → 2020.
        /// </summary>
        [DispId(1610809363)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectRelationCode GetProjectRelationCode([In()] short FiscalYear);
        
        [DispId(1610809364)]
        void Save();
        
        /// <summary>
        /// For COM interface methods the runtime marshals bool as VARIANT_BOOL by default. The
        /// server's true and false therefore arrive as a plain C# bool.
        /// </summary>
        [DispId(1610809365)]
        bool Exists([In()][MarshalAs(UnmanagedType.BStr)] string ProjectGroupKey);
        
        [DispId(1610809366)]
        void Undo();
        
        [DispId(1610809367)]
        void Clear();
        
        [DispId(1610809368)]
        void Load([In()][MarshalAs(UnmanagedType.BStr)] string ProjectGroupKey);
        
        [DispId(1610809369)]
        void Delete();
    }
    
    
    [Guid("6AE92700-0D16-400C-B995-62EFD2652F70")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProjectInvoiceText
    {
        
        /// <summary>
        /// Connect receives the Administration object as a COM interface pointer, and the server
        /// keeps its own reference through COM reference counting.
        /// </summary>
        [DispId(1610809355)]
        void Connect([In()][MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        [DispId(1610809356)]
        void Delete();
        
        [DispId(1610809357)]
        bool Exists([In()][MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(1610809358)]
        void Load([In()][MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(1610809359)]
        void Save();
    }
    
    
    [Guid("4DF49196-EE0E-43FB-BB7B-1740963079EC")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProjectMaterialsLines : System.Collections.IEnumerable
    {
        
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [DispId(1610809350)]
        void Clear();
        
        /// <summary>
        /// Here Add is declared before Item, the reverse of _ProductSuppliers. Slot order follows
        /// these declarations, so it must not be changed to match the other collections.
        /// </summary>
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMaterialsLine Add();
        
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMaterialsLine Item([In()][MarshalAs(UnmanagedType.Struct)] object Index);
    }
    
    
    [Guid("0F775500-29B2-4B61-8EC0-0297262CF7DC")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProjectMaterialsTrans
    {
        
        [DispId(1610809358)]
        void Save();
        
        [DispId(1610809359)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();
        
        [DispId(1610809364)]
        void Clear();
    }
    
    
    [Guid("FEA86642-D680-4A94-BC7D-EF088384EF5A")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProjectMutLines : System.Collections.IEnumerable
    {
        
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [DispId(1610809350)]
        void Clear();
        
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMutLine Add();
        
        /// <summary>
        /// Item takes a VARIANT index and carries its own DispId rather than 0. No DefaultMember
        /// attribute is set on this interface.
        /// </summary>
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMutLine Item([In()][MarshalAs(UnmanagedType.Struct)] object Index);
    }
    
    
    [Guid("51B7C6C8-D427-452C-9DFC-9BF73F826160")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProjectMutTrans
    {
        
        [DispId(1610809358)]
        void Clear();
        
        [DispId(1610809359)]
        void Save();
    }
    
    
    [Guid("AEA47779-57C6-4569-B2C3-E8E5840E9BC0")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProjectRelationCode
    {
        
        [DispId(1610809372)]
        void ClearAccountKeys();
        
        [DispId(1610809373)]
        void Undo();
        
        /// <summary>
        /// The key is sent as a BSTR, and the answer comes back through the default VARIANT_BOOL
        /// marshaling for bool.
        /// </summary>
        [DispId(1610809374)]
        bool IsProjectAccount([In()][MarshalAs(UnmanagedType.BStr)] string ProjectAccountKey);
        
        [DispId(1610809375)]
        void Save();
    }
    
    
    [Guid("1359BB66-DB2D-4985-95FF-CB9AB639919F")]
    [TypeLibType(((short)(4304)))]
    [DefaultMember("Item")]
    [ComImport()]
    public interface _Projects : System.Collections.IEnumerable
    {
        
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [DispId(1610809347)]
        void Clear();
        
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Project Item([In()] short Index);
        
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Project LoadProject([In()][MarshalAs(UnmanagedType.BStr)] string ProjectKey);
        
        /// <summary>
        /// QueryAll and QueryByFilter return a 16-bit short here. Results above 32767 cannot be
        /// represented in this declaration.
        /// </summary>
        [DispId(1610809349)]
        short QueryAll();
        
        [DispId(1610809350)]
        short QueryByFilter();
    }
    
    
    [Guid("104F868D-9795-423B-8808-0A12526AAF5E")]
    [TypeLibType(((short)(4304)))]
    [ComImport()]
    public interface _ProjectsFilter
    {
        
        /// <summary>
        /// This filter interface declares only Clear, so managed code can reach no other filter
        /// member through it.
        /// </summary>
        [DispId(1610809349)]
        void Clear();
    }
}
