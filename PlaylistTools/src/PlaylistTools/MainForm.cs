/*
 * Runs the main window of a playlist editor. It loads the BASS audio libraries, keeps user
 * settings in an XML file, and shows the tracks of a PlaylistItemList in a grid where they can be
 * opened, played, renamed, reordered, relinked, copied and analysed for beats. The constructor
 * calls InitializeBASS, which creates the playlist, the status bar, the playlist event hooks and
 * the context menu, and fixes the settings path; the Load event then restores window placement and
 * settings and opens a playlist. Every edit to m_playlist ends in populateSlots, which rebuilds
 * the rows, totals, status text and title and then calls RefreshMenuSelections. The drag handlers
 * share draggingFromGrid, dragType and rowLocation between mouse events and drop events, and
 * closing the form asks to save, frees BASS and writes the settings back.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Fx;

namespace PlaylistTools
{
    public sealed partial class MainForm : Form
    {
        /// <summary>
        /// These two values are handed to BassNet.Registration as the first step of InitializeBASS,
        /// before any native BASS library is loaded.
        /// </summary>
        private const String vendor_email = "registration@example.com";
        private const String vendor_code = "BASS-REGISTRATION-KEY";

        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel m_totalsStatusLabel;
        /// <summary>
        /// Row Tags of this grid hold the PlaylistItem each row shows, and most track commands read
        /// their item from the Tag of the first selected row.
        /// </summary>
        private DragDropDataGridView m_playlistGrid;
        /// <summary>
        /// InitializeBASS clones this menu's items into contextMenuStrip1. Both copies share item
        /// Names, which ContextMenuItem_Click, ContextMenuItem_MouseEnter and RefreshMenuSelections
        /// use to find the matching item.
        /// </summary>
        private ToolStripMenuItem trackMenu;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem saveAsM3u8ToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem openTrackToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem openInProgramToolStripMenuItem;
        private ToolStripMenuItem exploreTrackToolStripMenuItem;
        private ToolStripMenuItem playTrackToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem renameTrackToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripStatusLabel m_previewToolStripStatusLabel;
        private ToolStripMenuItem removeTrackToolStripMenuItem;
        private ToolStripMenuItem addTracksToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem changeFileToolStripMenuItem;
        private ToolStripMenuItem moveUpToolStripMenuItem;
        private ToolStripMenuItem moveDownToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem updateMissingToolStripMenuItem;
        private ToolStripMenuItem removeDuplicatesToolStripMenuItem;
        private ToolStripMenuItem copyTracksToFolderToolStripMenuItem;
        private ToolStripMenuItem detectBeatsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem openInDjSoftwareToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem helpToolStripMenuItem;
        private DataGridViewTextBoxColumn trackColumn;
        private DataGridViewTextBoxColumn fileColumn;
        private DataGridViewTextBoxColumn bpmColumn;
        private DataGridViewTextBoxColumn folderColumn;
        private ToolStripMenuItem showPlaylistInFileManagerToolStripMenuItem;
        private ToolStripMenuItem toolsMenu;
        private HelpProvider helpProvider1;
        private ToolStripMenuItem findMissingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem optionsToolStripMenuItem;
        /// <summary>
        /// Enabled by the check-for-updates command and disabled again on its first Tick, so each
        /// click runs one check.
        /// </summary>
        private Timer updateTimer;
        private ToolStripMenuItem bpmParametersToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem helpMenu;

        /// <summary>
        /// Last folder picked in CopyTracksToFolder_Click, stored as the CopyFolder setting and
        /// offered first the next time tracks are copied.
        /// </summary>
        public String nce_copy_dir = "";
        /// <summary>
        /// Path of the playlist being opened, set from the command line, the Open dialog, a dropped
        /// playlist file or the LastPlaylist setting.
        /// </summary>
        public String nce_playlist = "";
        /// <summary>
        /// Folder of that playlist, stored as PlaylistFolder; the copy dialog falls back to it when
        /// no copy folder has been used yet.
        /// </summary>
        public String nce_playlist_dir = "";
        /// <summary>
        /// Parent folder of Application.LocalUserAppDataPath, fixed in InitializeBASS; the settings
        /// file lives here.
        /// </summary>
        public String nce_app_data_dir = "";
        /// <summary>
        /// Full path of the XML settings file; the form placement object and loadConfiguration read
        /// it, saveConfiguration writes it.
        /// </summary>
        public String nce_conf_file = "";
        /// <summary>
        /// Executable that Play Track starts with the quoted track path as its only argument,
        /// stored as PlayerPath. RefreshMenuSelections counts a player as available only when this
        /// file exists.
        /// </summary>
        public String wmplayerLocation = "";
        /// <summary>
        /// File cell text captured when a rename starts; the key handler writes it back when the
        /// edit is cancelled with Tab or Escape, left empty, or left equal to the current path.
        /// </summary>
        public String cache_nameBeforeEdit = "";
        /// <summary>
        /// Comma-separated extra extensions accepted for tracks dragged onto the form, stored as
        /// SupportedTypes. Each entry is compared whole, ignoring case, with an extension such as
        /// ".flac", so entries need their leading dot and no spaces around them.
        /// </summary>
        public String userSupportedTypes = "";
        /// <summary>
        /// Folder last used for beat output files; DetectBeats opens its save dialog here and
        /// updates it after each run.
        /// </summary>
        public String beatFileFolder = "";

        /// <summary>
        /// Lower and upper BPM limits passed to BASS_FX_BPM_BeatSetParameters, with ang_windowsecs
        /// as the third argument. All three are stored in the settings and edited in
        /// BpmParametersDialog.
        /// </summary>
        public float ang_startbpm = 10.0f;
        public float ang_stopbpm = 90.0f;
        public float ang_windowsecs = 20.0f;
        /// <summary>
        /// When true, DetectBeats decodes from 0 to 3600 seconds and ignores ang_shift and
        /// ang_length.
        /// </summary>
        public bool ang_fullfile = true;

        /// <summary>
        /// Used only when ang_fullfile is false: ang_shift is passed as the start and ang_length as
        /// the end of the decode range, in seconds. Values of 30 and 90 therefore decode from 30 s
        /// to 90 s, not for 90 s starting at 30 s.
        /// </summary>
        public double ang_shift = 0.0;
        public double ang_length = 3600.0;

        /// <summary>
        /// Folder holding the native libraries for the current process width, the x64 or x86
        /// subfolder of the start-up folder; plugins are loaded from the same folder.
        /// </summary>
        public string glob_bassLib = "";

        /// <summary>
        /// When true, loadConfiguration reopens LastPlaylist at start-up unless Ctrl is held, a
        /// setting failed to load, or a playlist came from the command line.
        /// </summary>
        public bool reopenLastPlaylist;
        /// <summary>
        /// True while a drag that began in the grid is under way; the form's DragEnter and DragDrop
        /// return at once while it is set. MouseUp without Shift and any KeyDown clear it.
        /// </summary>
        public bool draggingFromGrid;
        /// <summary>
        /// Default drag-out mode, stored as CopyTracks: true drags only the track under the mouse,
        /// false drags a set of tracks. Holding Alt inverts it for one drag.
        /// </summary>
        public bool dragSingleTrack = true;
        /// <summary>
        /// Run UpdateMissingSlots when a playlist is opened, unless the playlist is
        /// computer-managed.
        /// </summary>
        public bool UpdateMissingonLoad;
        /// <summary>
        /// Save straight after that relink pass, without asking; stored under the attribute name
        /// Cleanup.
        /// </summary>
        public bool SaveAfterUpdate;
        /// <summary>
        /// First argument of every m_playlist.Save call in this form; stored under the attribute
        /// name UnusualFile, so the field and attribute names differ.
        /// </summary>
        public bool KeepBackup;
        /// <summary>
        /// Set by the constructor when its first argument is a playlist. It stops loadConfiguration
        /// from reopening the last playlist and makes MainForm_Load open the given one instead.
        /// </summary>
        public bool playlistFromCommandLine;
        /// <summary>
        /// Re-entry guard for populateSlots; a call made while a rebuild is running returns without
        /// doing anything.
        /// </summary>
        public bool populatingSlots;
        /// <summary>
        /// Copied to the grid's ShowFullPaths after the settings load and after the options dialog
        /// closes with OK.
        /// </summary>
        public bool showFullPaths;

        /// <summary>
        /// Root folders searched by UpdateMissingSlots, stored as Folder children of the
        /// LibraryFolders node.
        /// </summary>
        public List<string> libraryFolders = new List<string>();
        /// <summary>
        /// The playlist shown in the grid. It is created in InitializeBASS, so every handler that
        /// reads it depends on that step having run.
        /// </summary>
        public PlaylistItemList m_playlist;
        public StatusBarText m_statusBar;
        public XmlFormPlacement m_formPlacement;
        /// <summary>
        /// In-memory settings tree with a Configuration root; the form placement object and both
        /// configuration methods share it, and it is written to nce_conf_file.
        /// </summary>
        public IXmlNodeWrapper m_configuration = new XmlNodeWrapper().CreateRoot("Configuration");

        /// <summary>
        /// Kind of drop the current external drag represents, chosen in MainForm_DragEnter and
        /// reset to DRAGTYPE_NONE at the end of MainForm_DragDrop.
        /// </summary>
        private DRAGTYPE dragType;
        /// <summary>
        /// Rectangle of the system drag size centred on the point of a Shift-click on a row, set in
        /// m_playlistGrid_MouseDown.
        /// </summary>
        private Rectangle dragAllowedThreshold;
        /// <summary>
        /// Grid index of the row moved by a Shift drag; rowDestination is the index it is dropped
        /// on. A value of -1 means the pointer hit no row.
        /// </summary>
        private int rowLocation;
        private int rowDestination;
        /// <summary>
        /// Plugin handles returned by BASS_PluginLoadDirectory, keyed by handle; FreeBASS frees
        /// every key.
        /// </summary>
        private Dictionary<int, string> glob_pluginlist;
        private bool glob_startBass;
        /// <summary>
        /// Output path for beat positions, recomputed on every DetectBeats run.
        /// </summary>
        private string beatFileOut = "";
        /// <summary>
        /// Beat positions collected as text by OnBeat during one detection, one entry per beat, and
        /// written out one per line.
        /// </summary>
        private List<string> beatPositions = new List<string>();

        /// <summary>
        /// A first argument that IsM3uPlaylist accepts is remembered as the playlist to open. The
        /// load itself waits until the form's Load event, after the settings are read.
        /// </summary>
        public MainForm(String[] args)
        {
            // Any exception during setup is swallowed, so the form is still created even when BASS
            // or the settings path could not be prepared.
            try
            {
                // InitializeComponent has to run first because InitializeBASS uses the status
                // strip, the grid and the Track menu it creates.
                InitializeComponent();
                InitializeBASS();

                // Only the first argument is examined; an argument that IsM3uPlaylist rejects is
                // ignored and start-up continues as if none was given.
                if (args.GetLength(0) > 0)
                {
                    if (PlaylistItemList.IsM3uPlaylist(args[0]))
                    {
                        playlistFromCommandLine = true;
                        nce_playlist = args[0];
                        nce_playlist_dir = Path.GetDirectoryName(nce_playlist);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void MainForm_Load(Object sender, EventArgs e)
        {
            try
            {
                // InitializeBASS has already set nce_conf_file, so placement and settings both
                // read the same file through the shared m_configuration tree.
                m_formPlacement = new XmlFormPlacement(this, ref m_configuration, nce_conf_file);
                m_formPlacement.Load(this.Name);

                loadConfiguration();

                // The command-line playlist opens only after loadConfiguration, so options that
                // affect opening, such as UpdateMissingonLoad and SaveAfterUpdate, are already
                // loaded; loadConfiguration itself skipped the last playlist because
                // playlistFromCommandLine is set.
                if (playlistFromCommandLine)
                {
                    openPlaylistFile(nce_playlist, false);
                }
            }
            catch
            {
            }
        }

        private DialogResult ConfirmSaveChanges()
        {
            // Starts as Yes, so a clean playlist returns Yes without any prompt and callers carry
            // on. The prompt defaults to its third button, Cancel; Yes saves before returning, No
            // returns without saving, and Cancel tells the caller to stop.
            DialogResult dr = DialogResult.Yes;

            try
            {
                if (m_playlist.IsDirty)
                {
                    dr = MessageBox.Show(this, "Playlist changed, save changes?", "Playlist Changed", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    if (dr == DialogResult.Yes)
                    {
                        // The third Save argument is true here and in the relink save of
                        // openPlaylistFile; the Save, Save As and m3u8 commands pass false.
                        m_playlist.Save(KeepBackup, false, true);
                    }
                }
            }
            catch
            {
            }
            return dr;
        }

        private void MainForm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            try
            {
                // A cancelled close keeps BASS loaded so the form can keep working; Yes or No
                // frees it before the window closes.
                if (ConfirmSaveChanges() == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    FreeBASS();
                }

                // Window placement and settings are written on both paths, including a close the
                // user cancelled.
                m_formPlacement.Update(this.Name);

                saveConfiguration();
            }
            catch
            {
            }
        }

        private void InitializeBASS()
        {
            try
            {
                //first register the license info
                BassNet.Registration(vendor_email, vendor_code);

                // Utils.Is64Bit picks the library folder, because a native DLL has to match the
                // width of the process that loads it.
                if (Utils.Is64Bit)
                {
                    glob_bassLib = System.IO.Path.Combine(Application.StartupPath, "x64");
                }
                else
                {
                    glob_bassLib = System.IO.Path.Combine(Application.StartupPath, "x86");
                }

                // Preload the Bass and BassFx libraries dynamically and which must be first!
                Bass.LoadMe(glob_bassLib);

                BassFx.LoadMe(glob_bassLib);

                // Loads every BASS plugin found in the same folder and keeps the handles so
                // FreeBASS can release them.
                glob_pluginlist = Bass.BASS_PluginLoadDirectory(glob_bassLib);

                // Initialize BASS on the default device at 44.1kHz
                if (Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_DEFAULT, IntPtr.Zero))
                {
                    //set global flag to say bass was started
                    glob_startBass = true;
                }

                // The playlist and status bar are created after BASS is started and before
                // initializeFormState, which writes to the status bar.
                m_playlist = new PlaylistItemList();
                m_statusBar = new StatusBarText(statusStrip1, m_previewToolStripStatusLabel);

                initializeFormState();

                // Application.LocalUserAppDataPath creates a folder whose path ends in the product
                // version. That empty folder is deleted and its parent is used instead, so the
                // settings file sits in one place for every version.
                String dir = Application.LocalUserAppDataPath;

                Directory.Delete(dir);

                nce_app_data_dir = Directory.GetParent(dir).FullName;

                File.SetAttributes(nce_app_data_dir, FileAttributes.Normal);

                nce_conf_file = nce_app_data_dir + "\\ralbeno.xml";

                m_playlistGrid.Columns["VP_TRACK"].ValueType = typeof(int);

                // DirtyStateChanged goes to an empty handler, PlaylistTypeChanged toggles the
                // open-in-program item, and PlaylistFileRequired runs Save As without reloading.
                m_playlist.DirtyStateChanged += new PlaylistItemList.DirtyStateHandler(PlaylistChanged);
                m_playlist.PlaylistTypeChanged += new PlaylistItemList.PlaylistTypeHandler(PlaylistTypeChanged);
                m_playlist.PlaylistFileRequired += new PlaylistItemList.PlaylistFileRequiredHandler(PlaylistFileRequired);

                // The context menu is built only while it is empty, by cloning the Track menu:
                // each ToolStripMenuItem becomes a new item with the same Text, Enabled state,
                // Name, Size and shortcut, and each separator becomes a new separator. The clones
                // have no handlers of their own; clicks and hovers are forwarded to the Track item
                // with the same Name.
                if (contextMenuStrip1.Items.Count == 0)
                {
                    List<ToolStripItem> contextItems = new List<ToolStripItem>();
                    foreach (ToolStripItem item in trackMenu.DropDownItems)
                    {
                        try
                        {
                            // The switch compares the exact runtime type name, so any other item
                            // type, including a subclass of these two, matches no case and is not
                            // copied.
                            switch (item.GetType().ToString())
                            {
                                case "System.Windows.Forms.ToolStripMenuItem":
                                    ToolStripMenuItem contextItem = new ToolStripMenuItem();
                                    contextItem.Text = item.Text;
                                    contextItem.Enabled = item.Enabled;
                                    contextItem.Name = item.Name;
                                    contextItem.Size = item.Size;
                                    contextItem.ShortcutKeys = (item as ToolStripMenuItem).ShortcutKeys;
                                    contextItem.Click += new EventHandler(ContextMenuItem_Click);
                                    contextItem.MouseEnter += new EventHandler(ContextMenuItem_MouseEnter);
                                    contextItem.MouseLeave += new EventHandler(MenuStrip_MouseLeave);
                                    contextItems.Add(contextItem);
                                    break;
                                case "System.Windows.Forms.ToolStripSeparator":
                                    contextItems.Add(new ToolStripSeparator());
                                    break;
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Added in one call after the loop, so the copies keep the Track menu's order.
                    contextMenuStrip1.Items.AddRange(contextItems.ToArray());
                }
            }
            catch
            {
            }
        }

        private void FreeBASS()
        {
            try
            {
                // Each plugin handle loaded from the library folder is freed separately before
                // BASS itself is freed, and the native libraries are unloaded last.
                foreach (int plugin in glob_pluginlist.Keys)
                {
                    // Each release step sits in its own try, so a plugin or library that fails to
                    // free does not stop the steps after it.
                    try
                    {
                        Bass.BASS_PluginFree(plugin);
                    }
                    catch
                    {
                    }
                }

                // BASS_Free releases the output device opened by BASS_Init and has to run while
                // the native library loaded by LoadMe is still present.
                Bass.BASS_Free();

                try
                {
                    Bass.FreeMe();
                }
                catch
                {
                }

                try
                {
                    BassFx.FreeMe();
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        private void PlaylistFileRequired()
        {
            // A playlist with no file name runs Save As without saving or reloading, only to pick
            // the new file and type.
            SaveAs(false);
        }

        /// <summary>
        /// Receives DirtyStateChanged and does nothing; the star for unsaved changes is added to
        /// the title by applyFormText whenever the grid is rebuilt.
        /// </summary>
        private void PlaylistChanged(bool changed)
        {
        }

        private void PlaylistTypeChanged(PlaylistItemList.PlaylistTypeEnum ptype)
        {
            try
            {
                // The Open in Associated Program item is available only for DDL playlists.
                openInProgramToolStripMenuItem.Enabled = ptype == PlaylistItemList.PlaylistTypeEnum.Xml;
            }
            catch
            {
            }
        }

        private void ContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // A context copy carries no Tag, so the hint text is read from the Track menu item
                // with the same Name.
                ToolStripMenuItem menuItem = trackMenu.DropDownItems[(sender as ToolStripMenuItem).Name] as ToolStripMenuItem;
                if (menuItem != null)
                {
                    m_statusBar.PreviewText = menuItem.Tag as string;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared MouseLeave for the context copies; it ends the preview the enter handler started.
        /// </summary>
        private void MenuStrip_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                m_statusBar.FinishPreview();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clicking a context copy clicks the Track item with the same Name, so each command has
        /// one handler for both menus.
        /// </summary>
        private void ContextMenuItem_Click(object sender, EventArgs e)
        {
            trackMenu.DropDownItems[(sender as ToolStripMenuItem).Name].PerformClick();
        }

        public bool loadConfiguration()
        {
            bool loadedOk = true;
            string lastPlaylist = "";

            // When the file cannot be loaded every field keeps its default, loadedOk stays true
            // and lastPlaylist stays empty, so no playlist is reopened.
            if (m_configuration.Load(nce_conf_file))
            {
                IXmlNodeWrapper settings = m_configuration.GetChild("Settings");
                if (settings != null)
                {
                    // Each attribute is read in its own try. If a read throws, its field keeps the
                    // value it had and loadedOk becomes false; a StartBpm that fails to read
                    // leaves ang_startbpm at 10.0, and the last playlist is then not reopened.
                    try
                    {
                        lastPlaylist = settings.GetAttribute<string>("LastPlaylist", "");
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        // Attribute names do not always match the fields: CopyTracks feeds
                        // dragSingleTrack, Cleanup feeds SaveAfterUpdate and UnusualFile feeds
                        // KeepBackup. saveConfiguration must write the same names for a round
                        // trip.
                        dragSingleTrack = settings.GetAttribute<bool>("CopyTracks", true);
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        UpdateMissingonLoad = settings.GetAttribute<bool>("UpdateMissingOnLoad", false);
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        SaveAfterUpdate = settings.GetAttribute<bool>("Cleanup", false);
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        KeepBackup = settings.GetAttribute<bool>("UnusualFile", false);
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        showFullPaths = settings.GetAttribute<bool>("ShowFullPaths", false);
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        reopenLastPlaylist = settings.GetAttribute<bool>("ReopenLastPlaylist", false);
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        wmplayerLocation = settings.GetAttribute<string>("PlayerPath", "");
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        beatFileFolder = settings.GetAttribute<string>("BeatFileFolder", "");
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        userSupportedTypes = settings.GetAttribute<string>("SupportedTypes", "");
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        nce_copy_dir = settings.GetAttribute<string>("CopyFolder", "");
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        // Overwrites nce_playlist_dir, including a folder the constructor took
                        // from a command-line playlist.
                        nce_playlist_dir = settings.GetAttribute<string>("PlaylistFolder", "");
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        ang_startbpm = settings.GetAttribute<float>("StartBpm", 10.0f);
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        ang_stopbpm = settings.GetAttribute<float>("StopBpm", 90.0f);
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        ang_windowsecs = settings.GetAttribute<float>("WindowSeconds", 20.0f);
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        ang_fullfile = settings.GetAttribute<bool>("FullFile", true);
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        ang_shift = settings.GetAttribute<double>("Shift", 0.0);
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                    try
                    {
                        ang_length = settings.GetAttribute<double>("Length", 3600.0);
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                }

                // Folder entries are appended to libraryFolders without clearing it first, and
                // entries with an empty Path are skipped. An exception while reading ends the loop
                // and clears loadedOk; folders read before it are kept.
                IXmlNodeWrapper folders = m_configuration.GetChild("LibraryFolders");
                if (folders != null)
                {
                    try
                    {
                        IXmlNodeWrapperList folderNodes = folders.GetChildren();
                        if (folderNodes != null)
                        {
                            foreach (IXmlNodeWrapper folderNode in folderNodes)
                            {
                                string folder = folderNode.GetAttribute<string>("Path", "");
                                if (!string.IsNullOrEmpty(folder))
                                {
                                    libraryFolders.Add(folder);
                                }
                            }
                        }
                    }
                    catch
                    {
                        loadedOk = false;
                    }
                }
            }

            // Applied whether or not the file loaded, so the grid always follows the current flag.
            m_playlistGrid.ShowFullPaths = showFullPaths;

            // Holding Ctrl at startup skips reopening the last playlist. If any setting failed to
            // load, or a playlist was given on the command line, it is not reopened either.
            if (reopenLastPlaylist && loadedOk && !string.IsNullOrEmpty(lastPlaylist) && !playlistFromCommandLine)
            {
                if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                {
                    nce_playlist = lastPlaylist;
                    openPlaylistFile(nce_playlist, false);
                }
            }
            return loadedOk;
        }

        public bool saveConfiguration()
        {
            bool savedOk = true;

            IXmlNodeWrapper settings = m_configuration.GetChild("Settings", true);
            if (settings != null)
            {
                // Clear removes the old attributes, so anything not written below disappears from
                // the saved file.
                settings.Clear();
                // LastPlaylist is written only when the playlist file exists on disk, so an
                // unsaved new playlist leaves no LastPlaylist and nothing is reopened next time.
                if (File.Exists(m_playlist.PlaylistFile))
                {
                    try
                    {
                        settings.SetAttribute("LastPlaylist", m_playlist.PlaylistFile);
                    }
                    catch
                    {
                        savedOk = false;
                    }
                }
                try
                {
                    settings.SetAttribute("CopyTracks", dragSingleTrack);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("UpdateMissingOnLoad", UpdateMissingonLoad);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("Cleanup", SaveAfterUpdate);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("UnusualFile", KeepBackup);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("ShowFullPaths", showFullPaths);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("ReopenLastPlaylist", reopenLastPlaylist);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("PlayerPath", wmplayerLocation);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("BeatFileFolder", beatFileFolder);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("SupportedTypes", userSupportedTypes);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("CopyFolder", nce_copy_dir);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("PlaylistFolder", nce_playlist_dir);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("StartBpm", ang_startbpm);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("StopBpm", ang_stopbpm);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("WindowSeconds", ang_windowsecs);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("FullFile", ang_fullfile);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("Shift", ang_shift);
                }
                catch
                {
                    savedOk = false;
                }
                try
                {
                    settings.SetAttribute("Length", ang_length);
                }
                catch
                {
                    savedOk = false;
                }
            }

            // The folder list is rebuilt from scratch: one Folder child with a Path attribute per
            // entry, in list order.
            IXmlNodeWrapper folders = m_configuration.GetChild("LibraryFolders", true);
            if (folders != null)
            {
                folders.Clear();
                try
                {
                    foreach (string folder in libraryFolders)
                    {
                        IXmlNodeWrapper folderNode = folders.AddChild("Folder");
                        if (folderNode != null)
                        {
                            folderNode.SetAttribute("Path", folder);
                        }
                    }
                }
                catch
                {
                    savedOk = false;
                }
            }

            // The file is written only when every value above was stored; any failure leaves the
            // previous file on disk unchanged and the method returns false.
            if (savedOk)
            {
                try
                {
                    m_configuration.Save(nce_conf_file);
                }
                catch
                {
                    savedOk = false;
                }
            }
            return savedOk;
        }

        /// <summary>
        /// Format version units as a string
        /// </summary>
        /// <param name="withBits"></param>
        /// <returns></returns>
        public string FormatVersion(bool withBits = false)
        {
            string versionText = "";

            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, giving 64 or 32.
            int appBits = (IntPtr.Size) * 8;

            // The Version constructor throws when ProductVersion is not two to four numeric parts.
            Version appVersion = new Version(this.ProductVersion);

            string versionstring = "Version: " + appVersion.ToString();

            versionText = versionstring.Substring(0, versionstring.Length - 2);

            if (withBits)
            {
                versionText = versionText + " (" + appBits.ToString() + " Bits)";
            }

            return versionText;
        }

        /// <summary>
        /// Initialize the controls in the form with their default states
        /// </summary>
        private void initializeFormState()
        {
            // Called at start-up and after a playlist fails to open; it resets the title and the
            // preview text but leaves the grid rows as they are.
            this.Text = "Playlist Tools";
            m_statusBar.PreviewText = "";
        }

        private void applyFormText(String playlistFile)
        {
            this.Text = "Playlist Tools " + FormatVersion(false) + " - " + playlistFile + (m_playlist.IsDirty ? "*" : "");
        }

        public bool UpdateMissingSlots(PlaylistItemList playlist, PlaylistItem selectSlot = null)
        {
            bool changedPlaylist = false;

            // Holding Ctrl when the scan starts turns on searchAll: every slot is searched, not
            // just missing ones, and computer-managed playlists are scanned as well.
            bool searchAll = (Control.ModifierKeys & Keys.Control) == Keys.Control;
            try
            {
                try
                {
                    m_statusBar.PreviewText = "Finding missing tracks...";

                    // The outer loop runs over library folders and the inner one over every slot.
                    // A slot relinked from one folder is Found, so later folders skip it unless
                    // searchAll is on; with searchAll the last folder holding a match decides its
                    // path. With no library folders nothing is searched, but the grid is still
                    // rebuilt.
                    foreach (string searchdir in libraryFolders)
                    {
                        // For a computer-managed playlist without Ctrl the loop ends on the first
                        // folder, so no slot is touched and false is returned.
                        if (playlist.IsComputerManaged && !searchAll)
                        {
                            break;
                        }

                        foreach (PlaylistItem slot in playlist)
                        {
                            if (!slot.Found || searchAll)
                            {
                                // Exact pass: looks for the slot's file name anywhere under the
                                // library folder and takes the first path returned, so a slot
                                // named track.mp3 is relinked to D:\Music\Old\track.mp3 if that is
                                // where the file now is.
                                List<string> results = new List<string>(Directory.GetFiles(searchdir, slot.FileName, SearchOption.AllDirectories));
                                if (results.Count > 0)
                                {
                                    slot.FullPath = results[0];
                                    slot.Found = true;
                                    slot.Changed = true;
                                    // Clearing Pid and TrackPid drops the identifiers tied to the old
                                    // file, so they are not carried over to the relinked path.
                                    slot.Pid = Guid.Empty;
                                    slot.TrackPid = Guid.Empty;
                                    playlist.IsDirty = true;
                                    changedPlaylist = true;
                                }
                                else
                                {
                                    bool fileFound = false;
                                    // Fuzzy candidates are limited to the same extension: a
                                    // FullPath ending in .mp3 gives the search pattern *.mp3.
                                    String origExtension = "*" + Path.GetExtension(slot.FullPath);

                                    List<string> candidatefiles;

                                    //Look in the track's own folder first
                                    if (Directory.Exists(Path.GetDirectoryName(slot.FullPath)))
                                    {
                                        // Fuzzy pass. Names are lower-cased and passed through
                                        // GetPhoneticValue on both sides before comparing. The
                                        // track's own folder is tried before the whole library
                                        // tree.
                                        String phoneticName = Utilities.GetPhoneticValue(slot.FileName.ToLower());
                                        candidatefiles = new List<string>(Directory.GetFiles(Path.GetDirectoryName(slot.FullPath), origExtension));
                                        foreach (string candidate in candidatefiles)
                                        {
                                            // The first candidate whose phonetic value equals the
                                            // slot's wins, and the loop stops there.
                                            if (phoneticName == Utilities.GetPhoneticValue(Path.GetFileName(candidate).ToLower()))
                                            {
                                                slot.FullPath = candidate;
                                                fileFound = true;
                                                changedPlaylist = true;
                                                break;
                                            }
                                        }
                                    }

                                    // Second fuzzy pass over the whole library tree, used only
                                    // when the track's own folder gave no match or no longer
                                    // exists.
                                    if (!fileFound)
                                    {
                                        String phoneticName = Utilities.GetPhoneticValue(slot.FileName.ToLower());
                                        candidatefiles = new List<string>(Directory.GetFiles(searchdir, origExtension, SearchOption.AllDirectories));
                                        foreach (string candidate in candidatefiles)
                                        {
                                            String candidateKeyword = candidate;
                                            String candidatePhonetic = Utilities.GetPhoneticValue(Path.GetFileName(candidateKeyword).ToLower());

                                            if (phoneticName == candidatePhonetic)
                                            {
                                                slot.FullPath = candidateKeyword;
                                                fileFound = true;
                                                changedPlaylist = true;
                                                break;
                                            }
                                        }
                                    }

                                    // A fuzzy match sets the same flags as an exact one, so either
                                    // route leaves the slot Found and Changed with both
                                    // identifiers cleared, and the playlist dirty.
                                    if (fileFound)
                                    {
                                        playlist.IsDirty = true;
                                        slot.Found = true;
                                        slot.Changed = true;
                                        slot.Pid = Guid.Empty;
                                        slot.TrackPid = Guid.Empty;
                                        changedPlaylist = true;
                                    }
                                }
                            }
                        }
                    }

                    // Refreshes even when nothing changed, passing selectSlot so the row the user
                    // started from stays selected.
                    populateSlots(selectSlot);
                }
                catch
                {
                }
            }
            finally
            {
                // The finally clears the searching message even when the scan throws part way
                // through.
                m_statusBar.FinishPreview();
            }
            // True when any slot was relinked; openPlaylistFile ignores the result and decides on
            // saving from SaveAfterUpdate alone.
            return changedPlaylist;
        }

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The File commands do nothing while a grid cell is being edited, so a rename in
            // progress is not interrupted by a reload.
            if (m_playlistGrid.IsCurrentCellInEditMode) { return; }

            m_statusBar.FinishPreview();

            if (m_playlist.IsDirty)
            {
                // Cancel in the save prompt aborts the open; Yes saves first and No drops the
                // unsaved changes.
                if (ConfirmSaveChanges() == DialogResult.Cancel)
                {
                    return;
                }
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckPathExists = true;
            openFileDialog.Filter = "DJ PlaylistFile Files (*.m3u,*.ddl,*.txt)|*.m3u;*.ddl;*.txt";
            openFileDialog.FilterIndex = 0;
            openFileDialog.Title = "Open DJ PlaylistFile File...";

            //Disable multi-select
            openFileDialog.Multiselect = false;

            DialogResult result = openFileDialog.ShowDialog(this);

            if (result == DialogResult.Cancel)
                return; //The user escaped

            // The chosen path is trimmed and stored, with its folder, before loading, so the
            // folder setting follows the last opened playlist.
            nce_playlist = openFileDialog.FileName.Trim();
            nce_playlist_dir = Path.GetDirectoryName(nce_playlist);

            openPlaylistFile(nce_playlist, false);
        }

        /// <summary>
        /// Open the playlist file located on the path: <paramref name="path" />
        /// </summary>
        /// <param name="path">Directory+Filename where the file will be found</param>
        public void openPlaylistFile(string path, bool keepCurrentList = false)
        {
            // When keepCurrentList is false, the playlist is cleared and read from path. When
            // it is true, nothing is reloaded: the path comes from the current playlist and the
            // in-memory slots are kept. Editing a file name in the grid relies on this.
            if (!keepCurrentList)
            {
                m_playlist.Reset();
                // PlaylistFile is set before Open, so the list keeps the new path even when
                // reading it throws.
                m_playlist.PlaylistFile = path;
            }
            else
            {
                path = m_playlist.PlaylistFile;
            }

            if (!keepCurrentList)
            {
                try
                {
                    m_playlist.Open(path);
                }
                catch (Exception ex)
                {
                    // On failure the message is shown and the title reset; Reset has already
                    // emptied the in-memory list at this point.
                    string msg = ex.Message;
                    MessageBox.Show(msg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    initializeFormState();
                    return;
                }
            }

            using (WaitCursor wc = new WaitCursor())
            {
                try
                {
                    // The relink pass always runs on the keepCurrentList path. On a normal open
                    // it runs only when the option is on and the playlist is not computer-managed.
                    if (keepCurrentList || (UpdateMissingonLoad && !m_playlist.IsComputerManaged))
                    {
                        // Passing null makes the rebuild inside UpdateMissingSlots reselect by row
                        // index rather than by item.
                        UpdateMissingSlots(m_playlist, null);

                        // SaveAfterUpdate saves at once after relinking, without asking.
                        if (SaveAfterUpdate)
                        {
                            m_playlist.Save(KeepBackup, false, true);
                        }
                        // Changed is set after every relink pass, whether or not a slot actually
                        // moved; populateSlots uses it to choose the status message.
                        m_playlist.Changed = true;
                    }
                    // An empty path, as on the keepCurrentList route for a playlist that has never
                    // been saved, skips the title here; populateSlots sets the title again in any
                    // case.
                    if (!string.IsNullOrEmpty(path))
                    {
                        applyFormText(path);
                    }

                    // This rebuild follows the one inside UpdateMissingSlots, so the final grid
                    // reflects the Changed flag and any save made above.
                    populateSlots();
                }
                catch
                {
                }
            }
        }

        //Method to display the information contained in the playlist
        void populateSlots(PlaylistItem selectSlot = null)
        {
            using (WaitCursor wc = new WaitCursor())
            {
                try
                {
                    // The guard is checked inside the try, so the early return still disposes the
                    // wait cursor; the catch also clears the flag, so an exception cannot block
                    // later rebuilds.
                    if (populatingSlots)
                    {
                        return;
                    }
                    populatingSlots = true;

                    // The selected index and scroll position are read before Rows.Clear, which
                    // discards both.
                    DataGridViewSelectedRowCollection lastSelected = m_playlistGrid.SelectedRows;
                    int lastSelectedIndex = lastSelected.Count > 0 ? lastSelected[0].Index : -1;
                    int firstDisplayed = m_playlistGrid.FirstDisplayedScrollingRowIndex;

                    m_playlistGrid.SuspendLayout();

                    m_playlistGrid.Rows.Clear();

                    // MarkDuplicates runs before rows are drawn, so the Duplicate flags used for
                    // colouring here and by Remove Duplicates are current.
                    m_playlist.MarkDuplicates();
                    // Position numbers start at 1 and follow playlist order, independent of any
                    // earlier numbering.
                    int position = 1;
                    TimeSpan total = new TimeSpan();

                    foreach (PlaylistItem slot in m_playlist)
                    {
                        int index = m_playlistGrid.Rows.Add();

                        var r = m_playlistGrid.Rows[index];

                        m_playlistGrid.Rows[index].Tag = slot;

                        // Cells by index: 0 position, 1 file name, 2 the slot's BitsPerSample
                        // value, 3 folder. Rename and the key handler read the file name from
                        // index 1, so this order must be kept.
                        m_playlistGrid.Rows[index].Cells[0].Value = position;
                        m_playlistGrid.Rows[index].Cells[1].Value = slot.FileName;
                        m_playlistGrid.Rows[index].Cells[2].Value = slot.BitsPerSample;
                        m_playlistGrid.Rows[index].Cells[3].Value = slot.DirectoryName;

                        // Empty or "[unknown]" durations are left out of the total. A
                        // DurationString longer than five characters is parsed as it is; a shorter
                        // one gets "0:0:" in front before parsing.
                        string tmpLength = slot.DurationString;
                        if (!string.IsNullOrEmpty(tmpLength))
                        {
                            if (!tmpLength.Equals("[unknown]"))
                            {
                                TimeSpan trackTime = TimeSpan.Parse(slot.DurationString.Length > 5 ? slot.DurationString : "0:0:" + slot.DurationString);

                                total = total.Add(trackTime);
                            }
                        }

                        // Missing tracks get dark red on light yellow. Duplicate colours are
                        // applied afterwards, so a track that is both missing and duplicated shows
                        // the duplicate colours.
                        if (!slot.Found)
                        {
                            m_playlistGrid.Rows[index].Cells[1].Style.ForeColor = Color.DarkRed;
                            m_playlistGrid.Rows[index].Cells[1].Style.BackColor = Color.LightYellow;
                        }

                        if (slot.Duplicate)
                        {
                            m_playlistGrid.Rows[index].Cells[1].Style.ForeColor = Color.DarkViolet;
                            m_playlistGrid.Rows[index].Cells[1].Style.BackColor = Color.Linen;
                        }

                        // With selectSlot, the row holding that item is selected wherever it now
                        // is; without it, the previously selected index is selected again, even if
                        // a different item now occupies it.
                        if (selectSlot != null)
                        {
                            PlaylistItem lineSlot = r.Tag as PlaylistItem;
                            if (lineSlot != null)
                            {
                                if (lineSlot.Equals(selectSlot))
                                {
                                    r.Selected = true;
                                    m_playlistGrid.CurrentCell = r.Cells[0];
                                }
                            }
                        }
                        else
                        {
                            if (lastSelectedIndex != -1 && index == lastSelectedIndex)
                            {
                                r.Selected = true;
                                m_playlistGrid.CurrentCell = r.Cells[0];
                            }
                        }
                        position++;
                    }

                    // The old scroll position is restored, capped at the last row: a list shrunk
                    // to 10 rows while the view started at row 30 scrolls to row 9.
                    if (firstDisplayed >= 0)
                    {
                        if (m_playlistGrid.RowCount > 0)
                        {
                            m_playlistGrid.FirstDisplayedScrollingRowIndex = Math.Min(firstDisplayed, m_playlistGrid.Rows.Count - 1);
                        }
                    }

                    m_playlistGrid.ResumeLayout();

                    String managedSaved = "It is available for saving in the ddj format.";
                    String managedNew = "It is available for saving in the xml format.";
                    String editedStr = "Playlist unsaved, it is not saved anywhere.";
                    String savedformat = "Supported tools available for saving in both xml and ddj format.";
                    String noPlaylist = "Unable to open playlist file...";

                    // The hint about library folders is added only to the message used for
                    // non-computer-managed lists.
                    if (libraryFolders.Count == 0)
                    {
                        savedformat += " You haven't browsed to your the library folder for your DJ software, until this is done updating missing files will not work!";
                    }

                    // Messages are tried in order and the first match wins. When none matches,
                    // such as a clean list that is not computer-managed but has Changed set, the
                    // previous status text stays.
                    if (m_playlistGrid.RowCount == 0)
                    {
                        m_statusBar.StatusText = noPlaylist;
                    }
                    else if (!m_playlist.IsDirty && !m_playlist.AllFilesExist && !m_playlist.Changed && m_playlist.IsComputerManaged)
                    {
                        m_statusBar.StatusText = managedNew;
                    }
                    else if (!m_playlist.IsDirty && !m_playlist.Changed && !m_playlist.IsComputerManaged)
                    {
                        m_statusBar.StatusText = savedformat;
                    }
                    else if (m_playlist.AllFilesExist && !m_playlist.Changed && m_playlist.IsComputerManaged)
                    {
                        m_statusBar.StatusText = managedSaved;
                    }
                    else if (m_playlist.IsDirty)
                    {
                        m_statusBar.StatusText = editedStr;
                    }

                    // Math.Round rounds halves to even: a total of 150 seconds is 2.5 minutes and
                    // shows as 2 Minutes, while 210 seconds, 3.5 minutes, shows as 4.
                    m_totalsStatusLabel.Text = "Items: " + m_playlist.Count + "  Duration: " + Math.Round(total.TotalMinutes) + " Minutes";
                    applyFormText(m_playlist.PlaylistFile);
                    m_playlistGrid.Focus();
                    // The grid selects its first row before that row has its track, so the menu
                    // state is refreshed once the rows are complete.
                    RefreshMenuSelections();
                    populatingSlots = false;
                }
                catch
                {
                    populatingSlots = false;
                }
            }
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_playlistGrid.IsCurrentCellInEditMode) { return; }
            // Close raises FormClosing, which asks about unsaved changes and writes the settings.
            Close();
        }

        private void UpdateMissingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                m_statusBar.FinishPreview();

                using (WaitCursor wc = new WaitCursor())
                {
                    DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;

                    // Runs only with a selected row; that row's item is passed on so it stays
                    // selected after the grid is rebuilt.
                    if (selectedRows.Count > 0)
                    {
                        DataGridViewRow selectedRow = selectedRows[0];
                        PlaylistItem slot = selectedRow.Tag as PlaylistItem;

                        UpdateMissingSlots(m_playlist, slot);
                    }
                }
            }
            catch
            {
            }
        }

        private void OptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_playlistGrid.IsCurrentCellInEditMode)
            {
                return;
            }

            // Current settings are copied into the dialog and read back only on OK, so Cancel
            // leaves every field untouched. The library folder list is copied both ways with
            // Utilities.CopyList.
            ListOptionMenu frmOptions = null;
            try
            {
                try
                {
                    frmOptions = new ListOptionMenu();
                    frmOptions.DragSingleTrack = dragSingleTrack;
                    frmOptions.UpdateMissingonLoad = UpdateMissingonLoad;
                    frmOptions.SaveAfterUpdate = SaveAfterUpdate;
                    frmOptions.KeepBackup = KeepBackup;
                    frmOptions.ReopenLastPlaylist = reopenLastPlaylist;
                    frmOptions.ShowFullPaths = showFullPaths;
                    frmOptions.PlaylistFolder = nce_playlist_dir;
                    frmOptions.PlayerPath = wmplayerLocation;
                    frmOptions.SupportedTypes = userSupportedTypes;
                    Utilities.CopyList<string>(libraryFolders, frmOptions.LibraryFolders);

                    if (frmOptions.ShowDialog(this) == DialogResult.Cancel)
                    {
                        return;
                    }

                    dragSingleTrack = frmOptions.DragSingleTrack;
                    UpdateMissingonLoad = frmOptions.UpdateMissingonLoad;
                    SaveAfterUpdate = frmOptions.SaveAfterUpdate;
                    KeepBackup = frmOptions.KeepBackup;
                    wmplayerLocation = frmOptions.PlayerPath;
                    reopenLastPlaylist = frmOptions.ReopenLastPlaylist;
                    userSupportedTypes = frmOptions.SupportedTypes;
                    showFullPaths = frmOptions.ShowFullPaths;
                    Utilities.CopyList<string>(frmOptions.LibraryFolders, libraryFolders);

                    m_playlistGrid.ShowFullPaths = showFullPaths;

                    // Settings reach the disk straight after OK, not only when the form closes.
                    saveConfiguration();
                }
                catch
                {
                }
            }
            finally
            {
                // The finally closes the dialog on every exit, including Cancel.
                if (frmOptions != null)
                {
                    frmOptions.Close();
                }
            }
        }

        private void CopyTracksToFolder_Click(object sender, EventArgs e)
        {
            try
            {
                m_statusBar.FinishPreview();

                using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
                {
                    // Starts in the last copy folder, or in the playlist folder when no copy
                    // folder has been used.
                    folderDialog.SelectedPath = !string.IsNullOrEmpty(nce_copy_dir) ? nce_copy_dir : nce_playlist_dir;
                    folderDialog.ShowNewFolderButton = true;
                    folderDialog.Description = "Choose the folder to copy the playlist tracks to";

                    if (InteropMethods.ShowFolderBrowser(folderDialog, this) == DialogResult.Cancel)
                    {
                        return;
                    }

                    nce_copy_dir = folderDialog.SelectedPath;

                    PlaylistItem currentSlot = null;
                    int copiedCount = 0;
                    try
                    {
                        foreach (PlaylistItem slot in m_playlist)
                        {
                            bool skipFile = false;
                            // The target keeps only the slot's file name, so two tracks with the
                            // same name from different folders meet at the same target and the
                            // second one triggers the overwrite prompt.
                            string targetFile = nce_copy_dir + "\\" + slot.FileName;
                            currentSlot = slot;

                            if (File.Exists(targetFile))
                            {
                                // Yes overwrites, No skips only this track, and Cancel stops the
                                // whole copy; files already copied stay in place.
                                DialogResult answer = MessageBox.Show(this, "The file " + slot.FileName + " already exists in " + nce_copy_dir + ", do you want to overwrite it?", "File Exists", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (answer == DialogResult.Cancel)
                                {
                                    return;
                                }
                                if (answer == DialogResult.No)
                                {
                                    skipFile = true;
                                }
                            }

                            if (!skipFile)
                            {
                                // Each copied file's creation, write and access times are set to
                                // now plus one minute per file already copied: the first gets now,
                                // the second now plus 1 minute, the third now plus 2. Skipped
                                // files use no minute, so sorting the target folder by date
                                // follows playlist order.
                                DateTime stamp = DateTime.Now.AddMinutes(copiedCount);
                                File.Copy(slot.FullPath, targetFile, true);
                                File.SetCreationTime(targetFile, stamp);
                                File.SetLastWriteTime(targetFile, stamp);
                                File.SetLastAccessTime(targetFile, stamp);
                                copiedCount++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed copy stops the loop after naming the track that failed; files
                        // copied before it stay.
                        MessageBox.Show(this, "Unable to copy " + currentSlot.FullPath + ": " + ex.Message, "Copy Failed");
                    }
                }
            }
            catch
            {
            }
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_playlistGrid.IsCurrentCellInEditMode)
            {
                return;
            }

            m_statusBar.FinishPreview();
            // Saves to the current file and then rebuilds the grid, so title and status text are
            // computed again from the saved state.
            m_playlist.Save(KeepBackup, false, false);
            populateSlots();
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Drops of a drag that started in this grid are left to the grid's own handlers,
                // and dragType is not reset on this path.
                if (draggingFromGrid)
                {
                    return;
                }

                // dragType was chosen by MainForm_DragEnter from the same file list.
                List<String> files = new List<String>((String[])e.Data.GetData(DataFormats.FileDrop, false));
                if (dragType == DRAGTYPE.DRAGTYPE_PLAYLISTFILE)
                {
                    // Only the first file is used; DragEnter picks this type only when a single
                    // file is dragged.
                    string playlistFile = files[0];
                    if (PlaylistItemList.IsM3uPlaylist(playlistFile))
                    {
                        if (m_playlist.IsDirty)
                        {
                            if (ConfirmSaveChanges() == DialogResult.Cancel)
                            {
                                return;
                            }
                        }

                        nce_playlist = playlistFile;
                        nce_playlist_dir = Path.GetDirectoryName(nce_playlist);
                        openPlaylistFile(nce_playlist, false);
                    }
                }
                else if (dragType == DRAGTYPE.DRAGTYPE_FROMWMP)
                {
                    try
                    {
                        Point p;
                        Point pm = new Point(e.X, e.Y);
                        p = m_playlistGrid.PointToClient(pm);
                        int dropRow = m_playlistGrid.HitTest(p.X, p.Y).RowIndex;
                        bool appendAtEnd = false;

                        // No row under the pointer but below the grid's top edge means the tracks
                        // are appended; on a row they are inserted at that row, pushing it down.
                        if (dropRow == -1)
                        {
                            if (p.Y > 0)
                            {
                                appendAtEnd = true;
                            }
                        }

                        foreach (String file in files)
                        {
                            // Paths that no longer exist are skipped without a message.
                            if (File.Exists(file))
                            {
                                PlaylistItem newslot = new PlaylistItem(file, true);
                                if (appendAtEnd)
                                {
                                    m_playlist.AddItem(newslot);
                                }
                                else
                                {
                                    // dropRow is increased after each insert, so several dropped
                                    // files land one after another in the order they were given,
                                    // not reversed.
                                    m_playlist.InsertItem(dropRow++, newslot);
                                }
                            }
                        }
                        populateSlots();
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            // Runs on every exit path except the early return on draggingFromGrid, so a stale drag
            // type is not reused.
            dragType = DRAGTYPE.DRAGTYPE_NONE;
        }

        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (draggingFromGrid)
                {
                    return;
                }

                // Starts with no drop allowed and a NONE type; only the two recognised cases below
                // change them.
                e.Effect = DragDropEffects.None;

                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    String[] files = e.Data.GetData(DataFormats.FileDrop, false) as String[];
                    dragType = DRAGTYPE.DRAGTYPE_NONE;

                    if (files != null)
                    {
                        List<String> typeList = new List<String>(files);

                        // A single file that IsM3uPlaylist accepts is treated as a playlist to open,
                        // not as a track to add.
                        if (typeList.Count == 1)
                        {
                            if (PlaylistItemList.IsM3uPlaylist(typeList[0]))
                            {
                                e.Effect = DragDropEffects.Copy;
                                dragType = DRAGTYPE.DRAGTYPE_PLAYLISTFILE;
                                return;
                            }
                        }

                        // Every file must pass: .mp3, .aif and .wav always do, and any other
                        // extension must equal one entry of userSupportedTypes, ignoring case. One
                        // unsupported file rejects the whole drop.
                        bool allSupported = true;
                        foreach (String file in typeList)
                        {
                            String ext = Path.GetExtension(file).ToLower();

                            switch (ext)
                            {
                                case ".mp3":
                                case ".aif":
                                case ".wav":
                                    break;
                                default:
                                    // With SupportedTypes ".flac,.ogg", a file ending in .OGG
                                    // passes, while entries written as "flac" or " .ogg" match
                                    // nothing.
                                    List<String> usrTypesList = new List<String>(userSupportedTypes.Split(','));

                                    if (usrTypesList.Count > 0)
                                    {
                                        bool typeMatched = false;
                                        foreach (String usrType in usrTypesList)
                                        {
                                            if (ext.Equals(usrType, StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                typeMatched = true;
                                                break;
                                            }
                                        }
                                        if (!typeMatched)
                                        {
                                            allSupported = false;
                                        }
                                    }
                                    else
                                    {
                                        allSupported = false;
                                    }
                                    break;
                            }
                        }

                        if (allSupported)
                        {
                            e.Effect = DragDropEffects.Copy;
                            dragType = DRAGTYPE.DRAGTYPE_FROMWMP;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void menuStrip_MouseEnter(object sender, EventArgs e)
        {
            // Entering the menu, the status strip or the grid clears the preview, and leaving ends
            // it, so the status bar falls back to its normal text.
            m_statusBar.PreviewText = "";
        }

        private void menuStrip_MouseLeave(object sender, EventArgs e)
        {
            m_statusBar.FinishPreview();
        }

        private void statusStrip_MouseEnter(object sender, EventArgs e)
        {
            m_statusBar.PreviewText = "";
        }

        private void statusStrip_MouseLeave(object sender, EventArgs e)
        {
            m_statusBar.FinishPreview();
        }

        private void playlistGrid_MouseEnter(object sender, EventArgs e)
        {
            m_statusBar.PreviewText = "";
        }

        private void playlistGrid_MouseLeave(object sender, EventArgs e)
        {
            m_statusBar.FinishPreview();
        }

        private void m_playlistGrid_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row opens the track exactly as the Open Track command does.
            OpenTrackToolStripMenuItem_Click(null, null);
        }

        private void RemoveTrackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;

                if (selectedRows.Count > 0)
                {
                    DataGridViewRow selectedRow = selectedRows[0];
                    PlaylistItem slot = selectedRow.Tag as PlaylistItem;

                    if (slot == null)
                    {
                        return;
                    }

                    // OK removes the item and marks the playlist dirty; Cancel leaves everything
                    // as it was.
                    DialogResult answer = MessageBox.Show(this, "Are You Sure?", "Confirm Delete", MessageBoxButtons.OKCancel);
                    if (answer == DialogResult.Cancel)
                    {
                        return;
                    }

                    m_playlist.RemoveItem(slot);
                    m_playlist.IsDirty = true;

                    // For XML playlists the matching track node is also deleted from the loaded
                    // document.
                    if (m_playlist.ListType == PlaylistItemList.PlaylistTypeEnum.Xml)
                    {
                        String filedir = System.IO.Path.GetDirectoryName(m_playlist.PlaylistFile);
                        IXmlNodeWrapper tracksNode = m_playlist.PlaylistDocument.FindNode("List of Tracks");
                        if (tracksNode != null)
                        {
                            IXmlNodeWrapperList trackNodes = tracksNode.GetChildren();
                            if (trackNodes != null)
                            {
                                foreach (IXmlNodeWrapper node in trackNodes)
                                {
                                    String relpath = node.GetAttribute<string>("VP_FILE", "");

                                    // VP_FILE is resolved against the playlist's folder and
                                    // normalised: a playlist in C:\Lists with VP_FILE
                                    // ..\Music\a.mp3 resolves to C:\Music\a.mp3, and an absolute
                                    // VP_FILE is kept as it is by Path.Combine. The comparison
                                    // ignores case and only the first matching node is removed.
                                    string fullpath = Path.Combine(filedir, relpath);
                                    string usepath = Path.GetFullPath(fullpath);
                                    if (usepath.Equals(slot.FullPath, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        node.Remove();
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    populateSlots();
                }
            }
            catch
            {
            }
        }

        private void PlayTrackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                // The track is quoted, so spaces in its path survive the command line. The player
                // path is passed as the file name and needs no quotes.
                string wmpblocation = wmplayerLocation;

                string commandparam = "";
                m_statusBar.FinishPreview();

                DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;

                if (selectedRows.Count > 0)
                {
                    DataGridViewRow selectedRow = selectedRows[0];
                    PlaylistItem slot = selectedRow.Tag as PlaylistItem;

                    commandparam = "\"" + slot.FullPath + "\"";

                    // The first selected row's track is the only argument passed to the player.
                    Process.Start(wmpblocation, commandparam);
                }
            }
            catch
            {
            }
        }

        private void SaveAsM3u8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                m_statusBar.FinishPreview();

                // Same as Save except that the second argument is true; the playlist's file name
                // and type stay as they are.
                m_playlist.Save(KeepBackup, true, false);
            }
            catch
            {
            }
        }

        private void OpenPlaylistInProgram_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                m_statusBar.FinishPreview();

                // Only computer-managed playlists are handed to another program; others get a
                // message asking for a save in that format first.
                if (!m_playlist.IsComputerManaged)
                {
                    MessageBox.Show(this, "Playlist needs to be saved in an E()J format first!", "Save Playlist", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                string playlistFile = m_playlist.PlaylistFile;
                FileAssociation association = new FileAssociation();
                // The program is looked up by the playlist's extension; an empty result means no
                // association, and only a message is shown.
                String executable = association.GetExecutable(Path.GetExtension(playlistFile));

                if (executable.Length > 0)
                {
                    Process.Start(executable, '"' + playlistFile + '"');
                }
                else
                {
                    MessageBox.Show(this, "Saved playlist has no program associated with it!", "Choose save location", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
            }
        }

        private void OpenTrackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                m_statusBar.FinishPreview();

                DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;

                if (selectedRows.Count == 0)
                {
                    return;
                }

                DataGridViewRow selectedRow = selectedRows[0];
                PlaylistItem slot = selectedRow.Tag as PlaylistItem;

                if (slot == null)
                {
                    return;
                }

                // A missing file is reported before any program lookup is made.
                if (!File.Exists(slot.FullPath))
                {
                    MessageBox.Show(this, "Cannot do this, file not found!", "No file found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                FileAssociation association = new FileAssociation();
                // The program is looked up by the track's extension, and the path is quoted so
                // spaces in it survive.
                String executable = association.GetExecutable(Path.GetExtension(slot.FullPath));

                if (executable.Length > 0)
                {
                    Process.Start(executable, '"' + slot.FullPath + '"');
                }
                else
                {
                    MessageBox.Show(this, "Load track has no program associated with it!", "Choose load location");
                }
            }
            catch
            {
            }
        }

        private void TrackMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                RefreshMenuSelections();
            }
            catch
            {
            }
        }

        private void DragRowFile(DragDropEffects allowedEffects, MouseEventArgs e)
        {
            // Hit-tests the mouse point; away from any row nothing is dragged.
            DataGridView.HitTestInfo gridCell = m_playlistGrid.HitTest(e.X, e.Y);

            if (gridCell.RowIndex >= 0)
            {
                DataGridViewRow row = m_playlistGrid.Rows[gridCell.RowIndex];
                PlaylistItem slot = row.Tag as PlaylistItem;
                if (slot != null)
                {
                    String filename = slot.FullPath;

                    // Puts a single full path in FileDrop format, so drop targets receive it as a
                    // file. DoDragDrop does not return until the drag ends.
                    StringCollection stringcol = new StringCollection();
                    stringcol.Add(filename);
                    DataObject dgData = new DataObject();
                    dgData.SetData(DataFormats.FileDrop, stringcol.Cast<String>().ToArray());
                    m_playlistGrid.DoDragDrop(dgData, allowedEffects);
                }
            }
        }

        private void m_playlistGrid_DragStart(object sender, MouseEventArgs e)
        {
            // Shift alone, with no other modifier, plus the left button starts a reorder drag of
            // one row inside the grid; with several rows selected nothing is dragged at all.
            if (Control.ModifierKeys == Keys.Shift)
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    if (m_playlistGrid.SelectedRowCollection.Count > 1)
                    {
                        return;
                    }
                    // draggingFromGrid marks a drag started from this grid. The form's DragEnter
                    // and DragDrop then ignore it, so the tracks are not added back to the same
                    // list.
                    draggingFromGrid = true;
                    m_playlistGrid.AllowDrop = true;
                    // rowLocation is taken again here from the drag start point, replacing the row
                    // MouseDown stored.
                    rowLocation = m_playlistGrid.HitTest(e.X, e.Y).RowIndex;
                    DragRowFile(DragDropEffects.Move, e);
                    return;
                }
            }

            // The Alt key flips the stored dragSingleTrack choice for this drag only.
            bool singleTrack = dragSingleTrack;

            draggingFromGrid = true;

            // Let the altkey flip the direction of the drag.  The Shift Key Jumps to the other behaviour all together
            if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
            {
                singleTrack = !singleTrack;
            }

            if (singleTrack)
            {
                DragRowFile(DragDropEffects.Copy, e);
                return;
            }

            // Multi-track drags need a playlist file on disk and at least one item. With exactly
            // one row selected, every track in the playlist is dragged; with several, just the
            // selected rows.
            if (File.Exists(m_playlist.PlaylistFile))
            {
                if (m_playlist.Count > 0)
                {
                    DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRowCollection;
                    StringCollection stringcol = new StringCollection();

                    if (selectedRows.Count == 1)
                    {
                        m_playlist.ForEach((PlaylistItem slot) => { stringcol.Add(slot.FullPath); });
                    }
                    else
                    {
                        foreach (DataGridViewRow row in selectedRows)
                        {
                            PlaylistItem slot = row.Tag as PlaylistItem;
                            if (slot != null)
                            {
                                stringcol.Add(slot.FullPath);
                            }
                        }
                    }

                    DataObject dgData = new DataObject();
                    dgData.SetData(DataFormats.FileDrop, stringcol.Cast<String>().ToArray());
                    // These drags offer only Copy, so tracks are never moved out of their folders.
                    m_playlistGrid.DoDragDrop(dgData, DragDropEffects.Copy);
                }
            }
        }

        private void m_playlistGrid_DragOver(object sender, DragEventArgs e)
        {
            // Only a Shift drag over the grid is offered as a move; other drags keep the effect
            // already set.
            if (Control.ModifierKeys == Keys.Shift)
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void m_playlistGrid_DragDrop(object sender, DragEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Shift)
            {
                Point p = m_playlistGrid.PointToClient(new Point(e.X, e.Y));
                rowDestination = m_playlistGrid.HitTest(p.X, p.Y).RowIndex;
                if (e.Effect == DragDropEffects.Move)
                {
                    e.Data.GetData(typeof(DataGridViewRow));

                    // The dragged item is removed and then reinserted. With A B C D E, moving B
                    // (row 1) onto row 3 gives A C D B E; onto row 4 the target lies past the
                    // shortened list, so B is appended: A C D E B. Moving D (row 3) onto row 1
                    // gives A D B C E, and a drop below all rows (-1) appends.
                    PlaylistItem movedSlot = m_playlist[rowLocation];

                    m_playlist.RemoveItemAt(rowLocation);

                    if (rowDestination == -1)
                    {
                        m_playlist.AddItem(movedSlot);
                    }
                    else if (rowLocation < rowDestination)
                    {
                        if (rowDestination > m_playlist.Count - 1)
                        {
                            m_playlist.AddItem(movedSlot);
                        }
                        else
                        {
                            m_playlist.InsertItem(rowDestination, movedSlot);
                        }
                    }
                    else
                    {
                        m_playlist.InsertItem(rowDestination, movedSlot);
                    }
                    // The grid stops accepting drops once the move is done; DragStart turns it on
                    // again for the next Shift drag.
                    m_playlistGrid.AllowDrop = false;
                    populateSlots();
                }
            }
        }

        private void m_playlistGrid_MouseDown(Object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        rowLocation = m_playlistGrid.HitTest(e.X, e.Y).RowIndex;
                        if (rowLocation != -1)
                        {
                            // With a system drag size of 4 by 4 and a click at (100, 50), the
                            // rectangle starts at (98, 48) and is 4 by 4.
                            Size dragSize = SystemInformation.DragSize;
                            // Create a rectangle using the DragSize, with the mouse position being
                            // at the center of the rectangle.
                            dragAllowedThreshold = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
                            return;
                        }
                    }
                }

                if (e.Button == MouseButtons.Right)
                {
                    // This will ensure the row right clicked on the desired row!!!!  Order is important.  Move first then change selection.
                    var hit = m_playlistGrid.HitTest(e.X, e.Y);
                    m_playlistGrid.ClearSelection();
                    m_playlistGrid.Rows[hit.RowIndex].Selected = true;
                }
            }
            catch
            {
            }
        }

        private void m_playlistGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse with Shift held keeps draggingFromGrid set; a later key press
            // clears it in MainForm_KeyDown.
            if (Control.ModifierKeys == Keys.Shift)
            {
                return;
            }
            draggingFromGrid = false;
        }

        private void MainForm_KeyUp(object sender, EventArgs e)
        {
            Keys keys = Control.ModifierKeys;
        }

        private void MainForm_KeyDown(object sender, EventArgs e)
        {
            // Any key press ends a grid drag state, including one left set by a Shift release.
            draggingFromGrid = false;
        }

        private void m_previewToolStripStatusLabel_TextChanged(object sender, EventArgs e)
        {
        }

        private void MainForm_DragOver(object sender, DragEventArgs e)
        {
        }

        public void findMissing(object sender, EventArgs e)
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                m_statusBar.FinishPreview();

                // For a non-empty computer-managed playlist it reads AllFilesExist and rebuilds
                // the grid, which recolours missing rows and updates the status text; other
                // playlists are left alone.
                if (m_playlist.Count > 0)
                {
                    if (m_playlist.IsComputerManaged)
                    {
                        bool allFound = m_playlist.AllFilesExist;
                        populateSlots();
                    }
                }
            }
            catch
            {
            }
        }

        private void RenameTrackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                m_statusBar.FinishPreview();

                // Renaming needs a playlist file that exists on disk and at least one item.
                if (File.Exists(m_playlist.PlaylistFile))
                {
                    if (m_playlist.Count > 0)
                    {
                        if (m_playlistGrid.IsCurrentCellInEditMode)
                        {
                            return;
                        }

                        DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;

                        if (selectedRows.Count > 0)
                        {
                            DataGridViewRow selectedRow = selectedRows[0];

                            DataGridViewCell fileCell = selectedRow.Cells[1];

                            // The file cell's text is cached so it can be restored, then the cell
                            // enters edit mode with all text selected; the rename is completed or
                            // undone in m_playlistGrid_CommandKeyPreview.
                            cache_nameBeforeEdit = (String)fileCell.Value;
                            m_playlistGrid.CurrentCell = fileCell;
                            m_playlistGrid.BeginEdit(false);

                            TextBox tb = m_playlistGrid.EditingControl as TextBox;
                            if (tb != null)
                            {
                                tb.SelectAll();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private bool m_playlistGrid_CommandKeyPreview(ref Message m, Keys keyData)
        {
            // Returns true when the key was handled here, so the grid does not process it again;
            // false passes the key on.
            bool done = false;
            try
            {
                // Messages other than these two key-down values pass through untouched.
                if (m.Msg != 0x100 && m.Msg != 0x104)
                {
                    return false;
                }

                if (m_playlistGrid.RowCount == 0)
                {
                    return false;
                }

                // Keys are handled only while the current cell is in edit mode. The row being
                // edited is taken as the first selected row, with its file cell and its item.
                if (m_playlistGrid.CurrentCell.IsInEditMode)
                {
                    DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;
                    DataGridViewRow selectedRow = selectedRows[0];
                    DataGridViewCell fileCell = selectedRow.Cells[1];
                    PlaylistItem slot = selectedRow.Tag as PlaylistItem;
                    TextBox tbox = null;
                    switch (keyData)
                    {
                        // Paste replaces the whole cell value with the clipboard text instead of
                        // inserting at the caret, then puts the caret at the start.
                        case Keys.V | Keys.Control:
                            if (!Clipboard.GetDataObject().GetDataPresent(DataFormats.Text)) break;
                            String text = Clipboard.GetDataObject().GetData(DataFormats.Text).ToString();
                            m_playlistGrid.CurrentCell = fileCell;
                            fileCell.Value = text;
                            m_playlistGrid.RefreshEdit();
                            tbox = m_playlistGrid.EditingControl as TextBox;
                            if (tbox != null)
                            {
                                tbox.SelectionStart = 0;
                                tbox.SelectionLength = 0;
                            }
                            done = true;
                            break;
                        // Copy puts only the selected part of the text box on the clipboard.
                        case Keys.C | Keys.Control:
                            tbox = m_playlistGrid.EditingControl as TextBox;
                            if (tbox == null) break;
                            String copyText = tbox.SelectedText;
                            Clipboard.SetText(copyText);
                            done = true;
                            break;
                        case Keys.A | Keys.Control:
                            tbox = m_playlistGrid.EditingControl as TextBox;
                            if (tbox == null) break;
                            tbox.SelectAll();
                            done = true;
                            break;
                        // Cut copies the selection and then removes it from the text by hand:
                        // "abcdef" with "cd" selected leaves "abef".
                        case Keys.X | Keys.Control:
                            tbox = m_playlistGrid.EditingControl as TextBox;
                            if (tbox == null) break;
                            String editedText = tbox.Text;
                            Clipboard.SetText(tbox.SelectedText);
                            editedText = editedText.Remove(tbox.SelectionStart, tbox.SelectionLength);
                            tbox.Text = editedText;
                            done = true;
                            break;
                        // Ctrl+B and Ctrl+W are caught but done stays false, so they still reach
                        // the grid.
                        case Keys.B | Keys.Control:
                            break;
                        case Keys.W | Keys.Control:
                            break;
                        // Home and End move the caret to the start or the end and clear any
                        // selection.
                        case Keys.Home:
                            tbox = m_playlistGrid.EditingControl as TextBox;
                            if (tbox == null) break;
                            tbox.SelectionStart = 0;
                            tbox.SelectionLength = 0;
                            done = true;
                            break;
                        case Keys.End:
                            tbox = m_playlistGrid.EditingControl as TextBox;
                            if (tbox == null) break;
                            tbox.SelectionStart = tbox.TextLength;
                            tbox.SelectionLength = 0;
                            done = true;
                            break;
                        // Return, Tab and Escape end the edit and put the grid back into full-row
                        // selection; only Return can commit a new path.
                        case Keys.Return:
                        case Keys.Tab:
                        case Keys.Escape:
                            bool editResult = m_playlistGrid.EndEdit();
                            m_playlistGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            switch (keyData)
                            {
                                case Keys.Return:
                                    using (new WaitCursor())
                                    {
                                        // Builds the new full path from what was typed. An entry
                                        // without a folder is placed next to the current file, so
                                        // editing C:\Music\a.mp3 to b.mp3 gives C:\Music\b.mp3; an
                                        // entry with a folder, such as D:\Other\c.mp3, is used as
                                        // typed.
                                        String enteredPath = (String)fileCell.Value;
                                        String enteredDir = string.IsNullOrEmpty(enteredPath) ? "" : Path.GetDirectoryName(enteredPath);
                                        String enteredFileName = Path.GetFileName(enteredPath);
                                        String newPath = "";

                                        // An entry with neither folder nor file name restores the
                                        // old text and counts as handled.
                                        if (string.IsNullOrEmpty(enteredDir) && string.IsNullOrEmpty(enteredFileName))
                                        {
                                            fileCell.Value = cache_nameBeforeEdit;
                                            editResult = m_playlistGrid.RefreshEdit();
                                            return true;
                                        }

                                        if (string.IsNullOrEmpty(enteredDir))
                                        {
                                            newPath = Path.GetDirectoryName(slot.FullPath) + "\\" + enteredPath;
                                        }
                                        else
                                        {
                                            newPath = enteredDir + "\\" + enteredFileName;
                                        }

                                        // A path equal to the current one, ignoring case, restores
                                        // the cached text and changes nothing.
                                        if (newPath.Equals(slot.FullPath, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            fileCell.Value = cache_nameBeforeEdit;
                                            editResult = m_playlistGrid.RefreshEdit();
                                            return true;
                                        }

                                        // Only the playlist entry is pointed at the new path; no
                                        // file on disk is renamed. The keepCurrentList reload then
                                        // runs the relink pass and rebuilds the grid, and the
                                        // identifiers are cleared after that reload.
                                        slot.FullPath = newPath;
                                        m_playlist.IsDirty = true;
                                        openPlaylistFile("", true);
                                        slot.Pid = Guid.Empty;
                                        slot.TrackPid = Guid.Empty;
                                    }
                                    done = true;
                                    break;

                                // Tab and Escape discard the edit by restoring the cached name.
                                case Keys.Tab:
                                case Keys.Escape:
                                    using (new WaitCursor())
                                    {
                                        fileCell.Value = cache_nameBeforeEdit;
                                        editResult = m_playlistGrid.RefreshEdit();
                                    }
                                    done = true;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
            return done;
        }

        private void AddToPlaylist(object sender, EventArgs e)
        {
            try
            {
                PlaylistItem slot = null;
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                m_statusBar.FinishPreview();

                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.CheckPathExists = true;
                openFileDialog.Filter = "All files (*.*)|*.*";
                openFileDialog.FilterIndex = 0;
                openFileDialog.Title = "Add to playlist";

                //Enable multi-select
                openFileDialog.Multiselect = true;

                // When the playlist has a file name and rows, the dialog opens in the selected
                // track's folder.
                if (!string.IsNullOrEmpty(m_playlist.PlaylistFile))
                {
                    if (m_playlistGrid.RowCount > 0)
                    {
                        DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;

                        DataGridViewRow selectedRow = selectedRows[0];
                        slot = selectedRow.Tag as PlaylistItem;
                        String dirname = slot.DirectoryName;
                        if (dirname != null)
                        {
                            openFileDialog.InitialDirectory = dirname + "\\";
                        }
                    }
                }

                DialogResult result = openFileDialog.ShowDialog(this);

                if (result == DialogResult.Cancel)
                    return; //The user escaped

                // Chosen files are appended at the end in the order the dialog returns them; paths
                // that do not exist are skipped.
                foreach (string openfile in openFileDialog.FileNames)
                {
                    if (File.Exists(openfile))
                    {
                        slot = new PlaylistItem(openfile, true);
                        m_playlist.AddItem(slot);
                    }
                }
                populateSlots();
            }
            catch
            {
            }
        }

        private void ChangeFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                m_statusBar.FinishPreview();

                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.CheckPathExists = true;
                openFileDialog.Filter = "All files (*.*)|*.*";
                openFileDialog.FilterIndex = 0;
                openFileDialog.Title = "Choose Original File";

                //Disable multi-select
                openFileDialog.Multiselect = false;

                // Works on the first selected row; whatever file is chosen replaces its path,
                // whatever its name.
                DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;

                DataGridViewRow selectedRow = selectedRows[0];
                PlaylistItem slot = selectedRow.Tag as PlaylistItem;
                String dirname = slot.DirectoryName;
                if (dirname != null)
                {
                    openFileDialog.InitialDirectory = dirname + "\\";
                }

                DialogResult result = openFileDialog.ShowDialog(this);

                if (result == DialogResult.Cancel)
                    return; //The user escaped

                if (File.Exists(openFileDialog.FileName))
                {
                    // The identifiers are cleared, the slot marked found and the playlist dirty
                    // and changed, then the grid is rebuilt with this slot still selected.
                    slot.Pid = Guid.Empty;
                    slot.TrackPid = Guid.Empty;
                    slot.FullPath = openFileDialog.FileName;
                    slot.Found = true;
                    m_playlist.IsDirty = true;
                    m_playlist.Changed = true;
                    populateSlots(slot);
                }
                m_playlistGrid.Focus();
            }
            catch
            {
            }
        }

        private void MoveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                m_statusBar.FinishPreview();

                DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;

                DataGridViewRow selectedRow = selectedRows[0];
                PlaylistItem slot = selectedRow.Tag as PlaylistItem;
                // The playlist moves the item; passing the same item to populateSlots keeps it
                // selected at its new row.
                m_playlist.MoveItemUp(slot);
                populateSlots(slot);
            }
            catch
            {
            }
        }

        private void MoveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                m_statusBar.FinishPreview();

                DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;

                DataGridViewRow selectedRow = selectedRows[0];
                PlaylistItem slot = selectedRow.Tag as PlaylistItem;
                // As with Move Up, the moved item stays selected after the rebuild.
                m_playlist.MoveItemDown(slot);
                populateSlots(slot);
            }
            catch
            {
            }
        }

        private void ControlHelpEvent(object sender, EventArgs e)
        {
            // Opens the application's help file at its default page.
            Help.ShowHelp(m_playlistGrid, "PlaylistTools.chm");
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PopAbout dlg = new PopAbout(); //Define a new form
            dlg.ShowDialog(this);
        }

        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem != null)
                {
                    // Menu items keep their hint text in Tag; an item without a string Tag sets a
                    // null preview.
                    m_statusBar.PreviewText = menuItem.Tag as string;
                }
            }
            catch
            {
            }
        }

        private void MenuStripItem_MouseLeave(object sender, EventArgs e)
        {
            m_statusBar.FinishPreview();
        }

        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Save As command saves and reopens the list; PlaylistFileRequired calls
            // SaveAs(false) instead.
            SaveAs(true);
        }

        private void SaveAs(bool reload = true)
        {
            try
            {
                m_statusBar.FinishPreview();

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "DJ PlaylistFile Files (*.m3u,*.ddl,*.txt)|*.m3u;*.ddl;*.txt";
                saveFileDialog1.FilterIndex = 0;
                saveFileDialog1.Title = "Create new Playlist";
                // No extension is added, so the typed name must already end in .ddl or .m3u;
                // SaveFileDialog_FileOk keeps the dialog open otherwise.
                saveFileDialog1.DefaultExt = "";
                saveFileDialog1.AddExtension = false;
                saveFileDialog1.OverwritePrompt = true;

                // The dialog starts in the current playlist's folder with its file name filled in;
                // for a playlist without a file both are empty.
                saveFileDialog1.InitialDirectory = !string.IsNullOrEmpty(m_playlist.PlaylistFile) ? Path.GetDirectoryName(m_playlist.PlaylistFile) : "";

                saveFileDialog1.FileName = Path.GetFileName(m_playlist.PlaylistFile);

                saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(SaveFileDialog_FileOk);

                saveFileDialog1.ShowHelp = true;
                saveFileDialog1.HelpRequest += new EventHandler(PlaylistTypeHelp);

                DialogResult result = saveFileDialog1.ShowDialog(this);

                if (result == DialogResult.Cancel)
                    return; //The user escaped

                String newFileName = saveFileDialog1.FileName;
                String newExtension = Path.GetExtension(newFileName).ToLower();
                // The extension picks the list type: .ddl gives Xml and .m3u gives M3u. Any other
                // extension, including .txt which the filter lists, ends here with a warning and
                // nothing changes.
                switch (newExtension)
                {
                    case ".ddl":
                        m_playlist.ListType = PlaylistItemList.PlaylistTypeEnum.Xml;
                        break;
                    case ".m3u":
                        m_playlist.ListType = PlaylistItemList.PlaylistTypeEnum.M3u;
                        break;
                    default:
                        WarnUnsupportedExtension();
                        return;
                }

                // The new path is assigned after the type; without reload nothing is written or
                // reopened here.
                m_playlist.PlaylistFile = newFileName;

                // With reload the list is saved under the new name and type and then read back
                // from that file, so the grid shows what was written.
                if (reload)
                {
                    m_playlist.Save(KeepBackup, false, false);
                    openPlaylistFile(newFileName, false);
                }
            }
            catch
            {
            }
        }

        private void PlaylistTypeHelp(object sender, EventArgs e)
        {
            Help.ShowHelp(m_playlistGrid, "PlaylistTools.chm", "control_play.htm");
        }

        private void SaveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                SaveFileDialog dialog = sender as SaveFileDialog;
                if (dialog != null)
                {
                    String fileName = dialog.FileName.ToLower();

                    String extension = Path.GetExtension(fileName);

                    // The name is lower-cased first, so .M3U is accepted. Cancelling FileOk keeps
                    // the dialog open for a corrected name; only .ddl and .m3u let it close.
                    switch (extension)
                    {
                        case ".ddl":
                        case ".m3u":
                            break;
                        default:
                            e.Cancel = true;
                            WarnUnsupportedExtension();
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        private void WarnUnsupportedExtension()
        {
            MessageBox.Show(this, "File not supported, please enter a supported playlist format (.ddl, .m3u)", "Fail Extension Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void RefreshMenuSelections()
        {
            try
            {
                DataGridViewSelectedRowCollection selectedRows = null;
                DataGridViewRow selectedRow = null;
                PlaylistItem slot = null;

                // All flags start false except singleSelection, so with no rows every item except
                // help ends up disabled.
                bool trackFound = false;
                bool hasTrack = false;
                bool playerAvailable = false;
                bool canMoveUp = false;
                bool canMoveDown = false;
                bool canOpenPlaylist = false;
                bool singleSelection = true;

                if (m_playlistGrid.Rows.Count > 0)
                {
                    selectedRows = m_playlistGrid.SelectedRows;

                    singleSelection = selectedRows.Count == 1;

                    selectedRow = selectedRows[0];
                    slot = selectedRow.Tag as PlaylistItem;

                    // hasTrack needs rows; trackFound also needs the item's file to be found;
                    // playerAvailable needs an existing player file; canOpenPlaylist needs a
                    // computer-managed list without unsaved changes. The first three are cleared
                    // for multi-row selections, the move and open-playlist flags are not. With
                    // three rows and only the second selected, both move flags are true.
                    trackFound = m_playlist.Count > 0 && slot.Found && m_playlistGrid.Rows.Count > 0;
                    hasTrack = m_playlist.Count > 0 && m_playlistGrid.Rows.Count > 0;
                    playerAvailable = m_playlist.Count > 0 && !String.IsNullOrEmpty(wmplayerLocation) && File.Exists(wmplayerLocation);
                    canMoveUp = hasTrack && selectedRow.Index > 0;
                    canMoveDown = hasTrack && selectedRow.Index < m_playlistGrid.RowCount - 1;
                    canOpenPlaylist = hasTrack && m_playlist.IsComputerManaged && !m_playlist.IsDirty;
                    trackFound &= singleSelection;
                    hasTrack &= singleSelection;
                    playerAvailable &= singleSelection;
                }

                // Items are looked up by Name in the Track menu and then in the context menu; the
                // copies share names, so each pair gets the same state. All lookups run inside one
                // try, so an exception at any line leaves the items after it unchanged.
                trackMenu.DropDownItems["ReSampleSelectedTrackToolStripMenuItem"].Enabled = trackFound;
                trackMenu.DropDownItems["BackToFileManagerToolStripMenuItem"].Enabled = canOpenPlaylist;
                trackMenu.DropDownItems["playThisSongToolStripMenuItem"].Enabled = playerAvailable;
                trackMenu.DropDownItems["helpToolStripMenuItem"].Enabled = true;
                trackMenu.DropDownItems["clearAllMissingTracksToolStripMenuItem"].Enabled = hasTrack;
                trackMenu.DropDownItems["addSelectionAndTrackToolStripMenuItem"].Enabled = hasTrack;
                trackMenu.DropDownItems["addTracksToolStripMenuItem"].Enabled = hasTrack;
                trackMenu.DropDownItems["renameTrackToolStripMenuItem"].Enabled = hasTrack;
                trackMenu.DropDownItems["cutSelectedTrackToolStripMenuItem"].Enabled = hasTrack;
                trackMenu.DropDownItems["copySelectedTrackToolStripMenuItem"].Enabled = hasTrack;
                trackMenu.DropDownItems["removeTracksToolStripMenuItem"].Enabled = playerAvailable;
                trackMenu.DropDownItems["UpThisTrackToolStripMenuItem"].Enabled = canMoveUp;
                trackMenu.DropDownItems["DownThisTrackToolStripMenuItem"].Enabled = canMoveDown;
                trackMenu.DropDownItems["exploreTrackToolStripMenuItem"].Enabled = trackFound;
                trackMenu.DropDownItems["openTrackToolStripMenuItem"].Enabled = trackFound;

                contextMenuStrip1.Items["ReSampleSelectedTrackToolStripMenuItem"].Enabled = trackFound;
                contextMenuStrip1.Items["BackToFileManagerToolStripMenuItem"].Enabled = canOpenPlaylist;
                contextMenuStrip1.Items["playThisSongToolStripMenuItem"].Enabled = playerAvailable;
                contextMenuStrip1.Items["helpToolStripMenuItem"].Enabled = true;
                contextMenuStrip1.Items["clearAllMissingTracksToolStripMenuItem"].Enabled = hasTrack;
                contextMenuStrip1.Items["addSelectionAndTrackToolStripMenuItem"].Enabled = hasTrack;
                contextMenuStrip1.Items["addTracksToolStripMenuItem"].Enabled = hasTrack;
                contextMenuStrip1.Items["renameTrackToolStripMenuItem"].Enabled = hasTrack;
                contextMenuStrip1.Items["cutSelectedTrackToolStripMenuItem"].Enabled = hasTrack;
                contextMenuStrip1.Items["copySelectedTrackToolStripMenuItem"].Enabled = hasTrack;
                contextMenuStrip1.Items["removeTracksToolStripMenuItem"].Enabled = playerAvailable;
                contextMenuStrip1.Items["UpThisTrackToolStripMenuItem"].Enabled = canMoveUp;
                contextMenuStrip1.Items["DownThisTrackToolStripMenuItem"].Enabled = canMoveDown;
                contextMenuStrip1.Items["exploreTrackToolStripMenuItem"].Enabled = trackFound;
                contextMenuStrip1.Items["openTrackToolStripMenuItem"].Enabled = trackFound;
            }
            catch
            {
            }
        }

        private void MyContextMenu_Opening(Object sender, CancelEventArgs e)
        {
            // Item states are recomputed just before the context menu appears.
            RefreshMenuSelections();
        }

        private void DirectoryExplore_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                m_statusBar.FinishPreview();

                DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;

                if (selectedRows.Count > 0)
                {
                    DataGridViewRow selectedRow = selectedRows[0];
                    PlaylistItem slot = selectedRow.Tag as PlaylistItem;

                    String explorer = "explorer";
                    // Explorer's /e,/select, switch opens a window with the track's file selected;
                    // it is started only for a found slot.
                    String arguments = "/e,/select," + slot.FullPath;

                    if (slot.Found)
                    {
                        Process.Start(explorer, arguments);
                    }
                }
            }
            catch
            {
            }
        }

        private void FileExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                m_statusBar.FinishPreview();

                String explorer = "explorer";

                // The same switch for the playlist file, started only when that file exists.
                String arguments = "/e,/select," + m_playlist.PlaylistFile;

                if (File.Exists(m_playlist.PlaylistFile))
                {
                    Process.Start(explorer, arguments);
                }
            }
            catch
            {
            }
        }

        private void RemoveDuplicatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool removedAny = false;
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                m_statusBar.FinishPreview();

                // Walks from the end, so removing an item never shifts an index still to be
                // visited. It relies on the Duplicate flags set by MarkDuplicates during the last
                // populateSlots, and the grid is rebuilt only when something was removed.
                for (int index = m_playlist.Count - 1; index >= 0; index--)
                {
                    if (m_playlist[index].Duplicate)
                    {
                        m_playlist.RemoveItemAt(index);
                        removedAny = true;
                    }
                }

                if (removedAny)
                {
                    populateSlots();
                }
            }
            catch
            {
            }
        }

        private void FileMenu_DropDownOpening(object sender, EventArgs e)
        {
            RefreshFileMenu();
        }

        private void RefreshFileMenu()
        {
            // Save, open-in-program and show-in-file-manager need only a file name and are enabled
            // even when the file is not on disk; this also overrides the state PlaylistTypeChanged
            // gave the open-in-program item.
            bool hasPlaylistFile = !string.IsNullOrEmpty(m_playlist.PlaylistFile);
            saveToolStripMenuItem.Enabled = hasPlaylistFile;
            openInProgramToolStripMenuItem.Enabled = hasPlaylistFile;
            showPlaylistInFileManagerToolStripMenuItem.Enabled = hasPlaylistFile;
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A cancelled save prompt keeps the current list; otherwise the list is cleared and
            // the empty grid shown.
            DialogResult dr = ConfirmSaveChanges();
            if (dr == DialogResult.Cancel)
            {
                return;
            }
            m_playlist.ClearPlaylist();
            populateSlots();
        }

        private object findFirstSelectedRow(bool tsongslot)
        {
            // Returns the first selected row after clearing the selection, or null when there are
            // no rows; highlightSlot selects a row returned this way again and repaints the grid.
            if (m_playlistGrid.RowCount > 0)
            {
                DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;
                DataGridViewRow row = selectedRows[0];
                m_playlistGrid.ClearSelection();

                return row;
            }
            return null;
        }

        private void highlightSlot(Object slotPointer)
        {
            DataGridViewRow row = slotPointer as DataGridViewRow;
            if (row != null)
            {
                row.Selected = true;
                m_playlistGrid.Refresh();
            }
        }

        private void CheckForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts the timer instead of checking here, so the check runs from a later Tick after
            // this menu handler has returned.
            updateTimer.Enabled = true;
        }

        private void UpdateTimer_Tick(Object sender, EventArgs e)
        {
            // Disabling the timer first makes each click run a single check.
            updateTimer.Enabled = false;
            using (WaitCursor wc = new WaitCursor())
            {
                UpdateChecker checker = new UpdateChecker(this.ProductVersion, "https://updates.example/playlisttools/version.xml", "https://updates.example/playlisttools/", "Playlist Tools", "PlaylistTools");
                checker.CheckStateChanged += new UpdateChecker.CheckStateHandler(UpdateStatusChanged);
                checker.CheckForUpdate(true);
                // CheckForUpdate returns before this line, so status events are taken only during
                // the check.
                checker.CheckStateChanged -= new UpdateChecker.CheckStateHandler(UpdateStatusChanged);
            }
        }

        private void UpdateStatusChanged(UpdateChecker.CheckState state)
        {
            // Started shows the checking message; every other state ends the preview.
            if (state == UpdateChecker.CheckState.Started)
            {
                m_statusBar.PreviewText = "Checking for updates...";
                return;
            }
            m_statusBar.FinishPreview();
        }

        private void DetectBeats()
        {
            try
            {
                if (m_playlistGrid.IsCurrentCellInEditMode)
                {
                    return;
                }

                // Works on the track of the first selected row.
                DataGridViewSelectedRowCollection selectedRows = m_playlistGrid.SelectedRows;
                DataGridViewRow selectedRow = selectedRows[0];
                PlaylistItem slot = selectedRow.Tag as PlaylistItem;

                if (slot == null)
                {
                    return;
                }

                // Clears the previous run's positions; OnBeat adds to this list during the decode
                // below.
                beatPositions.Clear();

                // Suggested output: the track path with its extension replaced, so
                // C:\Music\song.mp3 gives C:\Music\song.debug.txt.
                beatFileOut = Path.ChangeExtension(slot.FullPath, ".debug.txt");

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "All files (*.*)|*.*";
                saveFileDialog1.FilterIndex = 0;
                saveFileDialog1.Title = "str_Channel_Effects_Save";
                saveFileDialog1.DefaultExt = ".debug.txt";
                saveFileDialog1.AddExtension = false;
                saveFileDialog1.OverwritePrompt = true;
                // The dialog opens in the last beat folder, or in the track's own folder when none
                // is known.
                saveFileDialog1.InitialDirectory = !String.IsNullOrEmpty(beatFileFolder) ? beatFileFolder : Path.GetDirectoryName(slot.FullPath);
                saveFileDialog1.FileName = beatFileOut;

                DialogResult result = saveFileDialog1.ShowDialog(this);

                if (result == DialogResult.Cancel)
                    return; //The user escaped

                // Processes pending window messages so the form repaints after the dialog closes,
                // before the decode keeps the UI thread busy.
                Application.DoEvents();

                // Choosing the track itself as the output, compared case-insensitively, ends the
                // run without writing anything.
                if (saveFileDialog1.FileName.ToLower().Equals(slot.FullPath.ToLower()))
                {
                    return;
                }

                beatFileOut = saveFileDialog1.FileName;
                // The chosen folder becomes the default for the next run and is saved with the
                // other settings.
                beatFileFolder = Path.GetDirectoryName(saveFileDialog1.FileName);

                // Opens the whole file, offset 0 and length 0, as a decode-only stream that is
                // read without being played.
                int stream = Bass.BASS_StreamCreateFile(slot.FullPath, 0L, 0L, BASSFlag.BASS_STREAM_DECODE);

                if (stream != 0)
                {
                    using (WaitCursor wc = new WaitCursor())
                    {
                        m_statusBar.PreviewText = "Detecting Possible BPM!";

                        // The same delegate is given to the callback setter and to BeatDecodeGet;
                        // each detected beat reaches OnBeat.
                        BPMBEATPROC beatProc = new BPMBEATPROC(OnBeat);

                        BassFx.BASS_FX_BPM_BeatCallbackSet(stream, beatProc, IntPtr.Zero);

                        // The BPM search range and window length come from the BPM parameters
                        // dialog.
                        BassFx.BASS_FX_BPM_BeatSetParameters(stream, ang_startbpm, ang_stopbpm, ang_windowsecs);

                        // The decode range is 0 to 3600 seconds by default; with FullFile off it
                        // is ang_shift to ang_length.
                        double startSeconds = 0.0;
                        double endSeconds = 3600.0;

                        if (!ang_fullfile)
                        {
                            startSeconds = ang_shift;
                            endSeconds = ang_length;
                        }

                        BassFx.BASS_FX_BPM_BeatDecodeGet(stream, startSeconds, endSeconds, BASSFXBpm.BASS_FX_BPM_DEFAULT, beatProc, IntPtr.Zero);

                        // The beat detector on the stream is released before the stream itself is
                        // freed.
                        BassFx.BASS_FX_BPM_BeatFree(stream);
                    }
                }
                else
                {
                    Console.WriteLine("smaple loaded failed with {0}", Bass.BASS_ErrorGetCode());
                }
                // StreamFree runs on both branches; when creation failed the handle is 0.
                Bass.BASS_StreamFree(stream);

                // The file is written even when the stream could not be opened, and then has no
                // lines.
                File.WriteAllLines(beatFileOut, beatPositions.ToArray());
            }
            catch (Exception)
            {
            }
            finally
            {
                m_statusBar.FinishPreview();
            }
        }

        private void OnBeat(Int32 handle, double beat, IntPtr user)
        {
            // Each beat is stored as text in the current culture's number format, so 12.5 may be
            // written as 12,5.
            beatPositions.Add(beat.ToString());
        }

        private void DetectBeatsToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            DetectBeats();
        }

        private void BPM_Parameters_Click(object sender, EventArgs e)
        {
            BpmParametersDialog frmOptions = null;
            try
            {
                try
                {
                    frmOptions = new BpmParametersDialog();

                    frmOptions.StartBpm = ang_startbpm;
                    frmOptions.StopBpm = ang_stopbpm;
                    frmOptions.WindowSeconds = ang_windowsecs;

                    frmOptions.FullFile = ang_fullfile;

                    frmOptions.Shift = ang_shift;
                    frmOptions.Length = ang_length;

                    // Values are copied back only on OK; they reach the disk with the other
                    // settings when the form closes, not here.
                    DialogResult result = frmOptions.ShowDialog(this);
                    if (result == DialogResult.Cancel)
                    {
                        return; //The user escaped
                    }

                    ang_startbpm = frmOptions.StartBpm;
                    ang_stopbpm = frmOptions.StopBpm;
                    ang_windowsecs = frmOptions.WindowSeconds;

                    ang_fullfile = frmOptions.FullFile;

                    ang_shift = frmOptions.Shift;
                    ang_length = frmOptions.Length;
                }
                catch
                {
                }
            }
            finally
            {
                if (frmOptions != null)
                {
                    frmOptions.Close();
                    frmOptions = null;
                }
            }
        }

        /// <summary>
        /// Set by MainForm_DragEnter: DRAGTYPE_PLAYLISTFILE for a single playlist file, which
        /// MainForm_DragDrop opens; DRAGTYPE_FROMWMP for a set of supported track files, which it
        /// adds to the list; DRAGTYPE_NONE for anything else and after every handled drop.
        /// </summary>
        private enum DRAGTYPE
        {
            DRAGTYPE_NONE = 0,
            DRAGTYPE_PLAYLISTFILE = 1,
            DRAGTYPE_FROMWMP = 2,
        }
    }
}
