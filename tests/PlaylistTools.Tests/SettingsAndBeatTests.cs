/*
 * Checks what MainForm keeps between runs and how the beat settings behave. Options, window bounds
 * and the last playlist are written by one MainForm and read by the next. The BPM dialog's OK path
 * and its key filter are driven directly. XmlFormPlacement is shown to write bounds to its own
 * file even after the shared document loads another. Beat detection on a generated click track is
 * compared with the expected beat times.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A;
using Xunit;

namespace PlaylistTools.Tests
{
    public class SettingsAndBeatTests
    {
        [Fact]
        public void OptionsPlacementAndLastPlaylist_AreKeptForTheNextStart()
        {
            // Desk gets no window here, because this test builds and closes its own MainForm
            // instances.
            using (var d = new Desk(false))
            {
                string list = d.M3u("list.m3u", d.Wav("a.wav"));
                Rectangle screen = SystemInformation.VirtualScreen;
                // The bounds are half the virtual screen, offset by a quarter, so they lie fully
                // on screen and should come back unchanged.
                var bounds = new Rectangle(screen.Width / 4, screen.Height / 4, screen.Width / 2, screen.Height / 2);
                var first = new MainForm(new string[0]);
                string settings = first.nce_conf_file;
                // Deleting the file named by nce_conf_file makes the first form start from
                // defaults.
                File.Delete(settings);
                try
                {
                    first.Show();
                    first.openPlaylistFile(list, false);
                    first.reopenLastPlaylist = true;
                    first.dragSingleTrack = false;
                    first.ang_startbpm = 33;
                    first.libraryFolders.Add(d.At("lib"));
                    first.Bounds = bounds;
                    // Closing the first form is what stores the options, bounds and open playlist
                    // that the second one reads.
                    first.Close();

                    using (var second = new MainForm(new string[0]))
                    {
                        second.Show();
                        Assert.Equal(bounds, second.Bounds);
                        Assert.Equal(new object[] { false, 33f }, new object[] { second.dragSingleTrack, second.ang_startbpm });
                        Assert.Equal(new[] { d.At("lib") }, second.libraryFolders);
                        // Full paths are off, so the folder column is hidden.
                        Assert.False(Kit.Field<DataGridView>(second, "m_playlistGrid").Columns["VP_FOLDER"].Visible);
                        // With reopenLastPlaylist set, the second form opens list.m3u again on
                        // start.
                        Assert.Equal(new[] { d.At("a.wav") }, second.m_playlist.Select(i => i.FullPath));
                    }
                    // A playlist given on the command line wins over the last one.
                    using (var third = new MainForm(new[] { d.M3u("other.m3u", "b.wav") }))
                    {
                        third.Show();
                        Assert.Equal(new[] { d.At("b.wav") }, third.m_playlist.Select(i => i.FullPath));
                    }
                }
                finally
                {
                    // The first form is disposed and the settings file removed even when an
                    // assertion fails, so later tests start from defaults.
                    first.Dispose();
                    File.Delete(settings);
                }
            }
        }

        [Fact]
        public void BpmParameters_OkCopiesTheDialogsValuesBack()
        {
            using (var d = new Desk())
            {
                // The start BPM of 1000 is there to show the dialog clamping it. ang_fullfile and
                // ang_shift are values the dialog hands back, and the shift is replaced by the
                // typed 7.
                d.Window.ang_startbpm = 1000;
                d.Window.ang_fullfile = false;
                d.Window.ang_shift = 5;
                using (Kit.Answer(act: f =>
                {
                    // Typing 7 into hm and clicking hc confirms the dialog, and the 7 comes back
                    // as ang_shift.
                    f.Controls["hm"].Text = "7";
                    ((Button)f.Controls["hc"]).PerformClick();
                }))
                    d.Click("toolStripMenuItem27");

                // 1000 is beyond the slider, which stops at 500.
                Assert.Equal(new object[] { 500f, 90f, 20f, false, 7.0, 3600.0 },
                    new object[] { d.Window.ang_startbpm, d.Window.ang_stopbpm, d.Window.ang_windowsecs, d.Window.ang_fullfile, d.Window.ang_shift, d.Window.ang_length });
            }
        }

        [Fact]
        public void BpmParameters_OkWithANonNumberKeepsTheDialogOpen()
        {
            using (var dialog = new BpmParametersDialog { Shift = 5 })
            {
                dialog.Show();
                dialog.Controls["hm"].Text = "five";
                ((Button)dialog.Controls["hc"]).PerformClick();

                // A non-number leaves DialogResult at None, so the dialog stays shown and Shift
                // keeps its 5.
                Assert.Equal(new object[] { DialogResult.None, 5.0, true }, new object[] { dialog.DialogResult, dialog.Shift, dialog.Visible });
                // The message appears through the error provider beside the hm box.
                Assert.Equal("Time Fade Out must be a number!", Kit.Field<ErrorProvider>(dialog, "errorProvider").GetError(dialog.Controls["hm"]));
            }
        }

        /// <summary>
        /// Keys are judged by the current culture. Digits and the period pass in en-US and a letter
        /// is suppressed. In de-DE the comma, its decimal separator, passes.
        /// </summary>
        [Theory]
        [InlineData(Keys.D5, false, "en-US")]
        [InlineData(Keys.OemPeriod, false, "en-US")]
        [InlineData(Keys.A, true, "en-US")]
        [InlineData(Keys.Oemcomma, false, "de-DE")]
        public void BpmParameters_NumberBoxesTakeDigitsAndTheDecimalPointOnly(Keys key, bool refused, string culture)
        {
            CultureInfo before = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            try
            {
                using (var dialog = new BpmParametersDialog())
                {
                    var press = new KeyEventArgs(key);
                    // TextBoxKeyDown is not public, so it is invoked through reflection with a
                    // fresh KeyEventArgs whose SuppressKeyPress carries the verdict.
                    Kit.Call(dialog, "TextBoxKeyDown", dialog.Controls["hm"], press);
                    Assert.Equal(refused, press.SuppressKeyPress);
                }
            }
            finally
            {
                // The culture is restored so that later tests parse and format as before.
                CultureInfo.CurrentCulture = before;
            }
        }

        [Fact]
        public void FormPlacement_SaveAndUpdateWriteToTheirOwnSettingsFile()
        {
            using (var d = new Desk(false))
            using (var form = new Form())
            using (var again = new Form())
            {
                string mine = d.At("mine.xml"), other = d.At("other.xml");
                File.WriteAllText(mine, "<Configuration />");
                File.WriteAllText(other, "<Other />");
                Rectangle screen = SystemInformation.VirtualScreen;
                var saved = new Rectangle(screen.Width / 4, screen.Height / 4, screen.Width / 2, screen.Height / 2);
                var updated = new Rectangle(screen.Width / 2, screen.Height / 2, screen.Width / 4, screen.Height / 4);
                // Both placements point at mine.xml but hold separate in-memory documents, so
                // reader only sees what placement wrote to disk.
                IXmlNodeWrapper shared = new XmlNodeWrapper().CreateRoot("Configuration");
                var placement = new XmlFormPlacement(form, ref shared, mine);
                IXmlNodeWrapper fresh = new XmlNodeWrapper().CreateRoot("Configuration");
                var reader = new XmlFormPlacement(again, ref fresh, mine);

                form.Bounds = saved;
                // Save stores the bounds under the key F and leaves the form where it was.
                placement.Save(true, true, "F");
                Assert.Equal(saved, form.Bounds);
                reader.Load("F");
                Assert.Equal(saved, again.Bounds);

                // Another file was selected in the shared document since.
                shared.Load(other);
                // Although the shared document now holds other.xml, Update still writes to
                // mine.xml, and other.xml stays as it was.
                form.Bounds = updated;
                placement.Update("F");
                reader.Load("F");
                Assert.Equal(updated, again.Bounds);
                Assert.Equal("<Other />", File.ReadAllText(other));
            }
        }

        [Fact]
        public void DetectBeats_WritesTheBeatsFoundWithTheStoredSettingsToTheBeatFile()
        {
            using (var d = new Desk())
            {
                // Four seconds at 8000 Hz with a click every 0.75 s gives clicks at 0, 0.75, 1.5,
                // 2.25, 3.0 and 3.75 s.
                d.Open(d.M3u("list.m3u", d.Wav("click.wav", 4, 8000, 0.75)));
                d.Select(0);
                // At most 60 BPM: of two clicks closer than a second, the first one counts.
                d.Window.ang_stopbpm = 60;
                // Any dialog the detection raises gets its default button pressed so that the run
                // goes on.
                using (Kit.Answer())
                    d.Click("ReSampleSelectedTrackToolStripMenuItem");

                // The beats are read from click.debug.txt beside the track, one time in seconds
                // per line.
                double[] beats = File.ReadAllLines(d.At("click.debug.txt")).Select(double.Parse).ToArray();
                // Kept beats must be at least a second apart, so 0.75, 2.25 and 3.75 each fall
                // within a second of a kept beat and drop out, leaving 0, 1.5 and 3.0.
                Assert.Equal(new[] { 0.0, 1.5, 3.0 }, beats.Select(b => Math.Round(b, 2)));
            }
        }
    }
}
