/*
 * Declares the COM event interfaces that the player control and its skin button, video and slider
 * controls call into, each identified by its GUID. Every method has MethodImpl(PreserveSig |
 * InternalCall) and a DispId but no body, and the attributes on each parameter set how an incoming
 * argument is converted: BStr to string, IDispatch to object, Interface to IWMPSyncDevice,
 * IWMPCdromRip, IWMPCdromBurn or IWMPLibrary, and the rest as numbers, bools and enums. A sink
 * class that implements one of these interfaces receives the calls, so its methods must keep these
 * signatures.
 */
namespace WMPLib {
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The player control's event interface. A dispinterface (hidden, dispatchable):
	/// the player raises each event through IDispatch::Invoke by DispId, so every DispId must match
	/// the type library entry, while member order does not matter. _WMPOCXEvents_SinkHelper implements it.
	/// </summary>
	[ComImport, Guid("6BF52A51-394A-11D3-B153-00C04F79FAA6"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _WMPOCXEvents {
		
		/// <summary>
		/// OpenStateChange and StatusChange use 5001 and 5002. newState is marshaled as a raw int,
		/// not as an enum.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5001)]
		void OpenStateChange([In] int newState);
		
		/// <summary>
		/// PlayStateChange is declared before StatusChange even though 5101 is higher than 5002,
		/// and ids are out of declaration order throughout, so an id has to be checked against all
		/// other ids, not only its neighbours.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5101)]
		void PlayStateChange([In] int newState);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5102)]
		void AudioLanguageChange([In] int languageId);
		
		/// <summary>
		/// Takes no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5002)]
		void StatusChange();
		
		/// <summary>
		/// Each BStr parameter becomes its own string, and the two are matched to Invoke's
		/// arguments by position.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5301)]
		void ScriptCommand([In, MarshalAs(UnmanagedType.BStr)] string commandType, [In, MarshalAs(UnmanagedType.BStr)] string parameter);
		
		/// <summary>
		/// NewStream (5403) is declared ahead of Disconnect (5401) and Buffering (5402).
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5403)]
		void NewStream();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5401)]
		void Disconnect([In] int result);
		
		/// <summary>
		/// The dispatch argument comes as a VARIANT_BOOL, which the marshaler converts to bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5402)]
		void Buffering([In] bool start);
		
		/// <summary>
		/// Error (5501) takes no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5501)]
		void Error();
		
		/// <summary>
		/// The two ints come before the BStr; reordering them would change which argument each
		/// parameter receives.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5601)]
		void Warning([In] int warningType, [In] int parameter, [In, MarshalAs(UnmanagedType.BStr)] string description);
		
		/// <summary>
		/// EndOfStream, PositionChange, MarkerHit and DurationUnitChange use 5201 to 5204.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5201)]
		void EndOfStream([In] int result);
		
		/// <summary>
		/// Both positions are doubles.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5202)]
		void PositionChange([In] double oldPosition, [In] double newPosition);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5203)]
		void MarkerHit([In] int markerNumber);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5204)]
		void DurationUnitChange([In] int newDurationUnit);
		
		/// <summary>
		/// Takes a single int index.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5701)]
		void CdromMediaChange([In] int cdromIndex);
		
		/// <summary>
		/// The enum parameter has no named members, so the value comes through as its underlying
		/// int; a 3 from the player reaches the sink as (WMPPlaylistChangeEventType)3.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5801)]
		void PlaylistChange([In, MarshalAs(UnmanagedType.IDispatch)] object playlist, [In] WMPPlaylistChangeEventType change);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5804)]
		void CurrentPlaylistChange([In] WMPPlaylistChangeEventType change);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5805)]
		void CurrentPlaylistItemAvailable([In, MarshalAs(UnmanagedType.BStr)] string itemName);
		
		/// <summary>
		/// IDispatch marshaling gives a COM object typed as object; casting it to a declared COM
		/// interface queries the object for that interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5802)]
		void MediaChange([In, MarshalAs(UnmanagedType.IDispatch)] object item);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5803)]
		void CurrentMediaItemAvailable([In, MarshalAs(UnmanagedType.BStr)] string itemName);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5806)]
		void CurrentItemChange([In, MarshalAs(UnmanagedType.IDispatch)] object media);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5807)]
		void MediaCollectionChange();
		
		/// <summary>
		/// Added and Removed take the same two strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5808)]
		void MediaCollectionAttributeStringAdded([In, MarshalAs(UnmanagedType.BStr)] string attributeName, [In, MarshalAs(UnmanagedType.BStr)] string attributeValue);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5809)]
		void MediaCollectionAttributeStringRemoved([In, MarshalAs(UnmanagedType.BStr)] string attributeName, [In, MarshalAs(UnmanagedType.BStr)] string attributeValue);
		
		/// <summary>
		/// 5820 is declared between 5809 and 5810; the highest 58xx id here is 5826, on
		/// MediaCollectionMediaRemoved.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5820)]
		void MediaCollectionAttributeStringChanged([In, MarshalAs(UnmanagedType.BStr)] string attributeName, [In, MarshalAs(UnmanagedType.BStr)] string oldValue, [In, MarshalAs(UnmanagedType.BStr)] string newValue);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5810)]
		void PlaylistCollectionChange();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5811)]
		void PlaylistCollectionPlaylistAdded([In, MarshalAs(UnmanagedType.BStr)] string playlistName);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5812)]
		void PlaylistCollectionPlaylistRemoved([In, MarshalAs(UnmanagedType.BStr)] string playlistName);
		
		/// <summary>
		/// The bool comes from a VARIANT_BOOL, as in Buffering.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5818)]
		void PlaylistCollectionPlaylistSetAsDeleted([In, MarshalAs(UnmanagedType.BStr)] string playlistName, [In] bool deleted);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5819)]
		void ModeChange([In, MarshalAs(UnmanagedType.BStr)] string modeName, [In] bool newValue);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5821)]
		void MediaError([In, MarshalAs(UnmanagedType.IDispatch)] object mediaObject);
		
		/// <summary>
		/// OpenPlaylistSwitch (5823) is declared before DomainChange (5822).
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5823)]
		void OpenPlaylistSwitch([In, MarshalAs(UnmanagedType.IDispatch)] object item);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5822)]
		void DomainChange([In, MarshalAs(UnmanagedType.BStr)] string domain);
		
		/// <summary>
		/// 6501 to 6504 take no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6501)]
		void SwitchedToPlayerApplication();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6502)]
		void SwitchedToControl();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6503)]
		void PlayerDockedStateChange();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6504)]
		void PlayerReconnect();
		
		/// <summary>
		/// Click, DoubleClick and the three mouse methods all take a 16-bit button, a 16-bit shift
		/// state and two 32-bit coordinates, under five separate ids: 6505, 6506 and 6510 to 6512.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6505)]
		void Click([In] short button, [In] short shiftState, [In] int posX, [In] int posY);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6506)]
		void DoubleClick([In] short button, [In] short shiftState, [In] int posX, [In] int posY);
		
		/// <summary>
		/// KeyDown and KeyUp take a 16-bit key code and shift state; KeyPress between them takes
		/// only keyAscii.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6507)]
		void KeyDown([In] short keyCode, [In] short shiftState);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6508)]
		void KeyPress([In] short keyAscii);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6509)]
		void KeyUp([In] short keyCode, [In] short shiftState);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6510)]
		void MouseDown([In] short button, [In] short shiftState, [In] int posX, [In] int posY);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6511)]
		void MouseMove([In] short button, [In] short shiftState, [In] int posX, [In] int posY);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6512)]
		void MouseUp([In] short button, [In] short shiftState, [In] int posX, [In] int posY);
		
		/// <summary>
		/// Interface marshaling wraps the incoming pointer as IWMPSyncDevice, a ComImport interface
		/// with no members.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6513)]
		void DeviceConnect([In, MarshalAs(UnmanagedType.Interface)] IWMPSyncDevice device);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6514)]
		void DeviceDisconnect([In, MarshalAs(UnmanagedType.Interface)] IWMPSyncDevice device);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6515)]
		void DeviceStatusChange([In, MarshalAs(UnmanagedType.Interface)] IWMPSyncDevice device, [In] WMPDeviceStatus status);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6516)]
		void DeviceSyncStateChange([In, MarshalAs(UnmanagedType.Interface)] IWMPSyncDevice device, [In] WMPSyncState state);
		
		/// <summary>
		/// Combines an Interface-marshaled device with an IDispatch-marshaled media object.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6517)]
		void DeviceSyncError([In, MarshalAs(UnmanagedType.Interface)] IWMPSyncDevice device, [In, MarshalAs(UnmanagedType.IDispatch)] object media);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6518)]
		void CreatePartnershipComplete([In, MarshalAs(UnmanagedType.Interface)] IWMPSyncDevice device, [In] int result);
		
		/// <summary>
		/// 6527 is declared between 6518 and 6519 and is the highest 65xx id here. The two long
		/// parameters are 64-bit.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6527)]
		void DeviceEstimation([In, MarshalAs(UnmanagedType.Interface)] IWMPSyncDevice device, [In] int result, [In] long estimatedUsage, [In] long estimatedCapacity);
		
		/// <summary>
		/// The rip methods use 6519 and 6520, the burn methods 6521 to 6523, and the library
		/// methods 6524 and 6525.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6519)]
		void CdromRipStateChange([In, MarshalAs(UnmanagedType.Interface)] IWMPCdromRip rip, [In] WMPRipState state);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6520)]
		void CdromRipMediaError([In, MarshalAs(UnmanagedType.Interface)] IWMPCdromRip rip, [In, MarshalAs(UnmanagedType.IDispatch)] object media);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6521)]
		void CdromBurnStateChange([In, MarshalAs(UnmanagedType.Interface)] IWMPCdromBurn burn, [In] WMPBurnState state);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6522)]
		void CdromBurnMediaError([In, MarshalAs(UnmanagedType.Interface)] IWMPCdromBurn burn, [In, MarshalAs(UnmanagedType.IDispatch)] object media);
		
		/// <summary>
		/// error is a plain int, not an enum.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6523)]
		void CdromBurnError([In, MarshalAs(UnmanagedType.Interface)] IWMPCdromBurn burn, [In] int error);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6524)]
		void LibraryConnect([In, MarshalAs(UnmanagedType.Interface)] IWMPLibrary library);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6525)]
		void LibraryDisconnect([In, MarshalAs(UnmanagedType.Interface)] IWMPLibrary library);
		
		/// <summary>
		/// The enum has no named members, so its value comes through as a number.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6526)]
		void FolderScanStateChange([In] WMPFolderScanState state);
		
		/// <summary>
		/// Goes back to the 58xx range after the 65xx ids, taking an IDispatch collection, an enum
		/// and an int index.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5824)]
		void StringCollectionChange([In, MarshalAs(UnmanagedType.IDispatch)] object collection, [In] WMPStringCollectionChangeEventType change, [In] int index);
		
		/// <summary>
		/// Added and Removed take one IDispatch item each, under 5825 and 5826.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5825)]
		void MediaCollectionMediaAdded([In, MarshalAs(UnmanagedType.IDispatch)] object item);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5826)]
		void MediaCollectionMediaRemoved([In, MarshalAs(UnmanagedType.IDispatch)] object item);
	}

	/// <summary>
	/// Events of the skin button control (dispatchable). IWMPButtonCtrlEvents_SinkHelper implements it.
	/// </summary>
	[ComImport, Guid("BB17FFF7-1692-4555-918A-6AF7BFACEDD2"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IWMPButtonCtrlEvents {
		
		/// <summary>
		/// onclick takes no arguments under 5120.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5120)]
		void onclick();
	}

	/// <summary>
	/// Events of the skin video control (dispatchable). IWMPVideoCtrlEvents_SinkHelper implements it.
	/// </summary>
	[ComImport, Guid("A85C0477-714C-4A06-B9F6-7C8CA38B45DC"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IWMPVideoCtrlEvents {
		
		/// <summary>
		/// onvideostart and onvideoend use 5720 and 5721.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5720)]
		void onvideostart();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5721)]
		void onvideoend();
	}

	/// <summary>
	/// Events of the skin slider control (dispatchable). IWMPSliderCtrlEvents_SinkHelper implements it.
	/// </summary>
	[ComImport, Guid("CDAC14D2-8BE4-11D3-BB48-00A0C93CA73A"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IWMPSliderCtrlEvents {
		
		/// <summary>
		/// The slider methods use 5430 to 5432.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5430)]
		void ondragbegin();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5431)]
		void ondragend();
		
		/// <summary>
		/// No position is passed with this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5432)]
		void onpositionchange();
	}
}
