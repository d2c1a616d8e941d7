/*
 * Exercises the playlist window's editing commands end to end. Each test builds a Desk, opens an
 * m3u or ddl playlist in it, and drives menu items, drag events or key presses. It then checks the
 * grid's names, the items' paths and Found flags, and the playlist's IsDirty flag. Private
 * handlers such as MainForm_DragEnter and ProcessCmdKey are reached by name through Kit.Call. A
 * form shown during a click is answered by the Kit.Answer scope wrapped around that click. The
 * Drag and Edit helpers at the end build the drop event and the in-grid rename that several tests
 * share.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A;
using Xunit;

namespace PlaylistTools.Tests
{
    public class EditingTests
    {
        [Fact]
        public void AddTracks_AppendsTheChosenFile()
        {
            using (var d = new Desk())
            {
                d.Wav("a.wav");
                // d.wav sits in a subfolder, so the chosen file comes from another folder than the
                // playlist, yet the grid shows only its name.
                d.Wav("new/d.wav");
                d.Open(d.M3u("list.m3u", "a.wav"));
                d.Select(0);
                // The full path of d.wav is given as the answer while the Add Tracks click runs,
                // and the using block ends that answer right after it.
                using (Kit.Answer(d.At("new/d.wav")))
                    d.Click("addTracksToolStripMenuItem");

                Assert.Equal(new[] { "a.wav", "d.wav" }, d.Names);
                // Appending marks the playlist as changed.
                Assert.True(d.Window.m_playlist.IsDirty);
            }
        }

        [Fact]
        public void DropAudioFiles_AppendsThemInTheirOrder()
        {
            using (var d = new Desk())
            {
                d.Open(d.M3u("list.m3u", d.Wav("a.wav")));
                // c is passed before b, so the expected result follows the drop order and not the
                // alphabetical order.
                DragEventArgs drop = Drag(d, d.Wav("c.wav"), d.Wav("b.wav"));
                // DragEnter is called before DragDrop on the same event args, in the order the
                // framework raises them during a drag.
                Kit.Call(d.Window, "MainForm_DragEnter", d.Window, drop);
                Kit.Call(d.Window, "MainForm_DragDrop", d.Window, drop);

                Assert.Equal(new[] { "a.wav", "c.wav", "b.wav" }, d.Names);
            }
        }

        /// <summary>
        /// Rows: plain audio types are accepted. .flac is accepted only because the user list names
        /// it, written in its own case and with commas. One non-audio file refuses the whole drop.
        /// A lone playlist file is accepted.
        /// </summary>
        [Theory]
        [InlineData("", DragDropEffects.Copy, "a.wav", "b.mp3")]
        [InlineData(".ogg,.FLAC", DragDropEffects.Copy, "a.flac")]
        [InlineData("", DragDropEffects.None, "a.wav", "notes.txt")]
        [InlineData("", DragDropEffects.Copy, "list.m3u")]
        public void DragEnter_AcceptsAudioTheUsersTypesAndOnePlaylist(string userTypes, DragDropEffects expected, params string[] files)
        {
            using (var d = new Desk())
            {
                d.Window.userSupportedTypes = userTypes;
                // Playlist names are made as real m3u files through d.M3u, while other names only
                // get a path through d.At, so DragEnter decides without the audio files existing.
                DragEventArgs drag = Drag(d, files.Select(f => f.EndsWith(".m3u") ? d.M3u(f) : d.At(f)).ToArray());
                Kit.Call(d.Window, "MainForm_DragEnter", d.Window, drag);
                Assert.Equal(expected, drag.Effect);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void RemoveTrack_TakesOutTheSelectedRowOnlyWhenConfirmed(bool confirm)
        {
            using (var d = new Desk())
            {
                d.Open(d.M3u("list.m3u", "a.wav", "b.wav", "c.wav"));
                d.Select(1);
                // The act receives the form shown during the click and presses its accept or
                // cancel button, answering the removal question either way.
                using (Kit.Answer(act: f => ((Button)(confirm ? f.AcceptButton : f.CancelButton)).PerformClick()))
                    d.Click("cutSelectedTrackToolStripMenuItem");

                // Row 1 is b.wav, so a confirmed removal leaves a and c. A cancelled one leaves
                // the list and IsDirty as they were when opened.
                Assert.Equal(confirm ? new[] { "a.wav", "c.wav" } : new[] { "a.wav", "b.wav", "c.wav" }, d.Names);
                Assert.Equal(confirm, d.Window.m_playlist.IsDirty);
            }
        }

        [Fact]
        public void MoveUpAndDown_ShiftTheSelectedTrackAndKeepItSelected()
        {
            using (var d = new Desk())
            {
                d.Open(d.M3u("list.m3u", "a.wav", "b.wav", "c.wav"));
                d.Select(2);
                // Trace: c at row 2 moves up to row 1, giving a, c, b. Up again puts it at row 0,
                // giving c, a, b. Down twice returns it to row 2, giving a, b, c. The selection
                // follows the moved row each time.
                d.Click("UpThisTrackToolStripMenuItem");
                Assert.Equal(new[] { "a.wav", "c.wav", "b.wav" }, d.Names);
                Assert.True(d.Grid.Rows[1].Selected);

                d.Click("UpThisTrackToolStripMenuItem");
                d.Click("DownThisTrackToolStripMenuItem");
                d.Click("DownThisTrackToolStripMenuItem");
                Assert.Equal(new[] { "a.wav", "b.wav", "c.wav" }, d.Names);
                Assert.True(d.Grid.Rows[2].Selected);
            }
        }

        [Fact]
        public void TrackMenu_OffersNoMovePastEitherEnd()
        {
            using (var d = new Desk())
            {
                // Right after opening, the first row is selected: Move Up is off and does nothing.
                d.Open(d.M3u("list.m3u", "a.wav", "b.wav"));
                // The items are looked up by name in the main menu, so their Enabled state can be
                // read without clicking them.
                ToolStripItem up = Desk.Find(d.Window.MainMenuStrip.Items, "UpThisTrackToolStripMenuItem");
                ToolStripItem down = Desk.Find(d.Window.MainMenuStrip.Items, "DownThisTrackToolStripMenuItem");
                Assert.Equal(new[] { false, true }, new[] { up.Enabled, down.Enabled });
                // The disabled items are still clicked to show that they change nothing, and
                // IsDirty stays false at the end.
                d.Click("UpThisTrackToolStripMenuItem");
                d.Select(1);
                Assert.Equal(new[] { true, false }, new[] { up.Enabled, down.Enabled });
                d.Click("DownThisTrackToolStripMenuItem");

                Assert.Equal(new[] { "a.wav", "b.wav" }, d.Names);
                Assert.False(d.Window.m_playlist.IsDirty);
            }
        }

        [Fact]
        public void RenameByEditing_PointsTheTrackAtTheTypedName()
        {
            using (var d = new Desk())
            {
                d.Open(d.M3u("list.m3u", d.Wav("a.wav")));
                d.Wav("b.wav");
                // The typed name is committed with Return.
                Edit(d, "b.wav", Keys.Return);

                // FullPath goes through Path.GetFullPath before comparing, so the check does not
                // rest on the form in which FullPath is kept.
                Assert.Equal(d.At("b.wav"), Path.GetFullPath(d.Window.m_playlist[0].FullPath));
                Assert.Equal(new[] { "b.wav" }, d.Names);
                Assert.True(d.Window.m_playlist.IsDirty);
            }
        }

        [Fact]
        public void RenameByEditing_EscapeKeepsTheName()
        {
            using (var d = new Desk())
            {
                d.Open(d.M3u("list.m3u", d.Wav("a.wav")));
                // b.wav is never created here, and Escape cancels the edit, so the path, the name
                // and IsDirty stay as opened.
                Edit(d, "b.wav", Keys.Escape);

                Assert.Equal(d.At("a.wav"), d.Window.m_playlist[0].FullPath);
                Assert.Equal(new[] { "a.wav" }, d.Names);
                Assert.False(d.Window.m_playlist.IsDirty);
            }
        }

        [Fact]
        public void ChangeFile_PointsTheTrackAtTheChosenFile()
        {
            using (var d = new Desk())
            {
                // b.wav is not created beside the playlist, so the item opens as not found.
                d.Open(d.M3u("list.m3u", "b.wav"));
                PlaylistItem item = d.Window.m_playlist[0];
                // A non-empty Pid is set first, so the test can show that changing the file resets
                // it to Guid.Empty.
                item.Pid = Guid.NewGuid();
                d.Select(0);
                using (Kit.Answer(d.Wav("moved/b.wav")))
                    d.Click("addSelectionAndTrackToolStripMenuItem");

                Assert.Equal(new object[] { d.At("moved/b.wav"), true, Guid.Empty }, new object[] { item.FullPath, item.Found, item.Pid });
                // Cell 3 shows the item's folder, now the moved folder. Cell 1 must lose the
                // DarkRed used for a missing track.
                Assert.Equal(d.At("moved"), d.Grid.Rows[0].Cells[3].Value);
                Assert.NotEqual(Color.DarkRed, d.Grid.Rows[0].Cells[1].Style.ForeColor);
                Assert.True(d.Window.m_playlist.IsDirty);
            }
        }

        [Fact]
        public void RemoveDuplicates_KeepsTheFirstOfEachPathIgnoringCase()
        {
            using (var d = new Desk())
            {
                // The item is offered only with a media player set.
                d.Window.wmplayerLocation = d.Wav("player");
                // A.WAV differs from a.wav only in case. The third row is coloured DarkViolet
                // before anything is removed.
                d.Open(d.M3u("list.m3u", "a.wav", "b.wav", "A.WAV", "a.wav"));
                Assert.Equal(Color.DarkViolet, d.Grid.Rows[2].Cells[1].Style.ForeColor);
                d.Click("removeTracksToolStripMenuItem");
                Assert.Equal(new[] { "a.wav", "b.wav" }, d.Names);

                // With the first c removed, the other c is no longer a duplicate.
                d.Open(d.M3u("dups.m3u", "c.wav", "b.wav", "c.wav"));
                // Cut removes the first row, which opening selects, leaving b and c. The later c
                // then has no earlier twin.
                using (Kit.Answer())
                    d.Click("cutSelectedTrackToolStripMenuItem");
                d.Click("removeTracksToolStripMenuItem");
                Assert.Equal(new[] { "b.wav", "c.wav" }, d.Names);
            }
        }

        /// <summary>
        /// Only the .ddl list is rechecked by findMissing. The .m3u item keeps Found false even
        /// after a.wav exists.
        /// </summary>
        [Theory]
        [InlineData(".ddl", true)]
        [InlineData(".m3u", false)]
        public void FindMissing_RechecksComputerManagedListsOnly(string form, bool rechecked)
        {
            using (var d = new Desk())
            {
                d.Open(form == ".ddl" ? d.Ddl("list.ddl", "a.wav") : d.M3u("list.m3u", "a.wav"));
                // a.wav is created only after opening, so it opened as missing and only a recheck
                // can find it.
                d.Wav("a.wav");
                // findMissing is called directly, as the event handler, with no sender.
                d.Window.findMissing(null, EventArgs.Empty);

                Assert.Equal(rechecked, d.Window.m_playlist[0].Found);
                Assert.Equal(rechecked, d.Grid.Rows[0].Cells[1].Style.ForeColor != Color.DarkRed);
            }
        }

        /// <summary>
        /// Rows: an exact name in a library subfolder; "the song" relinked to "the-song" in the
        /// library; a "the_song" in the track's own Set folder winning over the library's
        /// "the-song"; no match, so the path is left alone; and a .ddl list, which is not relinked
        /// at all.
        /// </summary>
        [Theory]
        [InlineData(".m3u", "song.wav", null, "lib/sub/song.wav", "lib/sub/song.wav")]
        [InlineData(".m3u", "the song.wav", null, "lib/the-song.wav", "lib/the-song.wav")]
        [InlineData(".m3u", "Set/the song.wav", "Set/the_song.wav", "lib/the-song.wav", "Set/the_song.wav")]
        [InlineData(".m3u", "song.wav", null, "lib/other.wav", null)]
        [InlineData(".ddl", "song.wav", null, "lib/sub/song.wav", null)]
        public void UpdateMissingSlots_RelinksByNameThenBySoundOwnFolderFirst(string form, string missing, string besideIt, string inLibrary, string expected)
        {
            using (var d = new Desk())
            {
                d.Wav(inLibrary);
                if (besideIt != null)
                    d.Wav(besideIt);
                d.Open(form == ".ddl" ? d.Ddl("list.ddl", missing) : d.M3u("list.m3u", missing));
                // The library folder is added only after opening, so opening the list cannot have
                // used it.
                d.Window.libraryFolders.Add(d.At("lib"));
                bool changed = d.Window.UpdateMissingSlots(d.Window.m_playlist);

                PlaylistItem item = d.Window.m_playlist[0];
                Assert.Equal(d.At(expected ?? missing), Path.GetFullPath(item.FullPath));
                bool relinked = expected != null;
                // The return value, Found and IsDirty must all agree with whether a relink
                // happened.
                Assert.Equal(new[] { relinked, relinked, relinked }, new[] { changed, item.Found, d.Window.m_playlist.IsDirty });
            }
        }

        [Fact]
        public void CopyTracks_StampsTheCopiesOneMinuteApartInPlaylistOrder()
        {
            using (var d = new Desk())
            {
                d.Wav("b.wav");
                d.Wav("a.wav");
                d.Wav("c.wav");
                // The files are created in the order b, a, c and listed as c, a, b. The stamps
                // must therefore follow the playlist, not the creation order or the names.
                d.Open(d.M3u("list.m3u", "c.wav", "a.wav", "b.wav"));
                // nce_copy_dir is set to a fresh usb folder inside the desk, where the copies
                // land.
                d.Window.nce_copy_dir = Directory.CreateDirectory(d.At("usb")).FullName;
                using (Kit.Answer())
                    d.Click("copySelectedTrackToolStripMenuItem");

                DateTime[] stamps = new[] { "c.wav", "a.wav", "b.wav" }.Select(n => File.GetLastWriteTime(d.At("usb/" + n))).ToArray();
                // The gaps between consecutive copies, rounded to whole seconds, must be 60 and
                // 60.
                Assert.Equal(new[] { 60.0, 60.0 }, new[] { stamps[1] - stamps[0], stamps[2] - stamps[1] }.Select(t => Math.Round(t.TotalSeconds)));
            }
        }

        private static DragEventArgs Drag(Desk d, params string[] files)
        {
            // At the grid's foot, below its rows: the drop hits no row.
            Point at = d.Grid.PointToScreen(new Point(5, d.Grid.Height - 5));
            // The paths travel as FileDrop data, with Copy allowed and the current effect None.
            // DragEnter must therefore set Effect itself for the tests to read a result.
            return new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.None);
        }

        private static void Edit(Desk d, string typed, Keys key)
        {
            d.Select(0);
            // Renaming needs no current cell, only the selected row.
            d.Grid.CurrentCell = null;
            d.Grid.Rows[0].Selected = true;
            d.Click("renameTrackToolStripMenuItem");
            // The editing control is there because the rename has started editing the cell. Its
            // text is replaced with the typed name.
            d.Grid.EditingControl.Text = typed;
            // 0x100 is WM_KEYDOWN. Handing the key straight to ProcessCmdKey commits the edit on
            // Return and cancels it on Escape.
            Kit.Call(d.Grid, "ProcessCmdKey", Message.Create(IntPtr.Zero, 0x100, IntPtr.Zero, IntPtr.Zero), key);
        }
    }
}
