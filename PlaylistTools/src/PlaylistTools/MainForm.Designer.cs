namespace PlaylistTools
{
    partial class MainForm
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
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsM3u8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.openInProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPlaylistInFileManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trackMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openTrackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exploreTrackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playTrackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.renameTrackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeTrackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTracksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.updateMissingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeDuplicatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.copyTracksToFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detectBeatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openInDjSoftwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.findMissingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bpmParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.fileMenu,
            this.trackMenu,
            this.toolsMenu,
            this.helpMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.MouseEnter += new System.EventHandler(this.menuStrip_MouseEnter);
            this.menuStrip1.MouseLeave += new System.EventHandler(this.menuStrip_MouseLeave);
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.saveAsM3u8ToolStripMenuItem,
            this.toolStripSeparator2,
            this.openInProgramToolStripMenuItem,
            this.showPlaylistInFileManagerToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileMenu.Name = "toolStripMenuItem1";
            this.fileMenu.Size = new System.Drawing.Size(37, 20);
            this.fileMenu.Text = "&File";
            this.fileMenu.DropDownOpening += new System.EventHandler(this.FileMenu_DropDownOpening);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "toolStripMenuItem2";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "toolStripMenuItem3";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(287, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "toolStripMenuItem6";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "toolStripMenuItem4";
            this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
            // 
            // saveAsM3u8ToolStripMenuItem
            // 
            this.saveAsM3u8ToolStripMenuItem.Name = "toolStripMenuItem5";
            this.saveAsM3u8ToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.saveAsM3u8ToolStripMenuItem.Text = "Save as M3U&8 for the Media Player";
            this.saveAsM3u8ToolStripMenuItem.Click += new System.EventHandler(this.SaveAsM3u8ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(287, 6);
            // 
            // openInProgramToolStripMenuItem
            // 
            this.openInProgramToolStripMenuItem.Name = "typeToolStripMenuItem";
            this.openInProgramToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.openInProgramToolStripMenuItem.Text = "Open in Associated &Program";
            this.openInProgramToolStripMenuItem.Click += new System.EventHandler(this.OpenPlaylistInProgram_Click);
            // 
            // showPlaylistInFileManagerToolStripMenuItem
            // 
            this.showPlaylistInFileManagerToolStripMenuItem.Name = "toolStripMenuItem23";
            this.showPlaylistInFileManagerToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.showPlaylistInFileManagerToolStripMenuItem.Text = "Show Playlist in File &Manager";
            this.showPlaylistInFileManagerToolStripMenuItem.Click += new System.EventHandler(this.FileExplorer_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(287, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "toolStripMenuItem7";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // trackMenu
            // 
            this.trackMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openTrackToolStripMenuItem,
            this.exploreTrackToolStripMenuItem,
            this.playTrackToolStripMenuItem,
            this.toolStripSeparator4,
            this.renameTrackToolStripMenuItem,
            this.removeTrackToolStripMenuItem,
            this.addTracksToolStripMenuItem,
            this.changeFileToolStripMenuItem,
            this.toolStripSeparator5,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripSeparator6,
            this.updateMissingToolStripMenuItem,
            this.removeDuplicatesToolStripMenuItem,
            this.toolStripSeparator7,
            this.copyTracksToFolderToolStripMenuItem,
            this.detectBeatsToolStripMenuItem,
            this.openInDjSoftwareToolStripMenuItem,
            this.toolStripSeparator8,
            this.helpToolStripMenuItem});
            this.trackMenu.Name = "saveasToolStripMenuItem";
            this.trackMenu.Size = new System.Drawing.Size(46, 20);
            this.trackMenu.Text = "&Track";
            this.trackMenu.DropDownOpening += new System.EventHandler(this.TrackMenu_DropDownOpening);
            // 
            // openTrackToolStripMenuItem
            // 
            this.openTrackToolStripMenuItem.Name = "openTrackToolStripMenuItem";
            this.openTrackToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Return)));
            this.openTrackToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.openTrackToolStripMenuItem.Tag = "Open the selected track in the program associated with its file type.";
            this.openTrackToolStripMenuItem.Text = "&Open Track";
            this.openTrackToolStripMenuItem.Click += new System.EventHandler(this.OpenTrackToolStripMenuItem_Click);
            this.openTrackToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.openTrackToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // exploreTrackToolStripMenuItem
            // 
            this.exploreTrackToolStripMenuItem.Name = "exploreTrackToolStripMenuItem";
            this.exploreTrackToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.exploreTrackToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.exploreTrackToolStripMenuItem.Tag = "Show the selected track in the file manager.";
            this.exploreTrackToolStripMenuItem.Text = "&Explore to Track";
            this.exploreTrackToolStripMenuItem.Click += new System.EventHandler(this.DirectoryExplore_Click);
            this.exploreTrackToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.exploreTrackToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // playTrackToolStripMenuItem
            // 
            this.playTrackToolStripMenuItem.Name = "playThisSongToolStripMenuItem";
            this.playTrackToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.playTrackToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.playTrackToolStripMenuItem.Tag = "Play the selected track in the media player chosen in Options.";
            this.playTrackToolStripMenuItem.Text = "&Play in Media Player";
            this.playTrackToolStripMenuItem.Click += new System.EventHandler(this.PlayTrackToolStripMenuItem_Click);
            this.playTrackToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.playTrackToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(259, 6);
            // 
            // renameTrackToolStripMenuItem
            // 
            this.renameTrackToolStripMenuItem.Name = "renameTrackToolStripMenuItem";
            this.renameTrackToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.renameTrackToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.renameTrackToolStripMenuItem.Tag = "Edit the file name of the selected track. Enter applies it, Tab or Escape puts the old name back.";
            this.renameTrackToolStripMenuItem.Text = "&Rename Track";
            this.renameTrackToolStripMenuItem.Click += new System.EventHandler(this.RenameTrackToolStripMenuItem_Click);
            this.renameTrackToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.renameTrackToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // removeTrackToolStripMenuItem
            // 
            this.removeTrackToolStripMenuItem.Name = "cutSelectedTrackToolStripMenuItem";
            this.removeTrackToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.removeTrackToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.removeTrackToolStripMenuItem.Tag = "Remove the selected track from the playlist, after you confirm.";
            this.removeTrackToolStripMenuItem.Text = "Re&move Track";
            this.removeTrackToolStripMenuItem.Click += new System.EventHandler(this.RemoveTrackToolStripMenuItem_Click);
            this.removeTrackToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.removeTrackToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // addTracksToolStripMenuItem
            // 
            this.addTracksToolStripMenuItem.Name = "addTracksToolStripMenuItem";
            this.addTracksToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.addTracksToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.addTracksToolStripMenuItem.Tag = "Add one or more files to the end of the playlist.";
            this.addTracksToolStripMenuItem.Text = "&Add Tracks...";
            this.addTracksToolStripMenuItem.Click += new System.EventHandler(this.AddToPlaylist);
            this.addTracksToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.addTracksToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // changeFileToolStripMenuItem
            // 
            this.changeFileToolStripMenuItem.Name = "addSelectionAndTrackToolStripMenuItem";
            this.changeFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.changeFileToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.changeFileToolStripMenuItem.Tag = "Choose another file for the selected track.";
            this.changeFileToolStripMenuItem.Text = "&Change File...";
            this.changeFileToolStripMenuItem.Click += new System.EventHandler(this.ChangeFileToolStripMenuItem_Click);
            this.changeFileToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.changeFileToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(259, 6);
            // 
            // moveUpToolStripMenuItem
            // 
            this.moveUpToolStripMenuItem.Name = "UpThisTrackToolStripMenuItem";
            this.moveUpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.moveUpToolStripMenuItem.Tag = "Move the selected track one place up.";
            this.moveUpToolStripMenuItem.Text = "Move &Up";
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.MoveUpToolStripMenuItem_Click);
            this.moveUpToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.moveUpToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.Name = "DownThisTrackToolStripMenuItem";
            this.moveDownToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.moveDownToolStripMenuItem.Tag = "Move the selected track one place down.";
            this.moveDownToolStripMenuItem.Text = "Move &Down";
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.MoveDownToolStripMenuItem_Click);
            this.moveDownToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.moveDownToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(259, 6);
            // 
            // updateMissingToolStripMenuItem
            // 
            this.updateMissingToolStripMenuItem.Name = "clearAllMissingTracksToolStripMenuItem";
            this.updateMissingToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.updateMissingToolStripMenuItem.Tag = "Look for missing tracks in the library folders and relink them. Hold Ctrl to search for every track again.";
            this.updateMissingToolStripMenuItem.Text = "Update &Missing Tracks";
            this.updateMissingToolStripMenuItem.Click += new System.EventHandler(this.UpdateMissingToolStripMenuItem_Click);
            this.updateMissingToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.updateMissingToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // removeDuplicatesToolStripMenuItem
            // 
            this.removeDuplicatesToolStripMenuItem.Name = "removeTracksToolStripMenuItem";
            this.removeDuplicatesToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.removeDuplicatesToolStripMenuItem.Tag = "Remove every track that is marked as a duplicate.";
            this.removeDuplicatesToolStripMenuItem.Text = "Remove D&uplicates";
            this.removeDuplicatesToolStripMenuItem.Click += new System.EventHandler(this.RemoveDuplicatesToolStripMenuItem_Click);
            this.removeDuplicatesToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.removeDuplicatesToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(259, 6);
            // 
            // copyTracksToFolderToolStripMenuItem
            // 
            this.copyTracksToFolderToolStripMenuItem.Name = "copySelectedTrackToolStripMenuItem";
            this.copyTracksToFolderToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.copyTracksToFolderToolStripMenuItem.Tag = "Copy all tracks of the playlist to a folder, dated in playlist order.";
            this.copyTracksToFolderToolStripMenuItem.Text = "&Copy Tracks to Folder...";
            this.copyTracksToFolderToolStripMenuItem.Click += new System.EventHandler(this.CopyTracksToFolder_Click);
            this.copyTracksToFolderToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.copyTracksToFolderToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // detectBeatsToolStripMenuItem
            // 
            this.detectBeatsToolStripMenuItem.Name = "ReSampleSelectedTrackToolStripMenuItem";
            this.detectBeatsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.detectBeatsToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.detectBeatsToolStripMenuItem.Tag = "Detect the beats of the selected track and write their positions to a text file.";
            this.detectBeatsToolStripMenuItem.Text = "Detect &Beats...";
            this.detectBeatsToolStripMenuItem.Click += new System.EventHandler(this.DetectBeatsToolStripMenuItem_Click);
            this.detectBeatsToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.detectBeatsToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // openInDjSoftwareToolStripMenuItem
            // 
            this.openInDjSoftwareToolStripMenuItem.Name = "BackToFileManagerToolStripMenuItem";
            this.openInDjSoftwareToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.openInDjSoftwareToolStripMenuItem.Tag = "Open the saved playlist in the program associated with its type.";
            this.openInDjSoftwareToolStripMenuItem.Text = "Open Playlist in DJ &Software";
            this.openInDjSoftwareToolStripMenuItem.Click += new System.EventHandler(this.OpenPlaylistInProgram_Click);
            this.openInDjSoftwareToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.openInDjSoftwareToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(259, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.helpToolStripMenuItem.Tag = "Show the help file.";
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.ControlHelpEvent);
            this.helpToolStripMenuItem.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.helpToolStripMenuItem.MouseLeave += new System.EventHandler(this.MenuStripItem_MouseLeave);
            // 
            // toolsMenu
            // 
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findMissingToolStripMenuItem,
            this.toolStripSeparator9,
            this.optionsToolStripMenuItem,
            this.bpmParametersToolStripMenuItem});
            this.toolsMenu.Name = "toolStripMenuItem24";
            this.toolsMenu.Size = new System.Drawing.Size(48, 20);
            this.toolsMenu.Text = "T&ools";
            // 
            // findMissingToolStripMenuItem
            // 
            this.findMissingToolStripMenuItem.Name = "toolStripMenuItem25";
            this.findMissingToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.findMissingToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.findMissingToolStripMenuItem.Text = "&Find Missing Tracks";
            this.findMissingToolStripMenuItem.Click += new System.EventHandler(this.findMissing);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(197, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "toolStripMenuItem26";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.optionsToolStripMenuItem.Text = "&Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.OptionsToolStripMenuItem_Click);
            // 
            // bpmParametersToolStripMenuItem
            // 
            this.bpmParametersToolStripMenuItem.Name = "toolStripMenuItem27";
            this.bpmParametersToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.bpmParametersToolStripMenuItem.Text = "&BPM Parameters...";
            this.bpmParametersToolStripMenuItem.Click += new System.EventHandler(this.BPM_Parameters_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator10,
            this.aboutToolStripMenuItem});
            this.helpMenu.Name = "toolStripMenuItem28";
            this.helpMenu.Size = new System.Drawing.Size(44, 20);
            this.helpMenu.Text = "&Help";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "toolStripMenuItem29";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for &Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.CheckForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(197, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "toolStripMenuItem30";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.aboutToolStripMenuItem.Text = "&About Playlist Tools";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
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
            this.m_previewToolStripStatusLabel.TextChanged += new System.EventHandler(this.m_previewToolStripStatusLabel_TextChanged);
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
            this.m_playlistGrid.DragStart += new PlaylistTools.DragDropDataGridView.DragStartHandler(this.m_playlistGrid_DragStart);
            this.m_playlistGrid.CommandKeyPreview += new PlaylistTools.DragDropDataGridView.CommandKeyHandler(this.m_playlistGrid_CommandKeyPreview);
            this.m_playlistGrid.DoubleClick += new System.EventHandler(this.m_playlistGrid_DoubleClick);
            this.m_playlistGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_playlistGrid_DragDrop);
            this.m_playlistGrid.DragOver += new System.Windows.Forms.DragEventHandler(this.m_playlistGrid_DragOver);
            this.m_playlistGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_playlistGrid_MouseDown);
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
            // MainForm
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
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ControlHelpEvent);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.MainForm_DragOver);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_playlistGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    }
}
