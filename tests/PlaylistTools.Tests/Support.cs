using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

// MainForm instances share one settings file and the forms share the X display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PlaylistTools.Tests
{
    /// <summary>
    /// A temporary folder (lowercase name, as PlaylistItem lowercases folders) with a shown main
    /// window; both go away on Dispose.
    /// </summary>
    internal sealed class Desk : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "pltest" + Guid.NewGuid().ToString("N"));
        public readonly MainForm Window;
        // A dialog no answer took care of is cancelled, so an unexpected prompt fails the test
        // instead of blocking the run.
        private readonly Answer guard = new Answer(f => f.DialogResult = DialogResult.Cancel, 1000, false);

        public Desk(bool withWindow = true)
        {
            Directory.CreateDirectory(Dir);
            if (withWindow)
            {
                Window = new MainForm(new string[0]);
                Window.Show();
            }
        }

        public string At(string name)
        {
            string path = Path.Combine(Dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return path;
        }

        /// <summary>16-bit PCM mono; with clickEvery, a 10 ms click starts every clickEvery seconds.</summary>
        public string Wav(string name, double seconds = 1, int rate = 8000, double clickEvery = 0)
        {
            int frames = (int)(seconds * rate);
            int period = (int)(clickEvery * rate);
            using (var w = new BinaryWriter(File.Create(At(name))))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + frames * 2);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(frames * 2);
                for (int i = 0; i < frames; i++)
                    w.Write((short)(period > 0 && i % period < rate / 100 ? (i % 2 == 0 ? 20000 : -20000) : 0));
            }
            return At(name);
        }

        public string M3u(string name, params string[] entries)
        {
            File.WriteAllLines(At(name), new[] { "#EXTM3U" }.Concat(entries));
            return At(name);
        }

        /// <summary>A .ddl as Save writes it: paths relative to the list's folder.</summary>
        public string Ddl(string name, params string[] entries)
        {
            File.WriteAllText(At(name), "<?playlist version?><playlist><layout><images>" +
                string.Concat(entries.Select(e => "<image larget=\"\\" + e + "\" />")) + "</images></layout></playlist>");
            return At(name);
        }

        public void Open(string file)
        {
            Window.openPlaylistFile(file, false);
        }

        public DragDropDataGridView Grid { get { return Kit.Field<DragDropDataGridView>(Window, "m_playlistGrid"); } }

        public string[] Names { get { return Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray(); } }

        public void Select(int row)
        {
            Grid.ClearSelection();
            Grid.CurrentCell = Grid.Rows[row].Cells[0];
            Grid.Rows[row].Selected = true;
        }

        /// <summary>Clicks a main-menu or Track-menu item, found by Name.</summary>
        public void Click(string item)
        {
            Find(Window.MainMenuStrip.Items, item).PerformClick();
        }

        public static ToolStripItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripItem found = item.Name == name ? item
                    : item is ToolStripMenuItem ? Find(((ToolStripMenuItem)item).DropDownItems, name) : null;
                if (found != null)
                    return found;
            }
            return null;
        }

        public void Dispose()
        {
            guard.Dispose();
            if (Window != null)
                Window.Dispose();
            Directory.Delete(Dir, true);
        }
    }

    internal static class Kit
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, Any).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Acts on the next modal dialog from inside its message loop, as its user would: types
        /// the text into the focused box (if any) and presses the default button; or runs act.
        /// Records the dialog's title. Dispose stops waiting.
        /// </summary>
        public static Answer Answer(string typed = null, Action<Form> act = null)
        {
            return new Answer(act ?? (f =>
            {
                if (typed != null)
                    Focused(f).Text = typed;
                ((Button)f.AcceptButton).PerformClick();
            }));
        }

        private static Control Focused(Control c)
        {
            return c.Focused ? c : c.Controls.Cast<Control>().Select(Focused).FirstOrDefault(x => x != null);
        }
    }

    internal sealed class Answer : IDisposable
    {
        private readonly Timer timer;
        private Form seen;
        public string Title;

        public Answer(Action<Form> act, int interval = 50, bool once = true)
        {
            timer = new Timer { Interval = interval };
            timer.Tick += (s, e) =>
            {
                // Acts on the second look only, when the dialog is up and its buttons take clicks.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog != null && dialog == seen)
                {
                    timer.Enabled = !once;
                    Title = dialog.Text;
                    try
                    {
                        act(dialog);
                    }
                    catch
                    {
                        // An exception escaping here would open Mono's error dialog and block.
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                }
                seen = dialog;
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
