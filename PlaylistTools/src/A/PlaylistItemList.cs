/*
 * Completes PlaylistItemList with change wrappers that set IsDirty, reading a playlist file into
 * the list, file existence checks and writing the list back as a .ddl XML document or as M3U text.
 * Open stores the file name and calls ReadPlaylistFile, which picks XML by the .ddl extension and
 * M3U otherwise and sets ListType; Save later uses that ListType to choose the output format.
 * Items added while reading go through the base Add, so a freshly opened list is not dirty.
 * Reading and writing use the same layout/images/image structure and the "larget", "pid" and
 * "TRACK_PID" attributes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;

namespace A
{
    /// <summary>
    /// A list (of which playlist is based off) of list files.
    /// </summary>
    public sealed partial class PlaylistItemList : List<PlaylistItem>
    {
        #region Basis de datos
        //
        public void AddItem(PlaylistItem item)
        {
            // Each wrapper sets IsDirty after the List call; calling Add or Insert on the base
            // directly leaves it unchanged.
            Add(item);
            IsDirty = true;
        }

        public void AddItems(IEnumerable<PlaylistItem> items)
        {
            AddRange(items);
            IsDirty = true;
        }

        // inserts an item
        public void InsertItem(Int32 index, PlaylistItem item)
        {
            // MoveUp and MoveDown reinsert through here, so each move sets IsDirty several times
            // but raises DirtyStateChanged at most once.
            Insert(index, item);
            IsDirty = true;
        }

        public void RemoveItem(PlaylistItem item)
        {
            Remove(item);
            IsDirty = true;
        }

        public void RemoveItemAt(Int32 index)
        {
            RemoveAt(index);
            IsDirty = true;
        }

        public void RemoveItems(Predicate<PlaylistItem> match)
        {
            // IsDirty is set even when no item matched.
            RemoveAll(match);
            IsDirty = true;
        }

        public void RemoveItemRange(Int32 index, Int32 count)
        {
            RemoveRange(index, count);
            IsDirty = true;
        }
        #endregion

        #region estado
        //
        public void Open(String file)
        {
            // Open does not clear the list, so items read here are appended after any already
            // present; a null file name throws on Trim.
            PlaylistFile = file.Trim();
            ReadPlaylistFile();
        }

        /// <summary>
        /// Reads PlaylistFile: a .ddl file is the XML form that Save writes, anything else is read
        /// as M3U lines. Relative paths are taken from the playlist's folder. A file that cannot
        /// be read throws, and the list ends clean.
        /// </summary>
        private void ReadPlaylistFile()
        {
            // The flags are cleared before reading, and the items below go through the base Add,
            // which never sets IsDirty again.
            IsDirty = false;
            Changed = false;
            string playlistDirectory = Path.GetDirectoryName(PlaylistFile);

            // Only the .ddl extension, in any letter case, selects XML; every other extension is
            // read as M3U text.
            if (Path.GetExtension(PlaylistFile).Equals(".ddl", StringComparison.CurrentCultureIgnoreCase))
            {
                IXmlNodeWrapper document = new XmlNodeWrapper();
                if (!document.Load(PlaylistFile))
                {
                    throw new PlaylistException("Unable to read the playlist " + PlaylistFile, null);
                }

                // Items come from the children of layout/images; a document without that path
                // loads as an empty list but is still typed as XML.
                IXmlNodeWrapper sequence = document.GetChildByPath("layout/images");
                if (sequence != null)
                {
                    foreach (IXmlNodeWrapper media in sequence.GetChildren())
                    {
                        // Save writes the path relative to the playlist folder with a leading
                        // backslash, e.g. "\song.mp3".
                        string itemPath = media.GetAttribute<string>("larget", "").Replace('\\', Path.DirectorySeparatorChar);
                        // Trimming the leading separator keeps Path.Combine from treating the
                        // entry as rooted: "\song.mp3" in "C:\Lists" becomes "C:\Lists\song.mp3".
                        PlaylistItem item = new PlaylistItem(Path.Combine(playlistDirectory, itemPath.TrimStart(Path.DirectorySeparatorChar)));
                        // Missing identifiers default to Guid.Empty, which Save then omits again.
                        item.Pid = media.GetAttribute<Guid>("pid", Guid.Empty);
                        item.TrackPid = media.GetAttribute<Guid>("TRACK_PID", Guid.Empty);
                        // Reading Exists sets Found for each item, which MissingFilesReport and
                        // DurationText depend on.
                        bool exists = item.Exists;
                        Add(item);
                    }
                }

                PlaylistDocument = document;
                // ListType is set after the items, so a PlaylistTypeChanged handler sees the
                // loaded list.
                ListType = PlaylistTypeEnum.Xml;
            }
            else
            {
                // ReadAllLines throws for a missing or unreadable file, and that exception reaches
                // the caller of Open.
                foreach (string line in File.ReadAllLines(PlaylistFile))
                {
                    string entry = line.Trim();
                    // Blank lines and every line starting with "#", including the #EXTINF lines
                    // Save writes, are skipped.
                    if ((entry.Length == 0) || entry.StartsWith("#"))
                    {
                        continue;
                    }

                    // Path.Combine returns an entry that is already absolute unchanged, so the
                    // full paths Save writes load back as they are, while "song.mp3" in "C:\Lists"
                    // becomes "C:\Lists\song.mp3".
                    PlaylistItem item = new PlaylistItem(Path.Combine(playlistDirectory, entry.Replace('\\', Path.DirectorySeparatorChar)));
                    bool exists = item.Exists;
                    Add(item);
                }

                ListType = PlaylistTypeEnum.M3u;
            }
        }

        public Boolean AllFilesExist
        {
            get
            {
                bool allExist = true;
                // Every item is checked without stopping at the first miss, so this also refreshes
                // Found for the whole list.
                foreach (PlaylistItem item in this)
                {
                    if (!item.Exists)
                    {
                        allExist = false;
                    }
                }
                return allExist;
            }
        }

        public string MissingFilesReport
        {
            get
            {
                string report = "";
                foreach (PlaylistItem item in this)
                {
                    // Uses Found as last set, not the disk, so it reflects the latest Exists
                    // checks.
                    if (!item.Found)
                    {
                        report = report + item.FullPath + " <File Not Found" + Environment.NewLine;
                    }
                }
                return report;
            }
        }
        #endregion

        #region Save Stuff
        //
        public sealed class PlaylistException : Exception
        {
            /// <summary>
            /// Thrown by ReadPlaylistFile when a .ddl file cannot be loaded, with a null inner
            /// exception there.
            /// </summary>
            public PlaylistException(String message, Exception innerException) :
                base(message, innerException) { }
        }

        /// <summary>
        /// All failures are swallowed. IsDirty and Changed are cleared only when the playlist file
        /// is written; the M3U8 export leaves them, and the playlist file, as they are.
        /// </summary>
        public void Save(bool backup, bool asM3u8 = false, bool skipPrompt = false)
        {
            try
            {
                if (!string.IsNullOrEmpty(PlaylistFile))
                {
                    // The prompt appears only for an existing file with unsaved changes; answering
                    // No returns before any backup or write.
                    if ((IsDirty) && (false == skipPrompt) && (File.Exists(PlaylistFile)))
                    {

                        DialogResult answer = MessageBox.Show("You have not saved your playlist, " + Environment.NewLine +
                                                        "Do you want to save it now?", "Playlist Not Saved",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                        MessageBoxDefaultButton.Button2);

                        if (answer == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                else if (PlaylistFileRequired != null)
                {
                    // Raised before any write; the code below then uses PlaylistFile as it stands
                    // once the handlers return.
                    PlaylistFileRequired();
                }

                // A backup is taken only for a write to the playlist file itself, not for the M3U8
                // export.
                if (backup && !asM3u8)
                {
                    if (File.Exists(PlaylistFile))
                    {
                        if (!File.Exists(PlaylistFile + ".m3u-temp"))
                        {
                            // The existing file is renamed, not copied: "mix.m3u" becomes
                            // "mix.m3u.m3u-temp", and an older backup of that name is never
                            // overwritten.
                            File.Move(PlaylistFile, PlaylistFile + ".m3u-temp");
                        }
                    }
                }

                // XML is written only for a list typed Xml; asM3u8 sends every list to the M3U
                // branch instead.
                if ((ListType == PlaylistTypeEnum.Xml) && (false == asM3u8))
                {
                    string playlistDirectory = Path.GetDirectoryName(PlaylistFile);

                    IXmlNodeWrapper root = new XmlNodeWrapper().AddProcessingInstruction("playlist", "version").CreateRoot("playlist");
                    if (root != null)
                    {
                        IXmlNodeWrapper head = root.AddChild("data");
                        if (head != null)
                        {
                            IXmlNodeWrapper entry = head.AddChild("title");
                            entry.SetAttribute("append", "true");
                            entry.SetAttribute("overwrite", "the former");
                            entry = head.AddChild("title");
                            entry.SetAttribute("append", "false");
                            entry.SetAttribute("overwrite", Count);
                            entry = head.AddChild("title");

                            head.AddChildWithText("title", Path.GetFileNameWithoutExtension(PlaylistFile));
                        }

                        IXmlNodeWrapper body = root.AddChild("layout");
                        if (body != null)
                        {
                            IXmlNodeWrapper sequence = body.AddChild("images");
                            if (sequence != null)
                            {
                                foreach (PlaylistItem item in this)
                                {
                                    IXmlNodeWrapper media = sequence.AddChild("image");
                                    if (media != null)
                                    {
                                        // The item's directory relative to the playlist folder is
                                        // joined to the file name with a backslash, so a relative
                                        // path with no directory part is written as "\song.mp3",
                                        // the form ReadPlaylistFile trims and combines again.
                                        string itemDirectory = Path.GetDirectoryName(PlaylistTools.Utilities.GetRelativePath(playlistDirectory, item.FullPath));
                                        string itemPath = itemDirectory + "\\" + Path.GetFileName(item.FullPath);
                                        media.SetAttribute("larget", itemPath);

                                        // Empty identifiers are left out, matching the Guid.Empty
                                        // default used when reading.
                                        if (!item.Pid.Equals(Guid.Empty))
                                        {
                                            media.SetAttribute("pid", item.Pid);
                                        }

                                        if (!item.TrackPid.Equals(Guid.Empty))
                                        {
                                            media.SetAttribute("TRACK_PID", item.TrackPid);
                                        }
                                    }
                                }
                            }

                            // The file is written, and PlaylistDocument replaced, only when the
                            // layout node could be created.
                            root.Save(PlaylistFile);

                            PlaylistDocument = root;
                        }
                    }
                }
                else if ((ListType == PlaylistTypeEnum.M3u) || (asM3u8))
                {
                    // The field is set for this write and restored afterwards, so an export does
                    // not change later saves.
                    bool previousM3u8 = writeAsM3u8;
                    writeAsM3u8 = asM3u8;

                    var lines = new List<string>();
                    lines.Add("#EXTM3U");

                    foreach (PlaylistItem item in this)
                    {
                        // Each item gives two lines, for example "#EXTINF:205,song" followed by
                        // the full path; the duration is read from the file through
                        // DurationSeconds, so a duration that cannot be read is written as 0.
                        string line = "#EXTINF:" + item.DurationSeconds.ToString() + "," + Path.GetFileNameWithoutExtension(item.FileName);
                        lines.Add(line);
                        // Paths are written in full, not relative to the playlist folder.
                        lines.Add(item.FullPath);
                    }

                    string filename;
                    // With asM3u8 the text goes beside the playlist under a .m3u8 extension, for
                    // example "mix.m3u" to "mix.m3u8", leaving the playlist file itself untouched.
                    if (writeAsM3u8)
                        filename = Path.ChangeExtension(PlaylistFile, ".m3u8");
                    else
                        filename = PlaylistFile;

                    File.WriteAllLines(filename, lines.ToArray());

                    writeAsM3u8 = previousM3u8;
                }

                // With ListType Unknown and no export request neither branch writes a file, yet
                // the flags are still cleared here.
                if (!asM3u8)
                {
                    IsDirty = false;
                    Changed = false;
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
