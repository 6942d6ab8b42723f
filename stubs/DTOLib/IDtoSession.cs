// Part of the plain stand-in for the Pervasive DTO COM library DTOLib2 (see DtoSession.cs): the type library's
// interface, moved here from ObriZa/src/DTOLib2/ where it stood as an embedded interop type.
namespace DTOLib2
{
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// This is a local COM type equivalence stub; its Guid must stay identical to the registered
    /// interface, or casts from the COM object fail.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("ABDB74AD-0452-4D28-8FAC-FB95D8EDE6BB")]
    [System.Reflection.DefaultMemberAttribute("ServerName")]
    public interface IDtoSession
    {
        /// <summary>
        /// DispIds 1, 3 and 8 must match the COM type library's dispatch IDs; late-bound callers
        /// resolve members by these numbers, so changing one breaks the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        DTOLib2.dtoResult Connect([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OptionalAttribute()] string ServerName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OptionalAttribute()] string UserName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OptionalAttribute()] string Password);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        DTOLib2.dtoResult Disconnect();
        
        /// <summary>
        /// The interface declares only the members it lists.
        /// </summary>
        DTOLib2.DtoDatabases Databases {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
