/*
 * Binds a creatable COM class that connects to an Administration object, clears, loads, saves,
 * deletes and undoes an order, exposes two read-write properties, and runs a surcharge
 * calculation, all forwarded to the COM object. Each property is declared twice: once as public
 * accessor methods with special names, and once as an explicit _Order property sharing the same
 * dispatch ID. The declarations state no required order of calls, so any sequencing rule belongs
 * to the COM object.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FCanCreate marks the class as creatable. Writing new OrderClass() makes the runtime call
    /// CoCreateInstance with this class ID, which must be registered.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("47E736F5-3EEA-11D5-8400-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("WELRANO.__Order\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class OrderClass : _Order, Order, __Order_Event {
        
        /// <summary>
        /// The Administration argument crosses as a COM interface pointer. Passing a managed object
        /// works only if it can be marshaled as that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// CanClear returns a bool marshaled from the COM result. This declaration does not connect
        /// it to Clear.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CanClear();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// OrderID is passed as a BSTR in one direction only, so the caller's string is not
        /// changed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809405)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string OrderID);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809407)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Undo();
        
        /// <summary>
        /// The value is passed by reference and marshaled both in and out. The COM object may
        /// replace it, and the new string is copied back into the caller's variable, so a variable
        /// must be passed, not a literal. SpecialName marks this method as a property accessor.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_CollectiveInvoiceSystemID([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// The getter shares dispatch ID 1745027078 with the setter above. IDispatch separates the
        /// two by the invoke flags.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_CollectiveInvoiceSystemID();
        
        /// <summary>
        /// The OrderTypes value travels by reference as its underlying integer and can be changed
        /// by the COM object during the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_OrderType([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()] ref OrderTypes p0);
        
        /// <summary>
        /// The getter returns the enum's underlying integer, reinterpreted as OrderTypes even if no
        /// member has that value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern OrderTypes get_OrderType();
        
        // _Order declares both as properties; the accessor methods above cannot implement them.
        extern string _Order.CollectiveInvoiceSystemID { [System.Runtime.InteropServices.DispIdAttribute(1745027078)] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] set; [System.Runtime.InteropServices.DispIdAttribute(1745027078)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        /// Code holding an _Order writes order.OrderType = x. Code holding an OrderClass reaches
        /// the same setter as set_OrderType(ref x). Both share dispatch ID 1745027073.
        /// </summary>
        extern OrderTypes _Order.OrderType { [System.Runtime.InteropServices.DispIdAttribute(1745027073)] set; [System.Runtime.InteropServices.DispIdAttribute(1745027073)] get; }
        
        /// <summary>
        /// The key comes back as a BSTR that the marshaler copies to a managed string and then
        /// frees.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809432)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string SaveAndReturnKey();
        
        /// <summary>
        /// The bool result crosses from the COM return value. What true or false means is defined
        /// by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809464)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CalcOrderSurcharge();
    }
}
