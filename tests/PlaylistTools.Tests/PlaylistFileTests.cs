/*
 * Exercises the main window's playlist handling end to end. Each test builds WAV files and lists
 * in a throwaway Desk folder and opens them with openPlaylistFile. It then clicks menu items by
 * name and lets Kit.Answer handle the modal dialogs they raise. Finally it checks the grid, the
 * in-memory list and the files on disk. Covered are M3U and .ddl reading, Save As in both forms,
 * M3U8 export, the backup kept on save, opening a file that is not a playlist, and the M3u header
 * check.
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
    public class PlaylistFileTests
    {
        [Fact]
        public void OpenM3u_ListsTracksMarksTheMissingOneAndAddsUpTheMinutes()
        {
            using (var d = new Desk())
            {
                // Durations come from frame count over rate, so 90 s here and 30 s for c.wav make
                // 120 s, which reads as 2 minutes. The missing b.wav adds nothing to that total.
                d.Wav("a.wav", 90, 1000);
                d.Wav("sub/c.wav", 30, 1000);
                // The comment line is skipped, and the backslash in sub\\c.wav still resolves to
                // the sub folder, so three rows come back.
                d.Open(d.M3u("list.m3u", "a.wav", "# a comment", "b.wav", "sub\\c.wav"));

                Assert.Equal(new[] { "a.wav", "b.wav", "c.wav" }, d.Names);
                // Column 1 holds the name, and the row of the file that does not exist is drawn in
                // dark red while the found one is not.
                Assert.Equal(Color.DarkRed, d.Grid.Rows[1].Cells[1].Style.ForeColor);
                Assert.NotEqual(Color.DarkRed, d.Grid.Rows[2].Cells[1].Style.ForeColor);
                // Column 3 holds the track's folder.
                Assert.Equal(d.At("sub"), d.Grid.Rows[2].Cells[3].Value);
                Assert.Equal("Items: 3  Duration: 2 Minutes", Kit.Field<ToolStripStatusLabel>(d.Window, "m_totalsStatusLabel").Text);
                // Only .ddl lists can be handed to their associated program.
                Assert.False(Kit.Field<ToolStripMenuItem>(d.Window, "openInProgramToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void OpenDdl_ReadsTracksWithTheirIdsAsAComputerManagedList()
        {
            using (var d = new Desk())
            {
                d.Wav("a.wav");
                Guid pid = Guid.NewGuid(), tid = Guid.NewGuid();
                // Entries are relative to the list's folder with a leading backslash. The first
                // carries pid and TRACK_PID. The second has neither and names a file that does not
                // exist.
                File.WriteAllText(d.At("list.ddl"), "<?playlist version?><playlist><layout><images><image larget=\"\\a.wav\" pid=\"" + pid +
                    "\" TRACK_PID=\"" + tid + "\" /><image larget=\"\\b.wav\" /></images></layout></playlist>");
                d.Open(d.At("list.ddl"));

                Assert.Equal(new[] { "a.wav", "b.wav" }, d.Names);
                PlaylistItem a = d.Window.m_playlist[0];
                // The ids read back match what was written, and Found is set for the file that
                // exists.
                Assert.Equal(new object[] { d.At("a.wav"), pid, tid, true }, new object[] { a.FullPath, a.Pid, a.TrackPid, a.Found });
                Assert.Equal(Color.DarkRed, d.Grid.Rows[1].Cells[1].Style.ForeColor);
                Assert.True(d.Window.m_playlist.IsComputerManaged);
            }
        }

        [Theory]
        [InlineData("copy.ddl", PlaylistItemList.PlaylistTypeEnum.Xml)]
        [InlineData("copy.m3u", PlaylistItemList.PlaylistTypeEnum.M3u)]
        public void SaveAs_WritesTheChosenFormAndReopensIt(string name, PlaylistItemList.PlaylistTypeEnum form)
        {
            using (var d = new Desk())
            {
                d.Wav("a.wav");
                d.Wav("c.wav");
                d.Open(d.M3u("list.m3u", "c.wav", "a.wav", "b.wav"));
                // The save dialog gets the target path typed into its focused box and its default
                // button pressed, and the extension chosen decides the list type.
                using (Kit.Answer(d.At(name)))
                    d.Click("toolStripMenuItem4");

                PlaylistItemList list = d.Window.m_playlist;
                Assert.Equal(new object[] { d.At(name), form }, new object[] { list.PlaylistFile, list.ListType });
                // Order is kept, and the missing b.wav stays in the list, still marked as not
                // found.
                Assert.Equal(new[] { d.At("c.wav"), d.At("a.wav"), d.At("b.wav") }, list.Select(i => i.FullPath));
                Assert.Equal(new[] { true, true, false }, list.Select(i => i.Found));
            }
        }

        [Fact]
        public void SaveAsM3u8_WritesDurationsAndFullPathsBesideTheList()
        {
            using (var d = new Desk())
            {
                d.Wav("a.wav", 3);
                d.Window.KeepBackup = true;
                // The list opened is a .ddl with one real three-second track and one missing one.
                d.Open(d.Ddl("list.ddl", "a.wav", "b.wav"));
                d.Window.m_playlist.IsDirty = true;
                // The export needs no current cell.
                d.Grid.CurrentCell = null;
                // Asked whether to save the unsaved list, the user says Yes.
                using (Kit.Answer(act: f => f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.Yes).PerformClick()))
                    d.Click("toolStripMenuItem5");

                // Each entry becomes an EXTINF line with the duration in whole seconds and the
                // file name without extension, followed by the full path. The missing b.wav gets
                // 0.
                Assert.Equal(new[] { "#EXTM3U", "#EXTINF:3,a", d.At("a.wav"), "#EXTINF:0,b", d.At("b.wav") }, File.ReadAllLines(d.At("list.m3u8")));
                // The export leaves the playlist file, with no backup made, and its unsaved edits.
                Assert.StartsWith("<?playlist", File.ReadAllText(d.At("list.ddl")));
                Assert.False(File.Exists(d.At("list.ddl.m3u-temp")));
                Assert.True(d.Window.m_playlist.IsDirty);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SaveWithBackupOption_KeepsTheOldestCopy(bool olderBackup)
        {
            using (var d = new Desk())
            {
                d.Wav("a.wav");
                string list = d.M3u("list.m3u", "a.wav");
                // With an older backup present, saving must leave it untouched. Without one, the
                // list as it stood before the save becomes the backup.
                if (olderBackup)
                    File.WriteAllText(list + ".m3u-temp", "older");
                string expected = File.ReadAllText(olderBackup ? list + ".m3u-temp" : list);
                d.Window.KeepBackup = true;
                d.Open(list);
                d.Click("toolStripMenuItem6");

                Assert.Equal(expected, File.ReadAllText(list + ".m3u-temp"));
                // The saved list is rewritten as extended M3U with full paths, and the one-second
                // track gives EXTINF:1.
                Assert.Equal(new[] { "#EXTM3U", "#EXTINF:1,a", d.At("a.wav") }, File.ReadAllLines(list));
            }
        }

        [Fact]
        public void OpenAFileThatIsNoPlaylist_WarnsAndEmptiesTheList()
        {
            using (var d = new Desk())
            {
                d.Wav("a.wav");
                d.Open(d.M3u("list.m3u", "a.wav"));
                File.WriteAllText(d.At("notes.ddl"), "no xml");
                // The Answer presses the warning's default button and records its title.
                using (Answer answer = Kit.Answer())
                {
                    d.Open(d.At("notes.ddl"));
                    Assert.Equal("Warning", answer.Title);
                }
                // After the failed open the earlier list is gone, the title falls back to the bare
                // program name, and nothing counts as unsaved.
                Assert.Empty(d.Window.m_playlist);
                Assert.Equal("Playlist Tools", d.Window.Text);
                Assert.False(d.Window.m_playlist.IsDirty);
            }
        }

        /// <summary>
        /// The header match ignores case, and the .m3u-temp backup counts as a playlist. A missing
        /// header or a .txt extension gives false, as does an empty .m3u8.
        /// </summary>
        [Theory]
        [InlineData("list.m3u", "#EXTM3U", true)]
        [InlineData("list.m3u-temp", "#extm3u", true)]
        [InlineData("list.m3u", "a.wav", false)]
        [InlineData("list.txt", "#EXTM3U", false)]
        [InlineData("list.m3u8", "", false)]
        public void IsM3uPlaylist_NeedsAPlaylistExtensionAndTheHeader(string name, string firstLine, bool expected)
        {
            // No window is needed, since IsM3uPlaylist is static and reads the file itself.
            using (var d = new Desk(false))
            {
                File.WriteAllText(d.At(name), firstLine);
                Assert.Equal(expected, PlaylistItemList.IsM3uPlaylist(d.At(name)));
            }
        }
    }
}
