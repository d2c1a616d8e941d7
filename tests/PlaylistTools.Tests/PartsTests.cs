/*
 * Checks smaller parts on their own: the player event sink helpers, the DragDropDataGridView, the
 * Utilities helpers, PlaylistItem.DurationSeconds and FileAssociation. The sink test uses
 * reflection and expression trees to build a recording handler for every delegate field of a sink.
 * It then raises each method of the events interface with arguments from Sample and compares the
 * one recorded line with the handler name it expects. The grid tests show a real form so that
 * cells get display rectangles. They then feed mouse events through the Mouse helper and Kit.Call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using A;
using WMPLib;
using Xunit;

namespace PlaylistTools.Tests
{
    public class PartsTests
    {
        [Theory]
        [InlineData(typeof(_WMPOCXEvents_SinkHelper), typeof(_WMPOCXEvents))]
        [InlineData(typeof(IWMPButtonCtrlEvents_SinkHelper), typeof(IWMPButtonCtrlEvents))]
        [InlineData(typeof(IWMPVideoCtrlEvents_SinkHelper), typeof(IWMPVideoCtrlEvents))]
        [InlineData(typeof(IWMPSliderCtrlEvents_SinkHelper), typeof(IWMPSliderCtrlEvents))]
        public void PlayerEventSink_PassesEachEventWithItsArgumentsToItsOwnHandler(Type sinkType, Type events)
        {
            // Passing true lets a non-public constructor be used.
            object sink = Activator.CreateInstance(sinkType, true);
            var heard = new List<string>();
            // Every public delegate field of the sink gets a recorder that writes to the shared
            // heard list.
            foreach (FieldInfo handler in sinkType.GetFields().Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                handler.SetValue(sink, Recorder(handler.FieldType, heard));

            foreach (MethodInfo raise in events.GetMethods())
            {
                // Sample gives each argument a value that depends on its position, so swapped
                // arguments show up in the text.
                object[] args = raise.GetParameters().Select((p, i) => Sample(p.ParameterType, i)).ToArray();
                heard.Clear();
                raise.Invoke(sink, args);
                // Exactly one handler may fire. Its delegate type name must be the interface name,
                // an underscore, the method name and "EventHandler", followed by the joined
                // arguments in parentheses.
                Assert.Equal(new[] { events.Name + "_" + raise.Name + "EventHandler(" + string.Join(",", args) + ")" }, heard);
            }
        }

        [Fact]
        public void DragStart_FiresOnceWhenThePressedPointerLeavesTheDragBox()
        {
            using (var form = new Form())
            {
                // A docked grid on a shown form is laid out, so GetCellDisplayRectangle returns
                // real positions.
                var grid = new DragDropDataGridView { Dock = DockStyle.Fill };
                grid.Columns.Add("c", "c");
                grid.Rows.Add(3);
                form.Controls.Add(grid);
                form.Show();
                var starts = new List<int>();
                grid.DragStart += (s, e) => starts.Add(grid.SelectedRows[0].Index);
                Rectangle row1 = grid.GetCellDisplayRectangle(0, 1, false), row2 = grid.GetCellDisplayRectangle(0, 2, false);

                Mouse(grid, "OnMouseDown", row1.X + 5, row1.Y + 5);
                // One pixel of movement stays inside the drag box around the press point, so no
                // drag starts.
                Mouse(grid, "OnMouseMove", row1.X + 6, row1.Y + 5);
                Assert.Empty(starts);
                // Moving 25 pixels leaves the box and starts one drag. A further move in the same
                // press adds none.
                Mouse(grid, "OnMouseMove", row1.X + 30, row1.Y + 5);
                Mouse(grid, "OnMouseMove", row1.X + 40, row1.Y + 5);
                Assert.Equal(new[] { 1 }, starts);

                Mouse(grid, "OnMouseUp", row1.X + 40, row1.Y + 5);
                // After the release, a new press on row 2 and one move out of the box start a
                // second drag, now with row 2 selected.
                Mouse(grid, "OnMouseDown", row2.X + 5, row2.Y + 5);
                Mouse(grid, "OnMouseMove", row2.X + 30, row2.Y + 5);
                Assert.Equal(new[] { 1, 2 }, starts);
            }
        }

        [Fact]
        public void MouseUp_EndsEveryPressAndReplaysTheHeldBackOneOnce()
        {
            using (var form = new Form())
            {
                var grid = new DragDropDataGridView { Dock = DockStyle.Fill, AllowMultiRowDrag = true };
                grid.Columns.Add("c", "c");
                grid.Rows.Add(3);
                form.Controls.Add(grid);
                form.Show();
                int ups = 0;
                grid.MouseUp += (s, e) => ups++;
                Rectangle row0 = grid.GetCellDisplayRectangle(0, 0, false), row2 = grid.GetCellDisplayRectangle(0, 2, false);

                // A right-button release with no press before it still raises MouseUp once.
                Kit.Call(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, row0.X + 5, row0.Y + 5, 0));
                Assert.Equal(1, ups);

                // A click on row 2 while row 0 is edited is not held back, and the release does
                // not replay the earlier press on row 0.
                Mouse(grid, "OnMouseDown", row0.X + 5, row0.Y + 5);
                Mouse(grid, "OnMouseUp", row0.X + 5, row0.Y + 5);
                // Row 0's cell is put in edit mode before the click on row 2.
                grid.BeginEdit(false);
                Mouse(grid, "OnMouseDown", row2.X + 5, row2.Y + 5);
                Mouse(grid, "OnMouseUp", row2.X + 5, row2.Y + 5);
                Assert.Equal(2, grid.CurrentCell.RowIndex);

                // With no current cell, a press and a drag start as usual.
                grid.CurrentCell = null;
                var starts = new List<int>();
                grid.DragStart += (s, e) => starts.Add(grid.SelectedRows[0].Index);
                Mouse(grid, "OnMouseDown", row0.X + 5, row0.Y + 5);
                Mouse(grid, "OnMouseMove", row0.X + 30, row0.Y + 5);
                Assert.Equal(new[] { 0 }, starts);
            }
        }

        [Fact]
        public void AllowMultiRowDrag_AsksFirstThenFollowsUpWithTheAnswer()
        {
            using (var grid = new DragDropDataGridView())
            {
                Assert.False(grid.MultiSelect);
                var heard = new List<string>();
                // StateChange runs before the property changes and returns a value. PostChange
                // runs afterwards and receives that same value, as the expected lines show.
                grid.AllowMultiRowDragStateChange += on => { heard.Add("ask " + on + " " + grid.AllowMultiRowDrag); return "token"; };
                grid.AllowMultiRowDragPostChange += answer => heard.Add("then " + answer + " " + grid.AllowMultiRowDrag);
                grid.AllowMultiRowDrag = true;

                Assert.Equal(new[] { "ask True False", "then token True" }, heard);
                // MultiSelect starts off and is turned on together with AllowMultiRowDrag.
                Assert.True(grid.MultiSelect);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CommandKeyPreview_SeesKeysFirstAndAFailingPreviewLeavesThemToTheGrid(bool previewHandles)
        {
            using (var grid = new DragDropDataGridView())
            {
                Keys seen = Keys.None;
                // In the failing case the preview throws instead of returning false. The grid must
                // survive this, and ProcessCmdKey then reports F9 as not handled.
                grid.CommandKeyPreview += (ref Message m, Keys k) =>
                {
                    seen = k;
                    if (!previewHandles)
                        throw new InvalidOperationException();
                    return true;
                };
                // Kit.Call hands back ProcessCmdKey's result boxed, which is compared as an
                // object.
                object handled = Kit.Call(grid, "ProcessCmdKey", Message.Create(IntPtr.Zero, 0x100, IntPtr.Zero, IntPtr.Zero), Keys.F9);

                Assert.Equal(new object[] { Keys.F9, previewHandles }, new object[] { seen, handled });
            }
        }

        /// <summary>
        /// Only a target directly inside the folder yields a name. The second row shows that case
        /// and separators are ignored, with the name coming back as "a.wav". A relative path
        /// outside the folder gives the empty string.
        /// </summary>
        [Theory]
        [InlineData("/music/set", "/music/set/a.wav", "a.wav")]
        [InlineData("C:\\Music\\", "c:/music/A.wav", "a.wav")]
        [InlineData("/music/set", "other/a.wav", "")]
        public void GetRelativePath_GivesTheNameWithinTheSameFolder(string folder, string target, string expected)
        {
            Assert.Equal(expected, Utilities.GetRelativePath(folder, target));
        }

        [Theory]
        [InlineData(-5, 1)]
        [InlineData(7, 7)]
        [InlineData(50, 10)]
        public void Clamp_KeepsValuesWithinTheRange(int input, int expected)
        {
            // Clamp takes min, value and max in that order: -5 becomes 1, 7 stays 7, and 50
            // becomes 10.
            Assert.Equal(expected, Utilities.Clamp(1, input, 10));
        }

        [Fact]
        public void CopyList_ReplacesTheTargetsContent()
        {
            var source = new List<string> { "a", "b" };
            var target = new List<string> { "old" };
            // The target's old entry is replaced, not kept in front of the copied items.
            Utilities.CopyList(source, target);
            Assert.Equal(source, target);
        }

        [Theory]
        [InlineData(0, 0)]
        [InlineData(125, 125)]
        public void DurationSeconds_ReadsTheSecondsFromThePlayersMinutesText(int seconds, int expected)
        {
            using (var d = new Desk(false))
            {
                // A 125-second wav must read back as 125 seconds. A missing file gives 0 instead
                // of an exception.
                string track = seconds > 0 ? d.Wav("t.wav", seconds, 50) : d.At("missing.wav");
                Assert.Equal(expected, new PlaylistItem(track).DurationSeconds);
            }
        }

        [Fact]
        public void FileAssociation_FindsTheProgramForAnExtension()
        {
            using (var d = new Desk(false))
            {
                // The association file maps .xyz to /bin/sh. The environment variable points
                // FileAssociation at that file before it is constructed.
                File.WriteAllText(d.At("assoc.txt"), ".xyz=/bin/sh\n");
                Environment.SetEnvironmentVariable("PLAYLISTTOOLS_ASSOCIATIONS", d.At("assoc.txt"));
                try
                {
                    var association = new FileAssociation();
                    // The lookup trims spaces and ignores case, so " .XYZ " finds /bin/sh. An
                    // unknown extension gives the empty string.
                    Assert.Equal(new[] { "/bin/sh", "" }, new[] { association.GetExecutable(" .XYZ "), association.GetExecutable(".none") });
                }
                finally
                {
                    // The variable is cleared even when the assertion fails, so later tests do not
                    // read this file.
                    Environment.SetEnvironmentVariable("PLAYLISTTOOLS_ASSOCIATIONS", null);
                }
            }
        }

        private static void Mouse(Control target, string method, int x, int y)
        {
            Kit.Call(target, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        private static object Sample(Type type, int index)
        {
            // Strings and objects get "v" plus the index, bools true, enums the value index + 1,
            // interfaces null, and other types index + 1 converted. An int at index 2, for
            // example, becomes 3.
            if (type == typeof(string) || type == typeof(object)) return "v" + index;
            if (type == typeof(bool)) return true;
            if (type.IsEnum) return Enum.ToObject(type, index + 1);
            if (type.IsInterface) return null;
            return Convert.ChangeType(index + 1, type);
        }

        /// <summary>A handler of the given delegate type noting "Type(arg,arg…)".</summary>
        private static Delegate Recorder(Type type, List<string> heard)
        {
            // There is one parameter expression for each parameter of the delegate's Invoke
            // method, so the lambda fits the delegate type exactly.
            ParameterExpression[] args = type.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            // Each argument is boxed to object and joined with commas, the same way the test joins
            // its own arguments.
            Expression text = Expression.Call(typeof(string).GetMethod("Join", new[] { typeof(string), typeof(object[]) }), Expression.Constant(","),
                Expression.NewArrayInit(typeof(object), args.Select(a => Expression.Convert(a, typeof(object)))));
            Expression line = Expression.Call(typeof(string).GetMethod("Concat", new[] { typeof(string), typeof(string), typeof(string) }),
                Expression.Constant(type.Name + "("), text, Expression.Constant(")"));
            // The compiled handler adds its line to heard. The line starts with the delegate type
            // name, not the field name.
            return Expression.Lambda(type, Expression.Call(Expression.Constant(heard), typeof(List<string>).GetMethod("Add"), line), args).Compile();
        }
    }
}
