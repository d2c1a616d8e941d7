using WMPLib;

namespace A
{
    public sealed partial class FH
    {
        /// <summary>
        /// The connection cookie of this sink (0 while not connected).
        /// </summary>
        public int cw;

        // One handler per _WMPOCXEvents event; null means the event is ignored.
        public _WMPOCXEvents_DomainChangeEventHandler A;
        public _WMPOCXEvents_SwitchedToPlayerApplicationEventHandler ak;
        public _WMPOCXEvents_SwitchedToControlEventHandler al;
        public _WMPOCXEvents_PlayerDockedStateChangeEventHandler am;
        public _WMPOCXEvents_PlayerReconnectEventHandler an;
        public _WMPOCXEvents_ClickEventHandler ao;
        public _WMPOCXEvents_DoubleClickEventHandler ap;
        public _WMPOCXEvents_KeyDownEventHandler aq;
        public _WMPOCXEvents_KeyPressEventHandler ar;
        public _WMPOCXEvents_KeyUpEventHandler at;
        public _WMPOCXEvents_MouseDownEventHandler au;
        public _WMPOCXEvents_MouseMoveEventHandler av;
        public _WMPOCXEvents_MouseUpEventHandler aw;
        public _WMPOCXEvents_DeviceConnectEventHandler ax;
        public _WMPOCXEvents_DeviceDisconnectEventHandler ay;
        public _WMPOCXEvents_DeviceStatusChangeEventHandler az;
        public _WMPOCXEvents_DeviceSyncStateChangeEventHandler ba;
        public _WMPOCXEvents_DeviceSyncErrorEventHandler bb;
        public _WMPOCXEvents_CreatePartnershipCompleteEventHandler bc;
        public _WMPOCXEvents_DeviceEstimationEventHandler bd;
        public _WMPOCXEvents_CdromRipStateChangeEventHandler be;
        public _WMPOCXEvents_CdromRipMediaErrorEventHandler bf;
        public _WMPOCXEvents_CdromBurnStateChangeEventHandler bg;
        public _WMPOCXEvents_CdromBurnMediaErrorEventHandler bh;
        public _WMPOCXEvents_CdromBurnErrorEventHandler bi;
        public _WMPOCXEvents_LibraryConnectEventHandler bj;
        public _WMPOCXEvents_LibraryDisconnectEventHandler bk;
        public _WMPOCXEvents_FolderScanStateChangeEventHandler bl;
        public _WMPOCXEvents_StringCollectionChangeEventHandler bm;
        public _WMPOCXEvents_MediaCollectionMediaAddedEventHandler bn;
        public _WMPOCXEvents_MediaCollectionMediaRemovedEventHandler bo;
        public _WMPOCXEvents_OpenStateChangeEventHandler bp;
        public _WMPOCXEvents_PlayStateChangeEventHandler bq;
        public _WMPOCXEvents_AudioLanguageChangeEventHandler br;
        public _WMPOCXEvents_StatusChangeEventHandler bs;
        public _WMPOCXEvents_ScriptCommandEventHandler bt;
        public _WMPOCXEvents_NewStreamEventHandler bu;
        public _WMPOCXEvents_DisconnectEventHandler bv;
        public _WMPOCXEvents_BufferingEventHandler bw;
        public _WMPOCXEvents_ErrorEventHandler bx;
        public _WMPOCXEvents_WarningEventHandler bz;
        public _WMPOCXEvents_EndOfStreamEventHandler ca;
        public _WMPOCXEvents_PositionChangeEventHandler cb;
        public _WMPOCXEvents_MarkerHitEventHandler cc;
        public _WMPOCXEvents_DurationUnitChangeEventHandler cd;
        public _WMPOCXEvents_CdromMediaChangeEventHandler ce;
        public _WMPOCXEvents_PlaylistChangeEventHandler cf;
        public _WMPOCXEvents_CurrentPlaylistChangeEventHandler cg;
        public _WMPOCXEvents_CurrentPlaylistItemAvailableEventHandler ch;
        public _WMPOCXEvents_MediaChangeEventHandler ci;
        public _WMPOCXEvents_CurrentMediaItemAvailableEventHandler cj;
        public _WMPOCXEvents_CurrentItemChangeEventHandler ck;
        public _WMPOCXEvents_MediaCollectionChangeEventHandler cl;
        public _WMPOCXEvents_MediaCollectionAttributeStringAddedEventHandler cm;
        public _WMPOCXEvents_MediaCollectionAttributeStringRemovedEventHandler cn;
        public _WMPOCXEvents_MediaCollectionAttributeStringChangedEventHandler co;
        public _WMPOCXEvents_PlaylistCollectionChangeEventHandler cp;
        public _WMPOCXEvents_PlaylistCollectionPlaylistAddedEventHandler cq;
        public _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEventHandler cr;
        public _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEventHandler cs;
        public _WMPOCXEvents_ModeChangeEventHandler ct;
        public _WMPOCXEvents_MediaErrorEventHandler cu;
        public _WMPOCXEvents_OpenPlaylistSwitchEventHandler cv;
    }
}
