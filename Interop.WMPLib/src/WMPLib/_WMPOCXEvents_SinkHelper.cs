/*
 * Receives the Windows Media Player control's COM event calls and relays each one to a matching
 * .NET delegate. It does this through the `_WMPOCXEvents` interface and one `m_*Delegate` field
 * per event. Every event method follows the same pattern: if its field is non-null, it invokes
 * that field with the arguments exactly as received; otherwise the call returns and the event is
 * dropped. Handlers are attached and detached by assigning these fields, so an event goes to a
 * handler only while its field is set. `ClassInterfaceType.None` means no class interface is
 * generated for COM, so COM callers see the class only through the interfaces it implements.
 * `TypeLibTypeFlags.FHidden` marks the type as hidden in a type library.
 */
using System.Runtime.InteropServices;

namespace WMPLib
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class _WMPOCXEvents_SinkHelper : _WMPOCXEvents
    {
        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create an instance.
        /// Outside code can only receive one.
        /// </summary>
        internal _WMPOCXEvents_SinkHelper()
        {
            // m_dwCookie starts at 0 and every handler field starts null, so a new instance ignores all
            // events until handlers are assigned.
            this.m_dwCookie = 0;
            this.m_DomainChangeDelegate = null;
            this.m_SwitchedToPlayerApplicationDelegate = null;
            this.m_SwitchedToControlDelegate = null;
            this.m_PlayerDockedStateChangeDelegate = null;
            this.m_PlayerReconnectDelegate = null;
            this.m_ClickDelegate = null;
            this.m_DoubleClickDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_DeviceConnectDelegate = null;
            this.m_DeviceDisconnectDelegate = null;
            this.m_DeviceStatusChangeDelegate = null;
            this.m_DeviceSyncStateChangeDelegate = null;
            this.m_DeviceSyncErrorDelegate = null;
            this.m_CreatePartnershipCompleteDelegate = null;
            this.m_DeviceEstimationDelegate = null;
            this.m_CdromRipStateChangeDelegate = null;
            this.m_CdromRipMediaErrorDelegate = null;
            this.m_CdromBurnStateChangeDelegate = null;
            this.m_CdromBurnMediaErrorDelegate = null;
            this.m_CdromBurnErrorDelegate = null;
            this.m_LibraryConnectDelegate = null;
            this.m_LibraryDisconnectDelegate = null;
            this.m_FolderScanStateChangeDelegate = null;
            this.m_StringCollectionChangeDelegate = null;
            this.m_MediaCollectionMediaAddedDelegate = null;
            this.m_MediaCollectionMediaRemovedDelegate = null;
            this.m_OpenStateChangeDelegate = null;
            this.m_PlayStateChangeDelegate = null;
            this.m_AudioLanguageChangeDelegate = null;
            this.m_StatusChangeDelegate = null;
            this.m_ScriptCommandDelegate = null;
            this.m_NewStreamDelegate = null;
            this.m_DisconnectDelegate = null;
            this.m_BufferingDelegate = null;
            this.m_ErrorDelegate = null;
            this.m_WarningDelegate = null;
            this.m_EndOfStreamDelegate = null;
            this.m_PositionChangeDelegate = null;
            this.m_MarkerHitDelegate = null;
            this.m_DurationUnitChangeDelegate = null;
            this.m_CdromMediaChangeDelegate = null;
            this.m_PlaylistChangeDelegate = null;
            this.m_CurrentPlaylistChangeDelegate = null;
            this.m_CurrentPlaylistItemAvailableDelegate = null;
            this.m_MediaChangeDelegate = null;
            this.m_CurrentMediaItemAvailableDelegate = null;
            this.m_CurrentItemChangeDelegate = null;
            this.m_MediaCollectionChangeDelegate = null;
            this.m_MediaCollectionAttributeStringAddedDelegate = null;
            this.m_MediaCollectionAttributeStringRemovedDelegate = null;
            this.m_MediaCollectionAttributeStringChangedDelegate = null;
            this.m_PlaylistCollectionChangeDelegate = null;
            this.m_PlaylistCollectionPlaylistAddedDelegate = null;
            this.m_PlaylistCollectionPlaylistRemovedDelegate = null;
            this.m_PlaylistCollectionPlaylistSetAsDeletedDelegate = null;
            this.m_ModeChangeDelegate = null;
            this.m_MediaErrorDelegate = null;
            this.m_OpenPlaylistSwitchDelegate = null;
        }

        /// <summary>
        /// The domain string reaches the handler unchanged. A null or empty string is passed along
        /// as is, because nothing here checks it.
        /// </summary>
        public void DomainChange(string domain)
        {
            if (this.m_DomainChangeDelegate != null)
            {
                // Any exception the handler throws is not caught here. It leaves this method and
                // goes back to whatever made the event call.
                this.m_DomainChangeDelegate(domain);
                return;
            }
        }
        /// <summary>
        /// This event carries no arguments. Only the fact that it was raised reaches the handler.
        /// </summary>
        public void SwitchedToPlayerApplication()
        {
            if (this.m_SwitchedToPlayerApplicationDelegate != null)
            {
                // If the field holds a combined delegate, each target runs in turn, in
                // invocation-list order.
                this.m_SwitchedToPlayerApplicationDelegate();
                return;
            }
        }
        /// <summary>
        /// Like `SwitchedToPlayerApplication`, this has no payload. It is routed only to its own
        /// field, never to `m_SwitchedToPlayerApplicationDelegate`.
        /// </summary>
        public void SwitchedToControl()
        {
            if (this.m_SwitchedToControlDelegate != null)
            {
                this.m_SwitchedToControlDelegate();
                return;
            }
        }
        /// <summary>
        /// A docked-state change arrives without the new state. The handler gets a bare
        /// notification.
        /// </summary>
        public void PlayerDockedStateChange()
        {
            if (this.m_PlayerDockedStateChangeDelegate != null)
            {
                this.m_PlayerDockedStateChangeDelegate();
                return;
            }
        }
        /// <summary>
        /// A reconnect is signalled with no arguments. With no handler assigned, the call has no
        /// effect.
        /// </summary>
        public void PlayerReconnect()
        {
            if (this.m_PlayerReconnectDelegate != null)
            {
                this.m_PlayerReconnectDelegate();
                return;
            }
        }
        /// <summary>
        /// Each mouse and key event has its own field. Setting m_ClickDelegate covers Click only, not
        /// MouseDown (m_MouseDownDelegate), MouseMove (m_MouseMoveDelegate) or MouseUp (m_MouseUpDelegate).
        /// </summary>
        public void Click(short button, short shiftState, int posX, int posY)
        {
            if (this.m_ClickDelegate != null)
            {
                // Values arrive unconverted. For example, button 1, shiftState 0, posX 10 and posY
                // 20 reach m_ClickDelegate as (1, 0, 10, 20), with no mapping to .NET mouse or key types.
                this.m_ClickDelegate(button, shiftState, posX, posY);
                return;
            }
        }
        /// <summary>
        /// Double clicks go only to `m_DoubleClickDelegate`. A handler assigned only to
        /// `m_ClickDelegate` is never invoked from this method.
        /// </summary>
        public void DoubleClick(short button, short shiftState, int posX, int posY)
        {
            if (this.m_DoubleClickDelegate != null)
            {
                this.m_DoubleClickDelegate(button, shiftState, posX, posY);
                return;
            }
        }
        /// <summary>
        /// `keyCode` and `shiftState` are forwarded as raw shorts. No conversion to .NET key
        /// enumerations happens here.
        /// </summary>
        public void KeyDown(short keyCode, short shiftState)
        {
            if (this.m_KeyDownDelegate != null)
            {
                this.m_KeyDownDelegate(keyCode, shiftState);
                return;
            }
        }
        /// <summary>
        /// `keyAscii` stays a short and is not turned into a char. For example, 65 reaches the
        /// handler as the number 65.
        /// </summary>
        public void KeyPress(short keyAscii)
        {
            if (this.m_KeyPressDelegate != null)
            {
                this.m_KeyPressDelegate(keyAscii);
                return;
            }
        }
        /// <summary>
        /// Key release uses its own field, separate from `m_KeyDownDelegate`. A handler on one does
        /// not see the other.
        /// </summary>
        public void KeyUp(short keyCode, short shiftState)
        {
            if (this.m_KeyUpDelegate != null)
            {
                this.m_KeyUpDelegate(keyCode, shiftState);
                return;
            }
        }
        /// <summary>
        /// Button, shift state and coordinates pass through unchanged, the same way as in `Click`.
        /// </summary>
        public void MouseDown(short button, short shiftState, int posX, int posY)
        {
            if (this.m_MouseDownDelegate != null)
            {
                this.m_MouseDownDelegate(button, shiftState, posX, posY);
                return;
            }
        }
        /// <summary>
        /// Move events come through this method alone. Assigning `m_MouseDownDelegate` or
        /// `m_MouseUpDelegate` does not catch them.
        /// </summary>
        public void MouseMove(short button, short shiftState, int posX, int posY)
        {
            if (this.m_MouseMoveDelegate != null)
            {
                this.m_MouseMoveDelegate(button, shiftState, posX, posY);
                return;
            }
        }
        /// <summary>
        /// Release reaches only `m_MouseUpDelegate`. The values are forwarded in the order button,
        /// shiftState, posX, posY.
        /// </summary>
        public void MouseUp(short button, short shiftState, int posX, int posY)
        {
            if (this.m_MouseUpDelegate != null)
            {
                this.m_MouseUpDelegate(button, shiftState, posX, posY);
                return;
            }
        }
        /// <summary>
        /// The device reference is forwarded without a null check. A null device reaches the
        /// handler as null.
        /// </summary>
        public void DeviceConnect(IWMPSyncDevice device)
        {
            if (this.m_DeviceConnectDelegate != null)
            {
                this.m_DeviceConnectDelegate(device);
                return;
            }
        }
        /// <summary>
        /// Disconnects use a field separate from `m_DeviceConnectDelegate`, so a handler must be
        /// assigned to each to see both events.
        /// </summary>
        public void DeviceDisconnect(IWMPSyncDevice device)
        {
            if (this.m_DeviceDisconnectDelegate != null)
            {
                this.m_DeviceDisconnectDelegate(device);
                return;
            }
        }
        /// <summary>
        /// `status` is passed as the enum value received. C# does not range-check enums, so a
        /// numeric value with no named member is also forwarded.
        /// </summary>
        public void DeviceStatusChange(IWMPSyncDevice device, WMPDeviceStatus status)
        {
            if (this.m_DeviceStatusChangeDelegate != null)
            {
                this.m_DeviceStatusChangeDelegate(device, status);
                return;
            }
        }
        /// <summary>
        /// `state` is passed through with the device it belongs to. The handler receives the pair
        /// together, device first.
        /// </summary>
        public void DeviceSyncStateChange(IWMPSyncDevice device, WMPSyncState state)
        {
            if (this.m_DeviceSyncStateChangeDelegate != null)
            {
                this.m_DeviceSyncStateChangeDelegate(device, state);
                return;
            }
        }
        /// <summary>
        /// `media` is typed as `object` and forwarded without a cast. Any type check is left to the
        /// handler.
        /// </summary>
        public void DeviceSyncError(IWMPSyncDevice device, object media)
        {
            if (this.m_DeviceSyncErrorDelegate != null)
            {
                this.m_DeviceSyncErrorDelegate(device, media);
                return;
            }
        }
        /// <summary>
        /// `result` is a raw int. No success or failure test is made on it here.
        /// </summary>
        public void CreatePartnershipComplete(IWMPSyncDevice device, int result)
        {
            if (this.m_CreatePartnershipCompleteDelegate != null)
            {
                this.m_CreatePartnershipCompleteDelegate(device, result);
                return;
            }
        }
        /// <summary>
        /// The four values pass unchanged and no arithmetic is done. For example, `estimatedUsage`
        /// 500 and `estimatedCapacity` 1000 reach the handler as 500 and 1000, and any ratio is the
        /// handler's to compute.
        /// </summary>
        public void DeviceEstimation(IWMPSyncDevice device, int result, long estimatedUsage, long estimatedCapacity)
        {
            if (this.m_DeviceEstimationDelegate != null)
            {
                this.m_DeviceEstimationDelegate(device, result, estimatedUsage, estimatedCapacity);
                return;
            }
        }
        /// <summary>
        /// The rip object and its new state arrive together, so a handler can tell which rip
        /// changed.
        /// </summary>
        public void CdromRipStateChange(IWMPCdromRip rip, WMPRipState state)
        {
            if (this.m_CdromRipStateChangeDelegate != null)
            {
                this.m_CdromRipStateChangeDelegate(rip, state);
                return;
            }
        }
        /// <summary>
        /// Media is forwarded as `object` with the rip it came from, in the order rip then media.
        /// </summary>
        public void CdromRipMediaError(IWMPCdromRip rip, object media)
        {
            if (this.m_CdromRipMediaErrorDelegate != null)
            {
                this.m_CdromRipMediaErrorDelegate(rip, media);
                return;
            }
        }
        /// <summary>
        /// Burn state changes mirror the rip case but use a separate field and the `WMPBurnState`
        /// type.
        /// </summary>
        public void CdromBurnStateChange(IWMPCdromBurn burn, WMPBurnState state)
        {
            if (this.m_CdromBurnStateChangeDelegate != null)
            {
                this.m_CdromBurnStateChangeDelegate(burn, state);
                return;
            }
        }
        /// <summary>
        /// A per-media burn error is routed here, separately from `CdromBurnError`, which carries
        /// an int error instead of a media object.
        /// </summary>
        public void CdromBurnMediaError(IWMPCdromBurn burn, object media)
        {
            if (this.m_CdromBurnMediaErrorDelegate != null)
            {
                this.m_CdromBurnMediaErrorDelegate(burn, media);
                return;
            }
        }
        /// <summary>
        /// `error` is forwarded as a plain int with the burn object. This method does not interpret
        /// the value.
        /// </summary>
        public void CdromBurnError(IWMPCdromBurn burn, int error)
        {
            if (this.m_CdromBurnErrorDelegate != null)
            {
                this.m_CdromBurnErrorDelegate(burn, error);
                return;
            }
        }
        /// <summary>
        /// The library reference passes straight through. Connects and disconnects use two separate
        /// fields.
        /// </summary>
        public void LibraryConnect(IWMPLibrary library)
        {
            if (this.m_LibraryConnectDelegate != null)
            {
                this.m_LibraryConnectDelegate(library);
                return;
            }
        }
        /// <summary>
        /// Only `m_LibraryDisconnectDelegate` is consulted. A handler on `m_LibraryConnectDelegate`
        /// does not fire here.
        /// </summary>
        public void LibraryDisconnect(IWMPLibrary library)
        {
            if (this.m_LibraryDisconnectDelegate != null)
            {
                this.m_LibraryDisconnectDelegate(library);
                return;
            }
        }
        /// <summary>
        /// The folder scan state is typed as `WMPFolderScanState` and is passed without a range
        /// check.
        /// </summary>
        public void FolderScanStateChange(WMPFolderScanState state)
        {
            if (this.m_FolderScanStateChangeDelegate != null)
            {
                this.m_FolderScanStateChangeDelegate(state);
                return;
            }
        }
        /// <summary>
        /// `index` is forwarded with no bounds check against `collection`. Its meaning depends on
        /// `change`, which the handler must read.
        /// </summary>
        public void StringCollectionChange(object collection, WMPStringCollectionChangeEventType change, int index)
        {
            if (this.m_StringCollectionChangeDelegate != null)
            {
                this.m_StringCollectionChangeDelegate(collection, change, index);
                return;
            }
        }
        /// <summary>
        /// The added item arrives as `object`. Additions and removals go to two different fields.
        /// </summary>
        public void MediaCollectionMediaAdded(object item)
        {
            if (this.m_MediaCollectionMediaAddedDelegate != null)
            {
                this.m_MediaCollectionMediaAddedDelegate(item);
                return;
            }
        }
        /// <summary>
        /// The removed item is forwarded as `object`, uncast, to
        /// `m_MediaCollectionMediaRemovedDelegate` only.
        /// </summary>
        public void MediaCollectionMediaRemoved(object item)
        {
            if (this.m_MediaCollectionMediaRemovedDelegate != null)
            {
                this.m_MediaCollectionMediaRemovedDelegate(item);
                return;
            }
        }
        /// <summary>
        /// `newState` is an int rather than an enum, unlike `FolderScanStateChange`. The handler
        /// compares raw numbers.
        /// </summary>
        public void OpenStateChange(int newState)
        {
            if (this.m_OpenStateChangeDelegate != null)
            {
                this.m_OpenStateChangeDelegate(newState);
                return;
            }
        }
        /// <summary>
        /// Play-state values also arrive as plain ints, with no mapping to a named type.
        /// </summary>
        public void PlayStateChange(int newState)
        {
            if (this.m_PlayStateChangeDelegate != null)
            {
                this.m_PlayStateChangeDelegate(newState);
                return;
            }
        }
        /// <summary>
        /// `languageId` is forwarded as an int with no lookup or validation.
        /// </summary>
        public void AudioLanguageChange(int languageId)
        {
            if (this.m_AudioLanguageChangeDelegate != null)
            {
                this.m_AudioLanguageChangeDelegate(languageId);
                return;
            }
        }
        /// <summary>
        /// No status value is passed. The handler gets only a signal that a change occurred.
        /// </summary>
        public void StatusChange()
        {
            if (this.m_StatusChangeDelegate != null)
            {
                this.m_StatusChangeDelegate();
                return;
            }
        }
        /// <summary>
        /// Two strings are passed in the fixed order `commandType`, `parameter`. Swapping them in a
        /// handler signature would misread both.
        /// </summary>
        public void ScriptCommand(string commandType, string parameter)
        {
            if (this.m_ScriptCommandDelegate != null)
            {
                this.m_ScriptCommandDelegate(commandType, parameter);
                return;
            }
        }
        /// <summary>
        /// The new-stream signal carries no data and is dropped when no handler is set.
        /// </summary>
        public void NewStream()
        {
            if (this.m_NewStreamDelegate != null)
            {
                this.m_NewStreamDelegate();
                return;
            }
        }
        /// <summary>
        /// `result` is passed as a raw int with no check.
        /// </summary>
        public void Disconnect(int result)
        {
            if (this.m_DisconnectDelegate != null)
            {
                this.m_DisconnectDelegate(result);
                return;
            }
        }
        /// <summary>
        /// True and false both go to the same field. For example, a start of buffering arrives as
        /// true and its end as false, so one handler sees both.
        /// </summary>
        public void Buffering(bool start)
        {
            if (this.m_BufferingDelegate != null)
            {
                this.m_BufferingDelegate(start);
                return;
            }
        }
        public void Error()
        {
            // Error passes no arguments, so m_ErrorDelegate receives nothing that identifies the error.
            if (this.m_ErrorDelegate != null)
            {
                this.m_ErrorDelegate();
                return;
            }
        }
        /// <summary>
        /// All three values are forwarded in order: `warningType`, `parameter`, `description`.
        /// `description` may be null and is not checked.
        /// </summary>
        public void Warning(int warningType, int parameter, string description)
        {
            if (this.m_WarningDelegate != null)
            {
                this.m_WarningDelegate(warningType, parameter, description);
                return;
            }
        }
        /// <summary>
        /// `result` reaches the handler untouched. Nothing here distinguishes a normal end from any
        /// other result.
        /// </summary>
        public void EndOfStream(int result)
        {
            if (this.m_EndOfStreamDelegate != null)
            {
                this.m_EndOfStreamDelegate(result);
                return;
            }
        }
        /// <summary>
        /// Both positions are passed and no difference is computed. For example, 12.5 and 30.0
        /// arrive as (12.5, 30.0), and a jump of 17.5 would have to be worked out by the handler.
        /// </summary>
        public void PositionChange(double oldPosition, double newPosition)
        {
            if (this.m_PositionChangeDelegate != null)
            {
                this.m_PositionChangeDelegate(oldPosition, newPosition);
                return;
            }
        }
        /// <summary>
        /// The marker number is forwarded as received, with no range check.
        /// </summary>
        public void MarkerHit(int markerNumber)
        {
            if (this.m_MarkerHitDelegate != null)
            {
                this.m_MarkerHitDelegate(markerNumber);
                return;
            }
        }
        /// <summary>
        /// The new duration unit arrives as a bare int.
        /// </summary>
        public void DurationUnitChange(int newDurationUnit)
        {
            if (this.m_DurationUnitChangeDelegate != null)
            {
                this.m_DurationUnitChangeDelegate(newDurationUnit);
                return;
            }
        }
        /// <summary>
        /// `cdromIndex` selects the drive that changed. It is passed without validation.
        /// </summary>
        public void CdromMediaChange(int cdromIndex)
        {
            if (this.m_CdromMediaChangeDelegate != null)
            {
                this.m_CdromMediaChangeDelegate(cdromIndex);
                return;
            }
        }
        /// <summary>
        /// This event carries both the playlist object and the change type. `CurrentPlaylistChange`
        /// below carries only the change type.
        /// </summary>
        public void PlaylistChange(object playlist, WMPPlaylistChangeEventType change)
        {
            if (this.m_PlaylistChangeDelegate != null)
            {
                this.m_PlaylistChangeDelegate(playlist, change);
                return;
            }
        }
        /// <summary>
        /// Only the change type is given here. Which playlist it applies to is not passed.
        /// </summary>
        public void CurrentPlaylistChange(WMPPlaylistChangeEventType change)
        {
            if (this.m_CurrentPlaylistChangeDelegate != null)
            {
                this.m_CurrentPlaylistChangeDelegate(change);
                return;
            }
        }
        /// <summary>
        /// The item name string is forwarded unchanged to `m_CurrentPlaylistItemAvailableDelegate`.
        /// </summary>
        public void CurrentPlaylistItemAvailable(string itemName)
        {
            if (this.m_CurrentPlaylistItemAvailableDelegate != null)
            {
                this.m_CurrentPlaylistItemAvailableDelegate(itemName);
                return;
            }
        }
        /// <summary>
        /// The changed item is an untyped `object` that is passed straight through.
        /// </summary>
        public void MediaChange(object item)
        {
            if (this.m_MediaChangeDelegate != null)
            {
                this.m_MediaChangeDelegate(item);
                return;
            }
        }
        /// <summary>
        /// As with `CurrentPlaylistItemAvailable`, a name string is passed, but to a separate
        /// field.
        /// </summary>
        public void CurrentMediaItemAvailable(string itemName)
        {
            if (this.m_CurrentMediaItemAvailableDelegate != null)
            {
                this.m_CurrentMediaItemAvailableDelegate(itemName);
                return;
            }
        }
        /// <summary>
        /// `media` is forwarded as `object`. The handler decides how to use it.
        /// </summary>
        public void CurrentItemChange(object media)
        {
            if (this.m_CurrentItemChangeDelegate != null)
            {
                this.m_CurrentItemChangeDelegate(media);
                return;
            }
        }
        /// <summary>
        /// A whole-collection change is signalled with no arguments, unlike the per-item added and
        /// removed events.
        /// </summary>
        public void MediaCollectionChange()
        {
            if (this.m_MediaCollectionChangeDelegate != null)
            {
                this.m_MediaCollectionChangeDelegate();
                return;
            }
        }
        /// <summary>
        /// The attribute name and value arrive in that order and are forwarded as is.
        /// </summary>
        public void MediaCollectionAttributeStringAdded(string attributeName, string attributeValue)
        {
            if (this.m_MediaCollectionAttributeStringAddedDelegate != null)
            {
                this.m_MediaCollectionAttributeStringAddedDelegate(attributeName, attributeValue);
                return;
            }
        }
        /// <summary>
        /// Removal mirrors `MediaCollectionAttributeStringAdded`, with the same argument order, but
        /// uses its own field.
        /// </summary>
        public void MediaCollectionAttributeStringRemoved(string attributeName, string attributeValue)
        {
            if (this.m_MediaCollectionAttributeStringRemovedDelegate != null)
            {
                this.m_MediaCollectionAttributeStringRemovedDelegate(attributeName, attributeValue);
                return;
            }
        }
        /// <summary>
        /// Both the old and new values are provided. For example, a change from "A" to "B" arrives
        /// as (name, "A", "B").
        /// </summary>
        public void MediaCollectionAttributeStringChanged(string attributeName, string oldValue, string newValue)
        {
            if (this.m_MediaCollectionAttributeStringChangedDelegate != null)
            {
                this.m_MediaCollectionAttributeStringChangedDelegate(attributeName, oldValue, newValue);
                return;
            }
        }
        /// <summary>
        /// The playlist collection change carries no details of what changed.
        /// </summary>
        public void PlaylistCollectionChange()
        {
            if (this.m_PlaylistCollectionChangeDelegate != null)
            {
                this.m_PlaylistCollectionChangeDelegate();
                return;
            }
        }
        /// <summary>
        /// Only the playlist name is passed, not a playlist object.
        /// </summary>
        public void PlaylistCollectionPlaylistAdded(string playlistName)
        {
            if (this.m_PlaylistCollectionPlaylistAddedDelegate != null)
            {
                this.m_PlaylistCollectionPlaylistAddedDelegate(playlistName);
                return;
            }
        }
        /// <summary>
        /// The removed playlist is identified by name only, forwarded without a check.
        /// </summary>
        public void PlaylistCollectionPlaylistRemoved(string playlistName)
        {
            if (this.m_PlaylistCollectionPlaylistRemovedDelegate != null)
            {
                this.m_PlaylistCollectionPlaylistRemovedDelegate(playlistName);
                return;
            }
        }
        /// <summary>
        /// True and false both reach the same handler, so the handler must read `deleted` to know
        /// which way the flag went.
        /// </summary>
        public void PlaylistCollectionPlaylistSetAsDeleted(string playlistName, bool deleted)
        {
            if (this.m_PlaylistCollectionPlaylistSetAsDeletedDelegate != null)
            {
                this.m_PlaylistCollectionPlaylistSetAsDeletedDelegate(playlistName, deleted);
                return;
            }
        }
        /// <summary>
        /// The mode name and its new bool value are passed together. Each mode change is one call.
        /// </summary>
        public void ModeChange(string modeName, bool newValue)
        {
            if (this.m_ModeChangeDelegate != null)
            {
                this.m_ModeChangeDelegate(modeName, newValue);
                return;
            }
        }
        /// <summary>
        /// The failing media arrives as `object`, and no error code accompanies it.
        /// </summary>
        public void MediaError(object mediaObject)
        {
            if (this.m_MediaErrorDelegate != null)
            {
                this.m_MediaErrorDelegate(mediaObject);
                return;
            }
        }
        /// <summary>
        /// `item` is forwarded uncast to `m_OpenPlaylistSwitchDelegate`, the last of the event
        /// fields checked in this class.
        /// </summary>
        public void OpenPlaylistSwitch(object item)
        {
            if (this.m_OpenPlaylistSwitchDelegate != null)
            {
                this.m_OpenPlaylistSwitchDelegate(item);
                return;
            }
        }
    }
}
