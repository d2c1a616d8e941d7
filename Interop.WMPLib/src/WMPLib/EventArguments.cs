namespace WMPLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The player's portable device (IWMPSyncDevice), passed to the device events of
    /// _WMPOCXEvents. An IUnknown interface: the Guid must match the player's interface ID so the
    /// event argument can be cast to it. No member is declared because nothing here calls one, so
    /// no vtable slot can be called wrongly.
    /// </summary>
    [ComImport, Guid("82A2986C-0293-4FD0-B279-B21B86C058BE"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWMPSyncDevice {
    }
    
    /// <summary>
    /// The device status (WMPDeviceStatus) of DeviceStatusChange. Values pass through unread, so
    /// no member is named.
    /// </summary>
    public enum WMPDeviceStatus {
    }
    
    /// <summary>
    /// The device sync state (WMPSyncState) of DeviceSyncStateChange.
    /// </summary>
    public enum WMPSyncState {
    }
    
    /// <summary>
    /// The CD rip operation (IWMPCdromRip) of the rip events. Declared like IWMPSyncDevice: IUnknown, the
    /// player's interface ID, no members.
    /// </summary>
    [ComImport, Guid("56E2294F-69ED-4629-A869-AEA72C0DCC2C"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWMPCdromRip {
    }
    
    /// <summary>
    /// The rip state (WMPRipState) of CdromRipStateChange.
    /// </summary>
    public enum WMPRipState {
    }
    
    /// <summary>
    /// The CD burn operation (IWMPCdromBurn) of the burn events. Declared like IWMPSyncDevice.
    /// </summary>
    [ComImport, Guid("BD94DBEB-417F-4928-AA06-087D56ED9B59"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWMPCdromBurn {
    }
    
    /// <summary>
    /// The burn state (WMPBurnState) of CdromBurnStateChange.
    /// </summary>
    public enum WMPBurnState {
    }
    
    /// <summary>
    /// The media library (IWMPLibrary) of LibraryConnect and LibraryDisconnect. Declared like IWMPSyncDevice.
    /// </summary>
    [ComImport, Guid("3DF47861-7DF1-4C1F-A81B-4C26F0F7A7C6"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWMPLibrary {
    }
    
    /// <summary>
    /// The folder scan state (WMPFolderScanState) of FolderScanStateChange.
    /// </summary>
    public enum WMPFolderScanState {
    }
    
    /// <summary>
    /// The kind of change (WMPStringCollectionChangeEventType) of StringCollectionChange.
    /// </summary>
    public enum WMPStringCollectionChangeEventType {
    }
    
    /// <summary>
    /// The kind of change (WMPPlaylistChangeEventType) of PlaylistChange and
    /// CurrentPlaylistChange.
    /// </summary>
    public enum WMPPlaylistChangeEventType {
    }
}
