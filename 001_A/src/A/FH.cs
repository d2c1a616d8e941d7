using System.Runtime.InteropServices;
using WMPLib;
using A;

namespace A
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class FH : _WMPOCXEvents
    {
        /// <summary>
        /// Receives the player's _WMPOCXEvents calls. Because of ClassInterfaceType.None, COM sees
        /// only that interface and no class interface. Each event method reads one handler field
        /// and, when it is set, calls it with the event's arguments in the same order. Being
        /// internal, instances are created only by code in this assembly.
        /// </summary>
        internal FH()
        {
            // cw starts at 0 and every handler field starts null, so a new instance ignores all
            // events until handlers are assigned.
            this.cw = 0;
            this.A = null;
            this.ak = null;
            this.al = null;
            this.am = null;
            this.an = null;
            this.ao = null;
            this.ap = null;
            this.aq = null;
            this.ar = null;
            this.at = null;
            this.au = null;
            this.av = null;
            this.aw = null;
            this.ax = null;
            this.ay = null;
            this.az = null;
            this.ba = null;
            this.bb = null;
            this.bc = null;
            this.bd = null;
            this.be = null;
            this.bf = null;
            this.bg = null;
            this.bh = null;
            this.bi = null;
            this.bj = null;
            this.bk = null;
            this.bl = null;
            this.bm = null;
            this.bn = null;
            this.bo = null;
            this.bp = null;
            this.bq = null;
            this.br = null;
            this.bs = null;
            this.bt = null;
            this.bu = null;
            this.bv = null;
            this.bw = null;
            this.bx = null;
            this.bz = null;
            this.ca = null;
            this.cb = null;
            this.cc = null;
            this.cd = null;
            this.ce = null;
            this.cf = null;
            this.cg = null;
            this.ch = null;
            this.ci = null;
            this.cj = null;
            this.ck = null;
            this.cl = null;
            this.cm = null;
            this.cn = null;
            this.co = null;
            this.cp = null;
            this.cq = null;
            this.cr = null;
            this.cs = null;
            this.ct = null;
            this.cu = null;
            this.cv = null;
        }

        public void DomainChange(string domain)
        {
            // Every event method has this shape. With no handler attached the event is dropped,
            // and nothing is kept for a handler attached later. An exception thrown by a handler
            // is not caught here and leaves the method toward the player that raised the event.
            if (this.A != null)
            {
                // Arguments are passed on unchecked, so a null domain string reaches the handler
                // as null.
                this.A(domain);
                return;
            }
        }
        public void SwitchedToPlayerApplication()
        {
            if (this.ak != null)
            {
                this.ak();
                return;
            }
        }
        public void SwitchedToControl()
        {
            if (this.al != null)
            {
                this.al();
                return;
            }
        }
        public void PlayerDockedStateChange()
        {
            if (this.am != null)
            {
                this.am();
                return;
            }
        }
        public void PlayerReconnect()
        {
            if (this.an != null)
            {
                this.an();
                return;
            }
        }
        /// <summary>
        /// Each mouse and key event has its own field. Setting ao covers Click only, not MouseDown
        /// (au), MouseMove (av) or MouseUp (aw).
        /// </summary>
        public void Click(short button, short shiftState, int posX, int posY)
        {
            if (this.ao != null)
            {
                // Values arrive unconverted. For example, button 1, shiftState 0, posX 10 and posY
                // 20 reach ao as (1, 0, 10, 20), with no mapping to .NET mouse or key types.
                this.ao(button, shiftState, posX, posY);
                return;
            }
        }
        public void DoubleClick(short button, short shiftState, int posX, int posY)
        {
            if (this.ap != null)
            {
                this.ap(button, shiftState, posX, posY);
                return;
            }
        }
        public void KeyDown(short keyCode, short shiftState)
        {
            if (this.aq != null)
            {
                this.aq(keyCode, shiftState);
                return;
            }
        }
        public void KeyPress(short keyAscii)
        {
            // keyAscii stays a short and is not turned into a char here.
            if (this.ar != null)
            {
                this.ar(keyAscii);
                return;
            }
        }
        public void KeyUp(short keyCode, short shiftState)
        {
            if (this.at != null)
            {
                this.at(keyCode, shiftState);
                return;
            }
        }
        public void MouseDown(short button, short shiftState, int posX, int posY)
        {
            if (this.au != null)
            {
                this.au(button, shiftState, posX, posY);
                return;
            }
        }
        public void MouseMove(short button, short shiftState, int posX, int posY)
        {
            if (this.av != null)
            {
                this.av(button, shiftState, posX, posY);
                return;
            }
        }
        public void MouseUp(short button, short shiftState, int posX, int posY)
        {
            if (this.aw != null)
            {
                this.aw(button, shiftState, posX, posY);
                return;
            }
        }
        public void DeviceConnect(D device)
        {
            if (this.ax != null)
            {
                this.ax(device);
                return;
            }
        }
        public void DeviceDisconnect(D device)
        {
            if (this.ay != null)
            {
                this.ay(device);
                return;
            }
        }
        public void DeviceStatusChange(D device, E status)
        {
            if (this.az != null)
            {
                this.az(device, status);
                return;
            }
        }
        public void DeviceSyncStateChange(D device, F state)
        {
            if (this.ba != null)
            {
                this.ba(device, state);
                return;
            }
        }
        public void DeviceSyncError(D device, object media)
        {
            // media arrives as object and is not cast here, so the handler must do any cast
            // itself. The same holds for every object argument below.
            if (this.bb != null)
            {
                this.bb(device, media);
                return;
            }
        }
        public void CreatePartnershipComplete(D device, int result)
        {
            if (this.bc != null)
            {
                this.bc(device, result);
                return;
            }
        }
        public void DeviceEstimation(D device, int result, long estimatedUsage, long estimatedCapacity)
        {
            // Both 64-bit estimates and the int result are forwarded as they are. Nothing checks
            // estimatedUsage against estimatedCapacity.
            if (this.bd != null)
            {
                this.bd(device, result, estimatedUsage, estimatedCapacity);
                return;
            }
        }
        public void CdromRipStateChange(H rip, I state)
        {
            if (this.be != null)
            {
                this.be(rip, state);
                return;
            }
        }
        public void CdromRipMediaError(H rip, object media)
        {
            if (this.bf != null)
            {
                this.bf(rip, media);
                return;
            }
        }
        public void CdromBurnStateChange(J burn, L state)
        {
            if (this.bg != null)
            {
                this.bg(burn, state);
                return;
            }
        }
        public void CdromBurnMediaError(J burn, object media)
        {
            if (this.bh != null)
            {
                this.bh(burn, media);
                return;
            }
        }
        public void CdromBurnError(J burn, int error)
        {
            if (this.bi != null)
            {
                this.bi(burn, error);
                return;
            }
        }
        public void LibraryConnect(M library)
        {
            if (this.bj != null)
            {
                this.bj(library);
                return;
            }
        }
        public void LibraryDisconnect(M library)
        {
            if (this.bk != null)
            {
                this.bk(library);
                return;
            }
        }
        public void FolderScanStateChange(O state)
        {
            if (this.bl != null)
            {
                this.bl(state);
                return;
            }
        }
        public void StringCollectionChange(object collection, P change, int index)
        {
            // index is not range-checked against collection, so the handler gets whatever value
            // the player sends.
            if (this.bm != null)
            {
                this.bm(collection, change, index);
                return;
            }
        }
        public void MediaCollectionMediaAdded(object item)
        {
            if (this.bn != null)
            {
                this.bn(item);
                return;
            }
        }
        public void MediaCollectionMediaRemoved(object item)
        {
            if (this.bo != null)
            {
                this.bo(item);
                return;
            }
        }
        public void OpenStateChange(int newState)
        {
            // newState is the raw int and is not mapped to an enum here, so handlers compare it
            // against the player's own numbers. The same applies to PlayStateChange.
            if (this.bp != null)
            {
                this.bp(newState);
                return;
            }
        }
        public void PlayStateChange(int newState)
        {
            if (this.bq != null)
            {
                this.bq(newState);
                return;
            }
        }
        public void AudioLanguageChange(int languageId)
        {
            if (this.br != null)
            {
                this.br(languageId);
                return;
            }
        }
        public void StatusChange()
        {
            if (this.bs != null)
            {
                this.bs();
                return;
            }
        }
        public void ScriptCommand(string commandType, string parameter)
        {
            if (this.bt != null)
            {
                this.bt(commandType, parameter);
                return;
            }
        }
        public void NewStream()
        {
            if (this.bu != null)
            {
                this.bu();
                return;
            }
        }
        public void Disconnect(int result)
        {
            if (this.bv != null)
            {
                this.bv(result);
                return;
            }
        }
        public void Buffering(bool start)
        {
            if (this.bw != null)
            {
                this.bw(start);
                return;
            }
        }
        public void Error()
        {
            // Error passes no arguments, so bx receives nothing that identifies the error.
            if (this.bx != null)
            {
                this.bx();
                return;
            }
        }
        public void Warning(int warningType, int parameter, string description)
        {
            if (this.bz != null)
            {
                this.bz(warningType, parameter, description);
                return;
            }
        }
        public void EndOfStream(int result)
        {
            if (this.ca != null)
            {
                this.ca(result);
                return;
            }
        }
        public void PositionChange(double oldPosition, double newPosition)
        {
            // Both positions are forwarded as doubles without rounding, so newPosition may be
            // lower than oldPosition.
            if (this.cb != null)
            {
                this.cb(oldPosition, newPosition);
                return;
            }
        }
        public void MarkerHit(int markerNumber)
        {
            if (this.cc != null)
            {
                this.cc(markerNumber);
                return;
            }
        }
        public void DurationUnitChange(int newDurationUnit)
        {
            if (this.cd != null)
            {
                this.cd(newDurationUnit);
                return;
            }
        }
        public void CdromMediaChange(int cdromIndex)
        {
            if (this.ce != null)
            {
                this.ce(cdromIndex);
                return;
            }
        }
        public void PlaylistChange(object playlist, B change)
        {
            if (this.cf != null)
            {
                this.cf(playlist, change);
                return;
            }
        }
        public void CurrentPlaylistChange(B change)
        {
            if (this.cg != null)
            {
                this.cg(change);
                return;
            }
        }
        public void CurrentPlaylistItemAvailable(string itemName)
        {
            if (this.ch != null)
            {
                this.ch(itemName);
                return;
            }
        }
        public void MediaChange(object item)
        {
            if (this.ci != null)
            {
                this.ci(item);
                return;
            }
        }
        public void CurrentMediaItemAvailable(string itemName)
        {
            if (this.cj != null)
            {
                this.cj(itemName);
                return;
            }
        }
        public void CurrentItemChange(object media)
        {
            if (this.ck != null)
            {
                this.ck(media);
                return;
            }
        }
        public void MediaCollectionChange()
        {
            if (this.cl != null)
            {
                this.cl();
                return;
            }
        }
        public void MediaCollectionAttributeStringAdded(string attributeName, string attributeValue)
        {
            if (this.cm != null)
            {
                this.cm(attributeName, attributeValue);
                return;
            }
        }
        public void MediaCollectionAttributeStringRemoved(string attributeName, string attributeValue)
        {
            if (this.cn != null)
            {
                this.cn(attributeName, attributeValue);
                return;
            }
        }
        public void MediaCollectionAttributeStringChanged(string attributeName, string oldValue, string newValue)
        {
            if (this.co != null)
            {
                this.co(attributeName, oldValue, newValue);
                return;
            }
        }
        public void PlaylistCollectionChange()
        {
            if (this.cp != null)
            {
                this.cp();
                return;
            }
        }
        public void PlaylistCollectionPlaylistAdded(string playlistName)
        {
            if (this.cq != null)
            {
                this.cq(playlistName);
                return;
            }
        }
        public void PlaylistCollectionPlaylistRemoved(string playlistName)
        {
            if (this.cr != null)
            {
                this.cr(playlistName);
                return;
            }
        }
        public void PlaylistCollectionPlaylistSetAsDeleted(string playlistName, bool deleted)
        {
            // A single handler receives both true and false values of deleted.
            if (this.cs != null)
            {
                this.cs(playlistName, deleted);
                return;
            }
        }
        public void ModeChange(string modeName, bool newValue)
        {
            if (this.ct != null)
            {
                this.ct(modeName, newValue);
                return;
            }
        }
        public void MediaError(object mediaObject)
        {
            if (this.cu != null)
            {
                this.cu(mediaObject);
                return;
            }
        }
        public void OpenPlaylistSwitch(object item)
        {
            if (this.cv != null)
            {
                this.cv(item);
                return;
            }
        }
    }
}
