namespace PlaylistTools
{
    partial class NH
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.typeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.m_previewToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_totalsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_playlistGrid = new PlaylistTools.DragDropDataGridView();
            this.trackColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bpmColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_playlistGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.saveasToolStripMenuItem,
            this.toolStripMenuItem24,
            this.toolStripMenuItem28});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.MouseEnter += new System.EventHandler(this.menuStrip_MouseEnter);
            this.menuStrip1.MouseLeave += new System.EventHandler(this.menuStrip_MouseLeave);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripSeparator1,
            this.toolStripMenuItem6,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripSeparator2,
            this.typeToolStripMenuItem,
            this.toolStripMenuItem23,
            this.toolStripSeparator3,
            this.toolStripMenuItem7});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItem1.Text = "&File";
            this.toolStripMenuItem1.DropDownOpening += new System.EventHandler(this.FileMenu_DropDownOpening);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.toolStripMenuItem2.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItem2.Text = "&New";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.toolStripMenuItem3.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItem3.Text = "&Open...";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(287, 6);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.toolStripMenuItem6.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItem6.Text = "&Save";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.SaveToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.toolStripMenuItem4.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItem4.Text = "Save &As...";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItem5.Text = "Save as M3U&8 for the Media Player";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.WindowsMediaToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(287, 6);
            // 
            // typeToolStripMenuItem
            // 
            this.typeToolStripMenuItem.Name = "typeToolStripMenuItem";
            this.typeToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.typeToolStripMenuItem.Text = "Open in Associated &Program";
            this.typeToolStripMenuItem.Click += new System.EventHandler(this.MenuStrip4_Click);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItem23.Text = "Show Playlist in File &Manager";
            this.toolStripMenuItem23.Click += new System.EventHandler(this.FileExplorer_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(287, 6);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItem7.Text = "E&xit";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // saveasToolStripMenuItem
            // 
            this.saveasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripSeparator4,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.toolStripSeparator5,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripSeparator6,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18,
            this.toolStripSeparator7,
            this.toolStripMenuItem19,
            this.toolStripMenuItem20,
            this.toolStripMenuItem21,
            this.toolStripSeparator8,
            this.toolStripMenuItem22});
            this.saveasToolStripMenuItem.Name = "saveasToolStripMenuItem";
            this.saveasToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.saveasToolStripMenuItem.Text = "&Track";
            this.saveasToolStripMenuItem.DropDownOpening += new System.EventHandler(this.TrackMenu_DropDownOpening);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "openTrackToolStripMenuItem";
            this.toolStripMenuItem8.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Return)));
            this.toolStripMenuItem8.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem8.Tag = "Open the selected track in the program associated with its file type.";
            this.toolStripMenuItem8.Text = "&Open Track";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.BrowseToolStripMenuItem_Click);
            this.toolStripMenuItem8.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem8.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "exploreTrackToolStripMenuItem";
            this.toolStripMenuItem9.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.toolStripMenuItem9.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem9.Tag = "Show the selected track in the file manager.";
            this.toolStripMenuItem9.Text = "&Explore to Track";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.DirectoryExplore_Click);
            this.toolStripMenuItem9.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem9.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "playThisSongToolStripMenuItem";
            this.toolStripMenuItem10.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.toolStripMenuItem10.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem10.Tag = "Play the selected track in the media player chosen in Options.";
            this.toolStripMenuItem10.Text = "&Play in Media Player";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.MenuStripCopySongsto_Click);
            this.toolStripMenuItem10.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem10.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(259, 6);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "renameTrackToolStripMenuItem";
            this.toolStripMenuItem11.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.toolStripMenuItem11.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem11.Tag = "Edit the file name of the selected track. Enter applies it, Tab or Escape puts the old name back.";
            this.toolStripMenuItem11.Text = "&Rename Track";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            this.toolStripMenuItem11.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem11.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "cutSelectedTrackToolStripMenuItem";
            this.toolStripMenuItem12.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.toolStripMenuItem12.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem12.Tag = "Remove the selected track from the playlist, after you confirm.";
            this.toolStripMenuItem12.Text = "Re&move Track";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.MenuStripInsertSongs_Click);
            this.toolStripMenuItem12.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem12.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "addTracksToolStripMenuItem";
            this.toolStripMenuItem13.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.toolStripMenuItem13.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem13.Tag = "Add one or more files to the end of the playlist.";
            this.toolStripMenuItem13.Text = "&Add Tracks...";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.AddToPlaylist);
            this.toolStripMenuItem13.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem13.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "addSelectionAndTrackToolStripMenuItem";
            this.toolStripMenuItem14.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.toolStripMenuItem14.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem14.Tag = "Choose another file for the selected track.";
            this.toolStripMenuItem14.Text = "&Change File...";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.ChangeFileToolStripMenuItem_Click);
            this.toolStripMenuItem14.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem14.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(259, 6);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "UpThisTrackToolStripMenuItem";
            this.toolStripMenuItem15.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.toolStripMenuItem15.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem15.Tag = "Move the selected track one place up.";
            this.toolStripMenuItem15.Text = "Move &Up";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.VP_SLOT_TO_UP_Click);
            this.toolStripMenuItem15.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem15.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "DownThisTrackToolStripMenuItem";
            this.toolStripMenuItem16.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.toolStripMenuItem16.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem16.Tag = "Move the selected track one place down.";
            this.toolStripMenuItem16.Text = "Move &Down";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.m_playlist_down_Click);
            this.toolStripMenuItem16.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem16.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(259, 6);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "clearAllMissingTracksToolStripMenuItem";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem17.Tag = "Look for missing tracks in the library folders and relink them. Hold Ctrl to search for every track again.";
            this.toolStripMenuItem17.Text = "Update &Missing Tracks";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.UpdateMissingToolStripMenuItem_Click);
            this.toolStripMenuItem17.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem17.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "removeTracksToolStripMenuItem";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem18.Tag = "Remove every track that is marked as a duplicate.";
            this.toolStripMenuItem18.Text = "Remove D&uplicates";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.RemoveDuplicatesToolStripMenuItem_Click);
            this.toolStripMenuItem18.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem18.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(259, 6);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "copySelectedTrackToolStripMenuItem";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem19.Tag = "Copy all tracks of the playlist to a folder, dated in playlist order.";
            this.toolStripMenuItem19.Text = "&Copy Tracks to Folder...";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.CopyTracksToFolder_Click);
            this.toolStripMenuItem19.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem19.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "ReSampleSelectedTrackToolStripMenuItem";
            this.toolStripMenuItem20.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.toolStripMenuItem20.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem20.Tag = "Detect the beats of the selected track and write their positions to a text file.";
            this.toolStripMenuItem20.Text = "Detect &Beats...";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.BPM_Click);
            this.toolStripMenuItem20.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem20.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "BackToFileManagerToolStripMenuItem";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem21.Tag = "Open the saved playlist in the program associated with its type.";
            this.toolStripMenuItem21.Text = "Open Playlist in DJ &Software";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.MenuStrip4_Click);
            this.toolStripMenuItem21.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem21.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(259, 6);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "helpToolStripMenuItem";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem22.Tag = "Show the help file.";
            this.toolStripMenuItem22.Text = "&Help";
            this.toolStripMenuItem22.Click += new System.EventHandler(this.ControlHelpEvent);
            this.toolStripMenuItem22.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.toolStripMenuItem22.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem25,
            this.toolStripSeparator9,
            this.toolStripMenuItem26,
            this.toolStripMenuItem27});
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(48, 20);
            this.toolStripMenuItem24.Text = "T&ools";
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.toolStripMenuItem25.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem25.Text = "&Find Missing Tracks";
            this.toolStripMenuItem25.Click += new System.EventHandler(this.findMissing);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem26.Text = "&Options...";
            this.toolStripMenuItem26.Click += new System.EventHandler(this.MenuStripSetup_Click);
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem27.Text = "&BPM Parameters...";
            this.toolStripMenuItem27.Click += new System.EventHandler(this.BPM_Parameters_Click);
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem29,
            this.toolStripSeparator10,
            this.toolStripMenuItem30});
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItem28.Text = "&Help";
            // 
            // toolStripMenuItem29
            // 
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem29.Text = "Check for &Updates";
            this.toolStripMenuItem29.Click += new System.EventHandler(this.Preview_Timer_Tick);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripMenuItem30
            // 
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem30.Text = "&About Playlist Tools";
            this.toolStripMenuItem30.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_previewToolStripStatusLabel,
            this.m_totalsStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 439);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.MouseEnter += new System.EventHandler(this.statusStrip_MouseEnter);
            this.statusStrip1.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
            // 
            // m_previewToolStripStatusLabel
            // 
            this.m_previewToolStripStatusLabel.Name = "m_previewToolStripStatusLabel";
            this.m_previewToolStripStatusLabel.Size = new System.Drawing.Size(769, 17);
            this.m_previewToolStripStatusLabel.Spring = true;
            this.m_previewToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_previewToolStripStatusLabel.TextChanged += new System.EventHandler(this.TestPopText);
            // 
            // m_totalsStatusLabel
            // 
            this.m_totalsStatusLabel.Name = "m_totalsStatusLabel";
            this.m_totalsStatusLabel.Size = new System.Drawing.Size(0, 17);
            this.m_totalsStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_playlistGrid
            // 
            this.m_playlistGrid.AllowMultiRowDrag = true;
            this.m_playlistGrid.AllowUserToAddRows = false;
            this.m_playlistGrid.AllowUserToDeleteRows = false;
            this.m_playlistGrid.AllowUserToResizeRows = false;
            this.m_playlistGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_playlistGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.trackColumn,
            this.fileColumn,
            this.bpmColumn,
            this.folderColumn});
            this.m_playlistGrid.ContextMenuStrip = this.contextMenuStrip1;
            this.m_playlistGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_playlistGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_playlistGrid.Location = new System.Drawing.Point(0, 24);
            this.m_playlistGrid.Name = "m_playlistGrid";
            this.m_playlistGrid.RowHeadersVisible = false;
            this.m_playlistGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_playlistGrid.Size = new System.Drawing.Size(784, 415);
            this.m_playlistGrid.TabIndex = 1;
            this.m_playlistGrid.DragStart += new PlaylistTools.DragDropDataGridView.DragStartHandler(this.MouseMove_Handler);
            this.m_playlistGrid.CommandKeyPreview += new PlaylistTools.DragDropDataGridView.CommandKeyHandler(this.parsePlaylistMenuKeyDown);
            this.m_playlistGrid.DoubleClick += new System.EventHandler(this.m_playlistGrid_DoubleClick);
            this.m_playlistGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_playlistGrid_DragDrop);
            this.m_playlistGrid.DragOver += new System.Windows.Forms.DragEventHandler(this.m_playlistGrid_DragOver);
            this.m_playlistGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RemoveHendles_MouseDown);
            this.m_playlistGrid.MouseEnter += new System.EventHandler(this.playlistGrid_MouseEnter);
            this.m_playlistGrid.MouseLeave += new System.EventHandler(this.playlistGrid_MouseLeave);
            this.m_playlistGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_playlistGrid_MouseUp);
            this.m_playlistGrid.SelectionChanged += new System.EventHandler(this.TrackMenu_DropDownOpening);
            this.m_playlistGrid.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ControlHelpEvent);
            // 
            // trackColumn
            // 
            this.trackColumn.HeaderText = "#";
            this.trackColumn.Name = "VP_TRACK";
            this.trackColumn.ReadOnly = true;
            this.trackColumn.Width = 50;
            // 
            // fileColumn
            // 
            this.fileColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fileColumn.HeaderText = "File";
            this.fileColumn.Name = "VP_FILE";
            // 
            // bpmColumn
            // 
            this.bpmColumn.HeaderText = "BPM";
            this.bpmColumn.Name = "VP_BPM";
            this.bpmColumn.ReadOnly = true;
            this.bpmColumn.Width = 60;
            // 
            // folderColumn
            // 
            this.folderColumn.HeaderText = "Folder";
            this.folderColumn.Name = "VP_FOLDER";
            this.folderColumn.ReadOnly = true;
            this.folderColumn.Width = 300;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.MyContextMenu_Opening);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PlaylistTools.chm";
            // 
            // updateTimer
            // 
            this.updateTimer.Interval = 500;
            this.updateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // NH
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.m_playlistGrid);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "NH";
            this.Text = "Playlist Tools";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NH_FormClosing);
            this.Load += new System.EventHandler(this.NH_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ControlHelpEvent);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.NH_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.NH_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.NH_DragOver);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NH_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NH_KeyUp);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_playlistGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
    }
}
