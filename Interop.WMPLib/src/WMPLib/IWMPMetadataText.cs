namespace WMPLib {
    
    
    /// <summary>
    /// The GUID must match the player's interface ID; the FDual flag marks it dual, so member order must
    /// follow the native vtable.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("769A72DB-13D2-45E2-9C48-53CA9D5B7450")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IWMPMetadataText {
        
        [System.Runtime.InteropServices.DispIdAttribute(1056)]
        string Description {
            // The runtime supplies this body by calling into COM.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1056)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
}
