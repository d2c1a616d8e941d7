/*
 * PlaylistItem holds one track's path, its two identifiers and three status flags, and reads media
 * facts from the file on every property read: duration through Windows Media Player and channel
 * layout through BASS, each opened and released within the call. PlaylistItemList is a List of
 * these items plus a playlist file name, a format (ListType) and a dirty flag, and it raises
 * events when the flag or the format actually changes. Its own add, remove and move methods and
 * its indexer set IsDirty, while calling the inherited List methods directly does not. This part
 * holds reordering, duplicate marking, shuffling and an M3U header check; reading and saving the
 * playlist are in PlaylistItemList.cs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace A
{
    /// <summary>
    /// The playlist file class.
    /// </summary>
    public sealed class PlaylistItem
    {
        #region Variables
        //
        private string  fullPath;

        /// <summary>
        /// Guid.Empty stands for no identifier; loading a .ddl fills it from the "pid" attribute,
        /// and Save writes that attribute back only when the value is not empty.
        /// </summary>
        private Guid pidValue;

        /// <summary>
        /// Same rule as pidValue, for the "TRACK_PID" attribute.
        /// </summary>
        private Guid trackPidValue;

        /// <summary>
        /// Set as a side effect of reading Exists; DurationText and MissingFilesReport read it, so
        /// it is only as current as the last Exists call.
        /// </summary>
        private bool found;

        private bool changed;

        /// <summary>
        /// Written only by MarkDuplicates, which flags every later copy of a path and never the
        /// first.
        /// </summary>
        private bool duplicate;
        #endregion

        #region Constructors
        //
        public PlaylistItem()
        {
            // Initialize gives every field a defined value, so FullPath starts as "" rather than
            // null.
            Initialize();
        }

        public PlaylistItem(string pFile)
        {
            Initialize();
            // The path is stored as given; nothing here checks it or sets Found, which stays false
            // until Exists is read.
            FullPath = pFile;
        }

        public PlaylistItem(string pFile, bool pFound)
        {
            Initialize();
            FullPath = pFile;
            // Found is taken from the caller without touching the disk.
            Found = pFound;
        }
        #endregion

        #region Properties
        //
        public string FullPath
        {
            get
            {
                return this.fullPath;
            }
            set
            {
                this.fullPath = value;
            }
        }

        public Guid Pid
        {
            get
            {
                return this.pidValue;
            }
            set
            {
                this.pidValue = value;
            }
        }

        public Guid TrackPid
        {
            get
            {
                return this.trackPidValue;
            }
            set
            {
                this.trackPidValue = value;
            }
        }

        public bool Found
        {
            get
            {
                return this.found;
            }
            set
            {
                this.found = value;
            }
        }

        public bool Changed
        {
            get
            {
                return this.changed;
            }
            set
            {
                this.changed = value;
            }
        }

        public bool Duplicate
        {
            get
            {
                return this.duplicate;
            }
            set
            {
                this.duplicate = value;
            }
        }
        #endregion

        #region Methods
        //
        private void Initialize()
        {
            // With Guid.Empty for both identifiers, Save omits the pid and TRACK_PID attributes
            // for this item.
            Pid = Guid.Empty;
            TrackPid = Guid.Empty;
            FullPath = "";
            Found = false;
            Changed = false;
            Duplicate = false;
        }

        public bool Exists
        {
            get
            {
                // Hits the disk on every read and refreshes Found as a side effect, so reading
                // Exists is how Found gets updated.
                bool exists = File.Exists(FullPath);
                Found = exists;

                return exists;
            }
        }

        public Int32 DurationSeconds
        {
            get
            {
                TimeSpan duration;

                // Stays 0 when the duration is unknown, is "00:00", or fails to parse; the catch
                // below swallows parse errors.
                Int32 seconds = 0;
                try
                {
                    // DurationString opens the file in a new media player object, so each read of
                    // DurationSeconds costs a file open.
                    string durationText = this.DurationString;
                    if ((false == string.IsNullOrEmpty(durationText)) && (!durationText.Equals("00:00")))
                    {
                        // A text of five characters or fewer is taken as minutes and seconds:
                        // "03:25" becomes "00:03:25" and gives 205 seconds.
                        if (durationText.Length <= 5)
                        {
                            duration = TimeSpan.Parse("00:" + this.DurationString);
                        }

                        else
                        {
                            // Longer texts are parsed as they stand, so "01:02:03" gives 3723
                            // seconds.
                            duration = TimeSpan.Parse(this.DurationString);
                        }
                        // The cast truncates any fraction of a second.
                        seconds = (Int32)duration.TotalSeconds;
                    }
                }
                catch
                {
                }

                return seconds;
            }
        }

        public string DurationText
        {
            get
            {
                // Relies on Found, not on the disk, so an item never checked through Exists
                // reports "File Not Found" here.
                if (!Found)
                    return "File Not Found";

                string duration = null;
                try
                {
                    // Same lookup as DurationString, returning null if the player cannot open the
                    // file or throws.
                    var player = new WMPLib.WindowsMediaPlayerClass();
                    WMPLib.IWMPMedia media = player.newMedia(FullPath);
                    if (media != null)
                    {
                        duration = media.durationString;
                    }
                    player.close();
                }
                catch
                {
                }
                return duration;
            }
        }

        private Un4seen.Bass.BASS_CHANNELINFO GetChannelInfo()
        {
            //http://www.un4seen.com/forum/?topic=12673.0
            Un4seen.Bass.BASS_CHANNELINFO info = null;

            // BASS_STREAM_DECODE opens the file only for decoding, which is enough to read its
            // format; the stream is freed right after the info is read, so nothing stays open
            // between calls.
            int stream = Un4seen.Bass.Bass.BASS_StreamCreateFile(this.FullPath, 0L, 0L, Un4seen.Bass.BASSFlag.BASS_STREAM_DECODE);

            // A handle of 0 means the file could not be opened, and the method returns null.
            if (stream != 0)
            {
                info = Un4seen.Bass.Bass.BASS_ChannelGetInfo(stream);
                Un4seen.Bass.Bass.BASS_StreamFree(stream);
            }

            return info;
        }

        public int Channels
        {
            get
            {
                // -1 marks a file BASS could not open; callers must treat it as unknown, not as a
                // count.
                Int32 channels = -1;

                Un4seen.Bass.BASS_CHANNELINFO info = GetChannelInfo();
                if (info != null)
                    channels = info.chans;

                return channels;
            }
        }

        public Int32 Frequency
        {
            get
            {
                // 0 marks a file BASS could not open.
                Int32 frequency = 0;
                Un4seen.Bass.BASS_CHANNELINFO info = GetChannelInfo();
                if (info != null)
                    frequency = info.freq;

                return frequency;
            }
        }

        public Int32 BitsPerSample
        {
            get
            {
                Int32 bits = 16; // should be the most common one
                // Files BASS cannot open keep the default of 16, as do streams flagged neither
                // 32-bit nor 8-bit.
                Un4seen.Bass.BASS_CHANNELINFO info = GetChannelInfo();
                if (info != null)
                {
                    if (info.Is32bit) bits = 32;
                    // Is8bit is tested after Is32bit, so if both report true the result is 8.
                    if (info.Is8bit) bits = 8;
                }

                return bits;
            }
        }

        public void ReadAttributes()
        {
            var player = new WMPLib.WindowsMediaPlayerClass();
            WMPLib.IWMPMedia media = player.newMedia(FullPath);
            if (media != null)
            {
                for (int index = 0; index < media.attributeCount; index++)
                {
                }
            }
            player.close();
        }

        public string DurationString
        {
            get
            {
                string duration = null;
                try
                {
                    // A new player object is created and closed on each read; any failure,
                    // including a file the player cannot open, yields null instead of an
                    // exception.
                    var player = new WMPLib.WindowsMediaPlayerClass();
                    WMPLib.IWMPMedia media = player.newMedia(FullPath);
                    if (media != null)
                    {
                        duration = media.durationString;
                    }
                    player.close();
                }
                catch
                {
                }
                return duration;
            }
        }

        #region Stuff
        //
        public string FileName
        {
            get
            {
                string fileName = "";
                try
                {
                    // An exception from Path.GetFileName is swallowed and leaves "".
                    fileName = Path.GetFileName(FullPath);
                }
                catch
                {
                }
                return fileName;
            }
        }

        public string DirectoryName
        {
            get
            {
                string directory = "";
                try
                {
                    // The result is lowercased; a path with no directory part, such as a drive
                    // root, makes GetDirectoryName return null, ToLower then throws, and the
                    // result is "".
                    directory = Path.GetDirectoryName(FullPath).ToLower();
                }
                catch
                {
                }

                return directory;
            }
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// A list (of which playlist is based off) of list files.
    /// </summary>
    public sealed partial class PlaylistItemList : List<PlaylistItem>
    {
        #region Types
        //
        public enum PlaylistTypeEnum
        {
            /// <summary>
            /// Unknown is the state after Initialize or ClearPlaylist; reading a playlist sets M3u
            /// or Xml, and Save uses the value to choose the output format.
            /// </summary>
            Unknown = 0,
            M3u = 1,
            Xml = 2,
        }
        #endregion

        #region Events
        //
        public delegate void DirtyStateHandler(Boolean bStatusState);
        /// <summary>
        /// Raised by IsDirty only when the value actually flips, with the new value.
        /// </summary>
        public event DirtyStateHandler DirtyStateChanged;


        public delegate void PlaylistTypeHandler(PlaylistTypeEnum playlistType);
        /// <summary>
        /// Raised by ListType only when the value differs from the previous one.
        /// </summary>
        public event PlaylistTypeHandler PlaylistTypeChanged;


        public delegate void PlaylistFileRequiredHandler();
        /// <summary>
        /// Raised by Save when PlaylistFile is empty, before any write is tried.
        /// </summary>
        public event PlaylistFileRequiredHandler PlaylistFileRequired;
        #endregion

        #region Variables
        //
        PlaylistTypeEnum listType;

        /// <summary>
        /// An empty string means no file yet; the constructor and Open store it trimmed.
        /// </summary>
        string   playlistFile;

        /// <summary>
        /// Cleared by Initialize and ClearPlaylist; no method of this class sets it to true.
        /// </summary>
        bool missingFiles;

        /// <summary>
        /// Cleared on load and after a playlist-file save and set by Reset; unlike IsDirty it
        /// raises no event.
        /// </summary>
        bool changed;
        //
        bool isDirty;

        /// <summary>
        /// Used only inside Save, where it is swapped in for one M3U write and then restored.
        /// </summary>
        bool writeAsM3u8;

        /// <summary>
        /// The parsed .ddl document after a load, or the document just written by an XML save; null
        /// after Initialize and left untouched by ClearPlaylist.
        /// </summary>
        public IXmlNodeWrapper PlaylistDocument;
        #endregion

        #region Constructors
        //
        public PlaylistItemList()
        {
            // listType and isDirty already hold Unknown and false here, so Initialize raises
            // neither event.
            Initialize();
        }

        public PlaylistItemList(string file)
        {
            Initialize();
            // Trim throws on a null file name; the file is only remembered here, not read.
            PlaylistFile = file.Trim();
        }
        #endregion

        #region Properties
        //
        public PlaylistTypeEnum ListType
        {
            get
            {
                return listType;
            }
            // PlaylistTypeChanged fires only when the type really changes.
            set
            {
                // Setting the same type again raises nothing.
                bool typeChanged = !(listType == value);
                listType = value;
                if (typeChanged && (PlaylistTypeChanged != null))
                    PlaylistTypeChanged(listType);
            }
        }

        /// <summary>
        /// The XML (.ddl) playlists are the ones managed by the DJ software.
        /// </summary>
        public Boolean IsComputerManaged
        {
            get
            {
                return ListType == PlaylistTypeEnum.Xml;
            }
        }

        public String PlaylistFile
        {
            get
            {
                return playlistFile;
            }
            set
            {
                playlistFile = value;
            }
        }

        public Boolean MissingFiles
        {
            get
            {
                return missingFiles;
            }
            set
            {
                missingFiles = value;
            }
        }

        public Boolean Changed
        {
            get
            {
                return changed;
            }
            set
            {
                changed = value;
            }
        }
        #endregion

        #region Methods
        // basic stuff
        //
        public void Reset()
        {
            // Because Initialize clears isDirty first, setting IsDirty to true afterwards always
            // raises DirtyStateChanged(true).
            Clear();
            Initialize();
            IsDirty = true;
            Changed = true;
        }

        public void ClearPlaylist()
        {
            // Unlike Initialize, this leaves PlaylistDocument as it was.
            Clear();

            Changed = false;
            IsDirty = false;
            ListType = PlaylistTypeEnum.Unknown;
            PlaylistFile = "";
            MissingFiles = false;
        }

        private void Initialize()
        {
            PlaylistDocument = null;
            Changed = false;
            IsDirty = false;
            ListType = PlaylistTypeEnum.Unknown;
            PlaylistFile = "";
            MissingFiles = false;
        }

        /// <summary>
        /// Every later copy of a path (ignoring case) is flagged, and the first occurrence is not.
        /// The flags are cleared first, so each call flags exactly the later copies.
        /// </summary>
        public void MarkDuplicates()
        {
            try
            {
                ForEach(delegate(PlaylistItem item) { item.Duplicate = false; });
                for (int i = 0; i < Count; i++)
                {
                    PlaylistItem item = this[i];

                    // Each pair is compared once, so the cost grows with the square of the count;
                    // for ["a", "B", "A", "a"] the items at 2 and 3 are flagged and "B" is not.
                    for (int ii = i + 1; ii < Count; ii++)
                    {
                        PlaylistItem item2 = this[ii];
                        // CurrentCultureIgnoreCase makes "C:\Song.mp3" and "c:\song.MP3" copies;
                        // an item whose FullPath is null throws here, and the catch leaves the
                        // flags only partly set.
                        if (item.FullPath.Equals(item2.FullPath, StringComparison.CurrentCultureIgnoreCase))
                        {
                            item2.Duplicate = true; // for future use
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public bool HasDuplicates
        {
            get
            {
                bool hasDuplicates = false;

                try
                {
                    // Reading this property rewrites every item's Duplicate flag as a side effect.
                    MarkDuplicates();
                    ForEach(delegate(PlaylistItem item)
                    {
                        if (item.Duplicate)
                        {
                            hasDuplicates = true;
                        }
                    });

                }
                catch
                {
                }

                return hasDuplicates;
            }
        }
        #endregion

        #region Data Methods and helpers
        //

        public new PlaylistItem this[int index]
        {
            get
            {
                // This indexer hides List's; code that holds the list as List<PlaylistItem> uses
                // the base indexer, and its writes do not set IsDirty.
                return base[index];
            }
            set
            {
                // Shuffle's swaps go through here, so each swap marks the list dirty.
                base[index] = value;
                IsDirty = true;
            }
        }

        public Boolean IsDirty
        {
            get
            {
                return isDirty;
            }

            set
            {
                // The event fires only on a real change; exceptions thrown by a handler are
                // swallowed, and the flag keeps its new value.
                bool stateChanged = !(isDirty == value);
                isDirty = value;
                try
                {
                    if (stateChanged)
                    {
                        if (DirtyStateChanged != null)
                            DirtyStateChanged(isDirty);
                    }
                }
                catch
                {
                }

            }
        }

        public Int32 IndexOfItem(PlaylistItem item)
        {
            int position = 0;
            int found = -1;
            try
            {
                foreach (PlaylistItem current in this)
                {
                    // PlaylistItem does not override Equals, so this is a reference match: a
                    // different item object with the same path is not found.
                    if (current.Equals(item))
                    {
                        found = position;
                        break;
                    }
                    position++;
                }
            }
            catch
            {
            }

            return found;
        }

        public Int32 MoveItemUp(PlaylistItem item)
        {
            int index = this.IndexOfItem(item);
            // An item that is not in the list returns 0 without moving anything.
            if (index != -1)
                return this.MoveUp(index);
            else
                return 0;
        }

        public Int32 MoveUp(Int32 position)
        {
            int index = position;
            var item = this[index];
            RemoveItemAt(index);
            // The item is removed and reinserted one slot earlier, and the new index is returned:
            // from 3 it ends at 2 and 2 is returned. RemoveItemAt and InsertItem each set IsDirty
            // as well.
            this.InsertItem((index = index - 1), item);

            IsDirty = true;

            return index;
        }

        public Int32 MoveItemDown(PlaylistItem item)
        {
            int index = this.IndexOfItem(item);
            if (index != -1)
                return this.MoveDown(index);
            else
                return 0;
        }

        public Int32 MoveDown(Int32 position)
        {
            int index = position;
            var item = this[index];
            // The post-increment removes at the original index, then the insert lands one slot
            // later: from 2 the item ends at 3 and 3 is returned.
            RemoveItemAt(index++);
            this.InsertItem(index, item);
            IsDirty = true;

            return index;
        }

        public void Shuffle()
        {
            // Fisher-Yates shuffle: each round picks a random slot among the first remaining
            // items, swaps it to the end of that range, then shrinks the range by one.
            var random = new RNGCryptoServiceProvider();
            int remaining = Count;
            try
            {
                while (remaining > 1)
                {
                    var buffer = new byte[4];
                    uint value;
                    do
                    {
                        random.GetBytes(buffer);
                        // Values at or above the largest multiple of remaining that fits in a uint
                        // are drawn again, so the modulo below has no bias; with remaining = 3 the
                        // limit is 4294967295, and only that single value is rejected.
                        value = BitConverter.ToUInt32(buffer, 0);
                    } while (value >= (uint)remaining * (uint.MaxValue / (uint)remaining));

                    int swapIndex = (int)(value % (uint)remaining);
                    PlaylistItem swapped = this[swapIndex];
                    // The pre-decrement shrinks the range and names its last slot in one step.
                    this[swapIndex] = this[--remaining]; // last one
                    this[remaining] = swapped; // last one
                }
            }
            catch
            {
            }

            // The list is marked dirty even when it had zero or one item and nothing moved.
            IsDirty = true;
        }

        public static bool IsM3uPlaylist(string file)
        {
            StreamReader reader = null;
            bool isPlaylist = false;

            try
            {
                // A path without an extension gives "" and passes none of the tests; a null path
                // throws, and the outer catch returns false.
                string extension = Path.GetExtension(file).ToLower();
                string directory = Path.GetDirectoryName(file);

                // Only these three extensions are opened at all; any other file returns false
                // without touching the disk.
                if (  (extension.Equals(".m3u8", StringComparison.CurrentCultureIgnoreCase))
                   || (extension.Equals(".m3u", StringComparison.CurrentCultureIgnoreCase))
                   || (extension.Equals(".m3u-temp", StringComparison.CurrentCultureIgnoreCase))
                   )
                {
                    try
                    {
                        reader = File.OpenText(file);
                        // An empty file gives a null first line, Contains throws, and the result
                        // stays false.
                        string firstLine = reader.ReadLine();
                        // Only the upper-case and lower-case spellings are matched, anywhere in
                        // the first line; a mixed-case header such as "#ExtM3U" is not recognised.
                        if (firstLine.Contains("#EXTM3U"))
                        {
                            isPlaylist = true;
                        }
                        else if (firstLine.Contains("#extm3u"))
                        {
                            isPlaylist = true;
                        }
                    }
                    catch
                    {
                    }

                    finally
                    {
                        if (null != reader)
                        {
                            reader.Close();
                            reader = null;
                        }
                    }
                }
            }
            catch
            {
            }

            return isPlaylist;
        }
        #endregion
    }
}
