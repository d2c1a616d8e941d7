/*
 * Builds the modal options dialog, where each public property reads or writes a control directly.
 * A caller sets values before ShowDialog and reads them after it returns OK, and that result comes
 * from the DialogResult set on the OK and Cancel buttons. Library folders are held in a private
 * list that the Load handler copies into the list box. The Add and Remove handlers then change the
 * list and the list box together, so one index names the same folder in both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PlaylistTools
{
    /// <summary>
    /// The options dialog. Values set before ShowDialog are shown in the controls, and the values
    /// read after OK are those of the controls. LibraryFolders is edited in place by Add and Remove.
    /// </summary>
    public sealed class ListOptionMenu : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox copyTracksCheckBox;
        private System.Windows.Forms.CheckBox updateMissingCheckBox;
        private System.Windows.Forms.CheckBox cleanupCheckBox;
        private System.Windows.Forms.CheckBox unusualFileCheckBox;
        private System.Windows.Forms.CheckBox reopenLastPlaylistCheckBox;
        private System.Windows.Forms.CheckBox showFullPathsCheckBox;
        private System.Windows.Forms.Label startupPathLabel;
        private System.Windows.Forms.TextBox startupPathTextBox;
        private System.Windows.Forms.Label playerPathLabel;
        private System.Windows.Forms.TextBox playerPathTextBox;
        private System.Windows.Forms.Label supportedTypesLabel;
        private System.Windows.Forms.TextBox supportedTypesTextBox;
        private System.Windows.Forms.Label libraryFoldersLabel;
        private System.Windows.Forms.ListBox libraryFoldersListBox;
        private System.Windows.Forms.Button addFolderButton;
        private System.Windows.Forms.Button removeFolderButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        /// <summary>
        /// After FormLoad this stays parallel to libraryFoldersListBox.Items, with entries added
        /// and removed at matching positions; RemoveFolderClick depends on this when it removes by
        /// the list box's selected index.
        /// </summary>
        private List<string> libraryFolders = new List<string>();

        public ListOptionMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The property and control names differ: this one is bound to copyTracksCheckBox, whose
        /// caption is about dragging out a single track.
        /// </summary>
        public bool DragSingleTrack
        {
            get { return copyTracksCheckBox.Checked; }
            set { copyTracksCheckBox.Checked = value; }
        }

        public bool UpdateMissingonLoad
        {
            get { return updateMissingCheckBox.Checked; }
            set { updateMissingCheckBox.Checked = value; }
        }

        public bool SaveAfterUpdate
        {
            get { return cleanupCheckBox.Checked; }
            set { cleanupCheckBox.Checked = value; }
        }

        /// <summary>
        /// Bound to unusualFileCheckBox, whose caption is about keeping a backup copy when saving.
        /// </summary>
        public bool KeepBackup
        {
            get { return unusualFileCheckBox.Checked; }
            set { unusualFileCheckBox.Checked = value; }
        }

        public bool ReopenLastPlaylist
        {
            get { return reopenLastPlaylistCheckBox.Checked; }
            set { reopenLastPlaylistCheckBox.Checked = value; }
        }

        public bool ShowFullPaths
        {
            get { return showFullPathsCheckBox.Checked; }
            set { showFullPathsCheckBox.Checked = value; }
        }

        /// <summary>
        /// startupPathTextBox is read-only, so the user cannot type into it and its value changes
        /// only through this setter.
        /// </summary>
        public string PlaylistFolder
        {
            get { return startupPathTextBox.Text; }
            set { startupPathTextBox.Text = value; }
        }

        public string PlayerPath
        {
            get { return playerPathTextBox.Text; }
            set { playerPathTextBox.Text = value; }
        }

        public string SupportedTypes
        {
            get { return supportedTypesTextBox.Text; }
            set { supportedTypesTextBox.Text = value; }
        }

        /// <summary>
        /// The library folders. The caller fills this list before ShowDialog and copies it back
        /// after OK.
        /// </summary>
        public List<string> LibraryFolders
        {
            // Returns the live list rather than a copy. Entries the caller adds before Load are
            // shown, and changes made by Add and Remove stay in this list even when the dialog is
            // cancelled.
            get { return libraryFolders; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing &&
                components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.copyTracksCheckBox = new System.Windows.Forms.CheckBox();
            this.updateMissingCheckBox = new System.Windows.Forms.CheckBox();
            this.cleanupCheckBox = new System.Windows.Forms.CheckBox();
            this.unusualFileCheckBox = new System.Windows.Forms.CheckBox();
            this.reopenLastPlaylistCheckBox = new System.Windows.Forms.CheckBox();
            this.showFullPathsCheckBox = new System.Windows.Forms.CheckBox();
            this.startupPathLabel = new System.Windows.Forms.Label();
            this.startupPathTextBox = new System.Windows.Forms.TextBox();
            this.playerPathLabel = new System.Windows.Forms.Label();
            this.playerPathTextBox = new System.Windows.Forms.TextBox();
            this.supportedTypesLabel = new System.Windows.Forms.Label();
            this.supportedTypesTextBox = new System.Windows.Forms.TextBox();
            this.libraryFoldersLabel = new System.Windows.Forms.Label();
            this.libraryFoldersListBox = new System.Windows.Forms.ListBox();
            this.addFolderButton = new System.Windows.Forms.Button();
            this.removeFolderButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // copyTracksCheckBox
            // 
            this.copyTracksCheckBox.AutoSize = true;
            this.copyTracksCheckBox.Location = new System.Drawing.Point(12, 12);
            this.copyTracksCheckBox.Name = "copyTracksCheckBox";
            this.copyTracksCheckBox.Size = new System.Drawing.Size(330, 17);
            this.copyTracksCheckBox.TabIndex = 0;
            this.copyTracksCheckBox.Text = "Drag out only the track under the mouse (Alt switches while dragging)";
            this.copyTracksCheckBox.UseVisualStyleBackColor = true;
            // 
            // updateMissingCheckBox
            // 
            this.updateMissingCheckBox.AutoSize = true;
            this.updateMissingCheckBox.Location = new System.Drawing.Point(12, 35);
            this.updateMissingCheckBox.Name = "updateMissingCheckBox";
            this.updateMissingCheckBox.Size = new System.Drawing.Size(262, 17);
            this.updateMissingCheckBox.TabIndex = 1;
            this.updateMissingCheckBox.Text = "Update missing tracks when a playlist is opened";
            this.updateMissingCheckBox.UseVisualStyleBackColor = true;
            // 
            // cleanupCheckBox
            // 
            this.cleanupCheckBox.AutoSize = true;
            this.cleanupCheckBox.Location = new System.Drawing.Point(12, 58);
            this.cleanupCheckBox.Name = "cleanupCheckBox";
            this.cleanupCheckBox.Size = new System.Drawing.Size(262, 17);
            this.cleanupCheckBox.TabIndex = 2;
            this.cleanupCheckBox.Text = "Save the playlist at once after updating missing tracks";
            this.cleanupCheckBox.UseVisualStyleBackColor = true;
            // 
            // unusualFileCheckBox
            // 
            this.unusualFileCheckBox.AutoSize = true;
            this.unusualFileCheckBox.Location = new System.Drawing.Point(12, 81);
            this.unusualFileCheckBox.Name = "unusualFileCheckBox";
            this.unusualFileCheckBox.Size = new System.Drawing.Size(200, 17);
            this.unusualFileCheckBox.TabIndex = 3;
            this.unusualFileCheckBox.Text = "Keep a backup copy when saving";
            this.unusualFileCheckBox.UseVisualStyleBackColor = true;
            // 
            // reopenLastPlaylistCheckBox
            // 
            this.reopenLastPlaylistCheckBox.AutoSize = true;
            this.reopenLastPlaylistCheckBox.Location = new System.Drawing.Point(12, 104);
            this.reopenLastPlaylistCheckBox.Name = "reopenLastPlaylistCheckBox";
            this.reopenLastPlaylistCheckBox.Size = new System.Drawing.Size(300, 17);
            this.reopenLastPlaylistCheckBox.TabIndex = 4;
            this.reopenLastPlaylistCheckBox.Text = "Reopen the last playlist at start (hold Ctrl to skip)";
            this.reopenLastPlaylistCheckBox.UseVisualStyleBackColor = true;
            // 
            // showFullPathsCheckBox
            // 
            this.showFullPathsCheckBox.AutoSize = true;
            this.showFullPathsCheckBox.Location = new System.Drawing.Point(12, 127);
            this.showFullPathsCheckBox.Name = "showFullPathsCheckBox";
            this.showFullPathsCheckBox.Size = new System.Drawing.Size(200, 17);
            this.showFullPathsCheckBox.TabIndex = 5;
            this.showFullPathsCheckBox.Text = "Show the folder of each track";
            this.showFullPathsCheckBox.UseVisualStyleBackColor = true;
            // 
            // startupPathLabel
            // 
            this.startupPathLabel.AutoSize = true;
            this.startupPathLabel.Location = new System.Drawing.Point(12, 160);
            this.startupPathLabel.Name = "startupPathLabel";
            this.startupPathLabel.Size = new System.Drawing.Size(76, 13);
            this.startupPathLabel.TabIndex = 6;
            this.startupPathLabel.Text = "Playlist folder:";
            // 
            // startupPathTextBox
            // 
            this.startupPathTextBox.Location = new System.Drawing.Point(150, 157);
            this.startupPathTextBox.Name = "startupPathTextBox";
            this.startupPathTextBox.ReadOnly = true;
            this.startupPathTextBox.Size = new System.Drawing.Size(298, 20);
            this.startupPathTextBox.TabIndex = 7;
            // 
            // playerPathLabel
            // 
            this.playerPathLabel.AutoSize = true;
            this.playerPathLabel.Location = new System.Drawing.Point(12, 186);
            this.playerPathLabel.Name = "playerPathLabel";
            this.playerPathLabel.Size = new System.Drawing.Size(112, 13);
            this.playerPathLabel.TabIndex = 8;
            this.playerPathLabel.Text = "Media player program:";
            // 
            // playerPathTextBox
            // 
            this.playerPathTextBox.Location = new System.Drawing.Point(150, 183);
            this.playerPathTextBox.Name = "playerPathTextBox";
            this.playerPathTextBox.Size = new System.Drawing.Size(298, 20);
            this.playerPathTextBox.TabIndex = 9;
            // 
            // supportedTypesLabel
            // 
            this.supportedTypesLabel.AutoSize = true;
            this.supportedTypesLabel.Location = new System.Drawing.Point(12, 212);
            this.supportedTypesLabel.Name = "supportedTypesLabel";
            this.supportedTypesLabel.Size = new System.Drawing.Size(132, 13);
            this.supportedTypesLabel.TabIndex = 10;
            this.supportedTypesLabel.Text = "Other types (.flac,.ogg):";
            // 
            // supportedTypesTextBox
            // 
            this.supportedTypesTextBox.Location = new System.Drawing.Point(150, 209);
            this.supportedTypesTextBox.Name = "supportedTypesTextBox";
            this.supportedTypesTextBox.Size = new System.Drawing.Size(298, 20);
            this.supportedTypesTextBox.TabIndex = 11;
            // 
            // libraryFoldersLabel
            // 
            this.libraryFoldersLabel.AutoSize = true;
            this.libraryFoldersLabel.Location = new System.Drawing.Point(12, 240);
            this.libraryFoldersLabel.Name = "libraryFoldersLabel";
            this.libraryFoldersLabel.Size = new System.Drawing.Size(80, 13);
            this.libraryFoldersLabel.TabIndex = 12;
            this.libraryFoldersLabel.Text = "Library folders:";
            // 
            // libraryFoldersListBox
            // 
            this.libraryFoldersListBox.FormattingEnabled = true;
            this.libraryFoldersListBox.HorizontalScrollbar = true;
            this.libraryFoldersListBox.Location = new System.Drawing.Point(12, 258);
            this.libraryFoldersListBox.Name = "libraryFoldersListBox";
            this.libraryFoldersListBox.Size = new System.Drawing.Size(346, 108);
            this.libraryFoldersListBox.TabIndex = 13;
            // 
            // addFolderButton
            // 
            this.addFolderButton.Location = new System.Drawing.Point(364, 258);
            this.addFolderButton.Name = "addFolderButton";
            this.addFolderButton.Size = new System.Drawing.Size(84, 24);
            this.addFolderButton.TabIndex = 14;
            this.addFolderButton.Text = "Add...";
            this.addFolderButton.UseVisualStyleBackColor = true;
            this.addFolderButton.Click += new System.EventHandler(this.AddFolderClick);
            // 
            // removeFolderButton
            // 
            this.removeFolderButton.Location = new System.Drawing.Point(364, 288);
            this.removeFolderButton.Name = "removeFolderButton";
            this.removeFolderButton.Size = new System.Drawing.Size(84, 24);
            this.removeFolderButton.TabIndex = 15;
            this.removeFolderButton.Text = "Remove";
            this.removeFolderButton.UseVisualStyleBackColor = true;
            this.removeFolderButton.Click += new System.EventHandler(this.RemoveFolderClick);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(274, 384);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(84, 24);
            this.okButton.TabIndex = 16;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(364, 384);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(84, 24);
            this.cancelButton.TabIndex = 17;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ListOptionMenu
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(460, 420);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.removeFolderButton);
            this.Controls.Add(this.addFolderButton);
            this.Controls.Add(this.libraryFoldersListBox);
            this.Controls.Add(this.libraryFoldersLabel);
            this.Controls.Add(this.supportedTypesTextBox);
            this.Controls.Add(this.supportedTypesLabel);
            this.Controls.Add(this.playerPathTextBox);
            this.Controls.Add(this.playerPathLabel);
            this.Controls.Add(this.startupPathTextBox);
            this.Controls.Add(this.startupPathLabel);
            this.Controls.Add(this.showFullPathsCheckBox);
            this.Controls.Add(this.reopenLastPlaylistCheckBox);
            this.Controls.Add(this.unusualFileCheckBox);
            this.Controls.Add(this.cleanupCheckBox);
            this.Controls.Add(this.updateMissingCheckBox);
            this.Controls.Add(this.copyTracksCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListOptionMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.FormLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        void FormLoad(
            object sender,
            EventArgs e)
        {
            // The caller fills LibraryFolders after the constructor, so the list box is filled here.
            this.libraryFoldersListBox.Items.Clear();
            foreach (string folder in this.libraryFolders)
            {
                this.libraryFoldersListBox.Items.Add(folder);
            }
        }

        void AddFolderClick(
            object sender,
            EventArgs e)
        {
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                folderDialog.Description = "Choose a library folder of your DJ software";
                folderDialog.ShowNewFolderButton = false;
                // With a folder selected, the browser opens at that path; otherwise it opens at
                // its own default.
                if (this.libraryFoldersListBox.SelectedItem != null)
                {
                    folderDialog.SelectedPath = (string)this.libraryFoldersListBox.SelectedItem;
                }

                if (folderDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                string folder = folderDialog.SelectedPath;
                // An OK with an empty path adds nothing.
                if (string.IsNullOrEmpty(folder))
                {
                    return;
                }

                // A folder already in the list is selected, not added twice.
                int index = this.libraryFolders.FindIndex(delegate(string item)
                {
                    // The match ignores case under the current culture, so C:\Music and c:\music
                    // count as one folder. Trailing separators are not normalised, so C:\Music\
                    // would still be added as a separate entry.
                    return string.Equals(item, folder, StringComparison.CurrentCultureIgnoreCase);
                });
                if (index == -1)
                {
                    this.libraryFolders.Add(folder);
                    // Items.Add returns the index of the new item. Because both collections have
                    // just grown by one, that index is also the new folder's index in
                    // libraryFolders.
                    index = this.libraryFoldersListBox.Items.Add(folder);
                }
                // Selects either the newly added entry or the existing one that matched.
                this.libraryFoldersListBox.SelectedIndex = index;
            }
        }

        void RemoveFolderClick(
            object sender,
            EventArgs e)
        {
            int index = this.libraryFoldersListBox.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            // Both removals use the same index, which is correct only while the list and the list
            // box are in step.
            this.libraryFolders.RemoveAt(index);
            this.libraryFoldersListBox.Items.RemoveAt(index);

            if (this.libraryFoldersListBox.Items.Count > 0)
            {
                // Keeps the selection at the same position, or moves it to the new last entry:
                // removing index 2 of 3 leaves 2 items and selects index 1.
                this.libraryFoldersListBox.SelectedIndex = Math.Min(index, this.libraryFoldersListBox.Items.Count - 1);
            }
        }
    }
}
