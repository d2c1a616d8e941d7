/*
 * Declares the delegate types that carry the player's and the skin controls' events into managed
 * handlers. Each parameter type follows the marshaling of the matching dispinterface method: a
 * BStr argument becomes string, an IDispatch argument becomes object, an Interface argument
 * becomes one of the memberless interfaces, and the rest stay int, short, long, double, bool or
 * one of the enums. A change to a parameter here must also be made in the matching method, in the
 * same position and with the same type, or handlers will be given the wrong values.
 */
namespace WMPLib {

	// One delegate per event, with the event's arguments in the same order; the sink classes
	// (_WMPOCXEvents_SinkHelper, IWMPButtonCtrlEvents_SinkHelper, IWMPVideoCtrlEvents_SinkHelper, IWMPSliderCtrlEvents_SinkHelper) hold one field of each type and call it when the player raises the event.

	public delegate void _WMPOCXEvents_OpenStateChangeEventHandler(int newState);
	/// <summary>
	/// newState is a plain int rather than an enum, so handlers get the player's number as it
	/// arrives and must interpret it themselves.
	/// </summary>
	public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(int newState);
	public delegate void _WMPOCXEvents_AudioLanguageChangeEventHandler(int languageId);
	public delegate void _WMPOCXEvents_StatusChangeEventHandler();
	/// <summary>
	/// Both arguments come from BSTR arguments, so each handler gets two separate strings in the
	/// order commandType, parameter.
	/// </summary>
	public delegate void _WMPOCXEvents_ScriptCommandEventHandler(string commandType, string parameter);
	public delegate void _WMPOCXEvents_NewStreamEventHandler();
	public delegate void _WMPOCXEvents_DisconnectEventHandler(int result);
	/// <summary>
	/// start comes from a VARIANT_BOOL argument; the marshaler has already turned it into a .NET
	/// bool.
	/// </summary>
	public delegate void _WMPOCXEvents_BufferingEventHandler(bool start);
	public delegate void _WMPOCXEvents_ErrorEventHandler();
	/// <summary>
	/// Two ints come before the description string; swapping warningType and parameter would
	/// compile but hand each value to the wrong parameter.
	/// </summary>
	public delegate void _WMPOCXEvents_WarningEventHandler(int warningType, int parameter, string description);
	public delegate void _WMPOCXEvents_EndOfStreamEventHandler(int result);
	/// <summary>
	/// Both positions are doubles, so a handler can work out the jump itself: an old value of 12.5
	/// and a new value of 3.0 gives a move of -9.5.
	/// </summary>
	public delegate void _WMPOCXEvents_PositionChangeEventHandler(double oldPosition, double newPosition);
	public delegate void _WMPOCXEvents_MarkerHitEventHandler(int markerNumber);
	public delegate void _WMPOCXEvents_DurationUnitChangeEventHandler(int newDurationUnit);
	public delegate void _WMPOCXEvents_CdromMediaChangeEventHandler(int cdromIndex);
	/// <summary>
	/// The playlist arrives as an untyped COM object, and the enum has no named members, so the
	/// change kind can only be compared as a number, for example (int)change == 3.
	/// </summary>
	public delegate void _WMPOCXEvents_PlaylistChangeEventHandler(object playlist, WMPPlaylistChangeEventType change);
	public delegate void _WMPOCXEvents_CurrentPlaylistChangeEventHandler(WMPPlaylistChangeEventType change);
	public delegate void _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler(string itemName);
	/// <summary>
	/// The media item is an IDispatch object; a handler needs a cast to a declared COM interface or
	/// late binding to reach any of its members.
	/// </summary>
	public delegate void _WMPOCXEvents_MediaChangeEventHandler(object item);
	public delegate void _WMPOCXEvents_CurrentMediaItemAvailableEventHandler(string itemName);
	public delegate void _WMPOCXEvents_CurrentItemChangeEventHandler(object media);
	public delegate void _WMPOCXEvents_MediaCollectionChangeEventHandler();
	public delegate void _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler(string attributeName, string attributeValue);
	public delegate void _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler(string attributeName, string attributeValue);
	/// <summary>
	/// This takes one more string than its Added and Removed siblings, so all three need their own
	/// delegate type.
	/// </summary>
	public delegate void _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler(string attributeName, string oldValue, string newValue);
	public delegate void _WMPOCXEvents_PlaylistCollectionChangeEventHandler();
	public delegate void _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler(string playlistName);
	public delegate void _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler(string playlistName);
	/// <summary>
	/// Pairs a playlist name with a bool flag; ModeChange below has the same string-plus-bool shape
	/// but a separate type.
	/// </summary>
	public delegate void _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler(string playlistName, bool deleted);
	public delegate void _WMPOCXEvents_ModeChangeEventHandler(string modeName, bool newValue);
	public delegate void _WMPOCXEvents_MediaErrorEventHandler(object mediaObject);
	public delegate void _WMPOCXEvents_OpenPlaylistSwitchEventHandler(object item);
	public delegate void _WMPOCXEvents_DomainChangeEventHandler(string domain);
	public delegate void _WMPOCXEvents_SwitchedToPlayerApplicationEventHandler();
	public delegate void _WMPOCXEvents_SwitchedToControlEventHandler();
	public delegate void _WMPOCXEvents_PlayerDockedStateChangeEventHandler();
	public delegate void _WMPOCXEvents_PlayerReconnectEventHandler();
	/// <summary>
	/// Click, DoubleClick and the three mouse delegates share the same four parameters, but a
	/// delegate instance of one type cannot be stored where another type is expected, so each one
	/// needs its own method group or lambda.
	/// </summary>
	public delegate void _WMPOCXEvents_ClickEventHandler(short button, short shiftState, int posX, int posY);
	public delegate void _WMPOCXEvents_DoubleClickEventHandler(short button, short shiftState, int posX, int posY);
	/// <summary>
	/// KeyDown and KeyUp pass a 16-bit key code and shift state; KeyPress passes only the 16-bit
	/// keyAscii.
	/// </summary>
	public delegate void _WMPOCXEvents_KeyDownEventHandler(short keyCode, short shiftState);
	public delegate void _WMPOCXEvents_KeyPressEventHandler(short keyAscii);
	public delegate void _WMPOCXEvents_KeyUpEventHandler(short keyCode, short shiftState);
	public delegate void _WMPOCXEvents_MouseDownEventHandler(short button, short shiftState, int posX, int posY);
	public delegate void _WMPOCXEvents_MouseMoveEventHandler(short button, short shiftState, int posX, int posY);
	public delegate void _WMPOCXEvents_MouseUpEventHandler(short button, short shiftState, int posX, int posY);
	/// <summary>
	/// IWMPSyncDevice declares no members, so a handler can hold the reference, compare it, or cast
	/// it to another COM interface, but can call nothing through this type.
	/// </summary>
	public delegate void _WMPOCXEvents_DeviceConnectEventHandler(IWMPSyncDevice device);
	public delegate void _WMPOCXEvents_DeviceDisconnectEventHandler(IWMPSyncDevice device);
	public delegate void _WMPOCXEvents_DeviceStatusChangeEventHandler(IWMPSyncDevice device, WMPDeviceStatus status);
	public delegate void _WMPOCXEvents_DeviceSyncStateChangeEventHandler(IWMPSyncDevice device, WMPSyncState state);
	public delegate void _WMPOCXEvents_DeviceSyncErrorEventHandler(IWMPSyncDevice device, object media);
	public delegate void _WMPOCXEvents_CreatePartnershipCompleteEventHandler(IWMPSyncDevice device, int result);
	/// <summary>
	/// The only delegate that uses long: usage and capacity are 64-bit, next to a 32-bit result.
	/// </summary>
	public delegate void _WMPOCXEvents_DeviceEstimationEventHandler(IWMPSyncDevice device, int result, long estimatedUsage, long estimatedCapacity);
	/// <summary>
	/// The rip and burn delegates pair a memberless operation interface with an enum state, an
	/// IDispatch media object or an int error code.
	/// </summary>
	public delegate void _WMPOCXEvents_CdromRipStateChangeEventHandler(IWMPCdromRip rip, WMPRipState state);
	public delegate void _WMPOCXEvents_CdromRipMediaErrorEventHandler(IWMPCdromRip rip, object media);
	public delegate void _WMPOCXEvents_CdromBurnStateChangeEventHandler(IWMPCdromBurn burn, WMPBurnState state);
	public delegate void _WMPOCXEvents_CdromBurnMediaErrorEventHandler(IWMPCdromBurn burn, object media);
	public delegate void _WMPOCXEvents_CdromBurnErrorEventHandler(IWMPCdromBurn burn, int error);
	public delegate void _WMPOCXEvents_LibraryConnectEventHandler(IWMPLibrary library);
	public delegate void _WMPOCXEvents_LibraryDisconnectEventHandler(IWMPLibrary library);
	public delegate void _WMPOCXEvents_FolderScanStateChangeEventHandler(WMPFolderScanState state);
	/// <summary>
	/// Three values: the collection as an untyped object, a change kind with no named members, and
	/// an int index.
	/// </summary>
	public delegate void _WMPOCXEvents_StringCollectionChangeEventHandler(object collection, WMPStringCollectionChangeEventType change, int index);
	public delegate void _WMPOCXEvents_MediaCollectionMediaAddedEventHandler(object item);
	public delegate void _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler(object item);

	/// <summary>
	/// The skin-control delegates take no arguments because their interface methods take none.
	/// </summary>
	public delegate void IWMPButtonCtrlEvents_onclickEventHandler();

	/// <summary>
	/// Start and end of video are two separate delegates with no arguments.
	/// </summary>
	public delegate void IWMPVideoCtrlEvents_onvideostartEventHandler();
	public delegate void IWMPVideoCtrlEvents_onvideoendEventHandler();

	/// <summary>
	/// None of the three slider delegates carries a value; onpositionchange does not pass the new
	/// position.
	/// </summary>
	public delegate void IWMPSliderCtrlEvents_ondragbeginEventHandler();
	public delegate void IWMPSliderCtrlEvents_ondragendEventHandler();
	public delegate void IWMPSliderCtrlEvents_onpositionchangeEventHandler();
}
