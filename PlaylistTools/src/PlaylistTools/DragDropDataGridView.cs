/*
 * Extends the grid so a left-button press on a row can grow into a drag. OnMouseDown records the
 * press, OnMouseMove raises DragStart once the pointer leaves a small box around it, and OnMouseUp
 * clears the state. With AllowMultiRowDrag on, the base press handling is held back until release,
 * so an existing multi-row selection survives until the drag begins and is captured into
 * SelectedRowCollection. Toggling AllowMultiRowDrag consults two optional events, one before and
 * one after the change. ProcessCmdKey lets a subscriber consume command keys before the grid sees
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PlaylistTools
{
    public sealed class DragDropDataGridView : DataGridView
    {
        private CommandKeyHandler _CommandKeyPreview = null;
        private DragStartHandler _DragStart = null;
        private AllowMultiRowDragStateChangeHandler _AllowMultiRowDragStateChange = null;
        private AllowMultiRowDragPostChangeHandler _AllowMultiRowDragPostChange = null;
        private DataGridViewSelectedRowCollection _SelectedRowCollection = null;
        /// <summary>
        /// Drag threshold box centred on the last left press on a row, sized by
        /// SystemInformation.DragSize; Empty after a left press that hit no row.
        /// </summary>
        private Rectangle _SwapRect = Rectangle.Empty;
        /// <summary>
        /// Row index under the last left press as given by HitTest; -1 when the press hit no row.
        /// </summary>
        private int _SwapRowIndex = -1;
        /// <summary>
        /// The recorded press: set by a left press on a row, cleared on every mouse-up, and
        /// replayed to the base grid on a left release when multi-row drag is on.
        /// </summary>
        private MouseEventArgs _SwapMouseEventArgs = null;
        /// <summary>
        /// Set when DragStart fires so it fires once per press; cleared on mouse-up and when the
        /// pointer re-enters the grid.
        /// </summary>
        private bool _SwapInProcess = false;
        private bool _AllowMultiRowDrag = false;

        public DragDropDataGridView()
        {
            // Goes through the setter, so MultiSelect also starts false; no handlers can be
            // attached yet, so neither change event fires.
            this.AllowMultiRowDrag = false;
            this.SelectedRowCollection = null;
        }

        // Declare the event
        [System.ComponentModel.Category("Key")]
        [System.ComponentModel.Description("Allows processing Command Keys before being processed Internally.")]
        public event CommandKeyHandler CommandKeyPreview
        {
            // Lock-free subscribe: combine with the current list and publish only if no other
            // thread replaced the field meanwhile, otherwise retry with the newer list. The other
            // add and remove accessors in this class follow the same loop.
            add
            {
                CommandKeyHandler current = this._CommandKeyPreview;
                CommandKeyHandler expected;
                do
                {
                    expected = current;
                    CommandKeyHandler updated = (CommandKeyHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<CommandKeyHandler>(ref this._CommandKeyPreview, updated, expected);
                }
                while ((object)current != (object)expected);
            }
            // Same retry loop with Delegate.Remove; removing a handler that was never added leaves
            // the list as it was.
            remove
            {
                CommandKeyHandler current = this._CommandKeyPreview;
                CommandKeyHandler expected;
                do
                {
                    expected = current;
                    CommandKeyHandler updated = (CommandKeyHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<CommandKeyHandler>(ref this._CommandKeyPreview, updated, expected);
                }
                while ((object)current != (object)expected);
            }
        }
        // Declare the event
        [System.ComponentModel.Category("Drag Drop")]
        [System.ComponentModel.Description("Fired when the left mouse button is held down and the mouse is moved out of the System drag box size.")]
        public event DragStartHandler DragStart
        {
            add
            {
                DragStartHandler current = this._DragStart;
                DragStartHandler expected;
                do
                {
                    expected = current;
                    DragStartHandler updated = (DragStartHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<DragStartHandler>(ref this._DragStart, updated, expected);
                }
                while ((object)current != (object)expected);
            }
            remove
            {
                DragStartHandler current = this._DragStart;
                DragStartHandler expected;
                do
                {
                    expected = current;
                    DragStartHandler updated = (DragStartHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<DragStartHandler>(ref this._DragStart, updated, expected);
                }
                while ((object)current != (object)expected);
            }
        }
        /// <summary>
        /// Captured from SelectedRows when a drag begins, for drag handlers to read; mouse-up does
        /// not clear it, so it holds the last drag's rows until the next drag replaces it.
        /// </summary>
        [System.ComponentModel.Category("Extended Drag Drop")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Description("Selected Items Collection when Multiple Row Drag enabled and Drag Drop Initiated.")]
        public DataGridViewSelectedRowCollection SelectedRowCollection
        {
            get
            {
                return this._SelectedRowCollection;
            }
            set
            {
                this._SelectedRowCollection = value;
            }
        }
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("The state of the AllowMultiRowDrag property has changed.")]
        public event AllowMultiRowDragStateChangeHandler AllowMultiRowDragStateChange
        {
            add
            {
                AllowMultiRowDragStateChangeHandler current = this._AllowMultiRowDragStateChange;
                AllowMultiRowDragStateChangeHandler expected;
                do
                {
                    expected = current;
                    AllowMultiRowDragStateChangeHandler updated = (AllowMultiRowDragStateChangeHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<AllowMultiRowDragStateChangeHandler>(ref this._AllowMultiRowDragStateChange, updated, expected);
                }
                while ((object)current != (object)expected);
            }
            remove
            {
                AllowMultiRowDragStateChangeHandler current = this._AllowMultiRowDragStateChange;
                AllowMultiRowDragStateChangeHandler expected;
                do
                {
                    expected = current;
                    AllowMultiRowDragStateChangeHandler updated = (AllowMultiRowDragStateChangeHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<AllowMultiRowDragStateChangeHandler>(ref this._AllowMultiRowDragStateChange, updated, expected);
                }
                while ((object)current != (object)expected);
            }
        }

        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("Post change follow-up passing the object returned in the AllowMultiRowDragStateChange event.")]
        public event AllowMultiRowDragPostChangeHandler AllowMultiRowDragPostChange
        {
            add
            {
                AllowMultiRowDragPostChangeHandler current = this._AllowMultiRowDragPostChange;
                AllowMultiRowDragPostChangeHandler expected;
                do
                {
                    expected = current;
                    AllowMultiRowDragPostChangeHandler updated = (AllowMultiRowDragPostChangeHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<AllowMultiRowDragPostChangeHandler>(ref this._AllowMultiRowDragPostChange, updated, expected);
                }
                while ((object)current != (object)expected);
            }
            remove
            {
                AllowMultiRowDragPostChangeHandler current = this._AllowMultiRowDragPostChange;
                AllowMultiRowDragPostChangeHandler expected;
                do
                {
                    expected = current;
                    AllowMultiRowDragPostChangeHandler updated = (AllowMultiRowDragPostChangeHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<AllowMultiRowDragPostChangeHandler>(ref this._AllowMultiRowDragPostChange, updated, expected);
                }
                while ((object)current != (object)expected);
            }
        }
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("Allow Multiple Row Section Drag and Drop.")]
        [System.ComponentModel.DefaultValue(false)]
        public bool AllowMultiRowDrag
        {
            get
            {
                return this._AllowMultiRowDrag;
            }
            // The state-change event gets the new value before anything changes, so its handlers
            // still see the old AllowMultiRowDrag and MultiSelect. Its return value is handed to
            // the post-change event after the switch, and a null return skips that call. With
            // several state-change handlers only the last one's return value is kept, as with any
            // multicast delegate that returns a value.
            set
            {
                object retObject = null;
                if (this._AllowMultiRowDragStateChange != null)
                {
                    retObject = this._AllowMultiRowDragStateChange(value);
                }
                this._AllowMultiRowDrag = value;
                // Multi-row dragging needs multi-selection, so turning the drag mode off also
                // turns MultiSelect off.
                this.MultiSelect = value;
                if ((retObject != null) && (this._AllowMultiRowDragPostChange != null))
                {
                    this._AllowMultiRowDragPostChange(retObject);
                }
            }
        }
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // Nothing is recorded for an empty grid or while a cell is being edited, so editing
            // keeps the normal mouse handling.
            if (this.RowCount > 0)
            {
                if (!this.IsCurrentCellInEditMode)
                {
                    if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                    {
                        // HitTest gives -1 for presses outside any row, such as on the column
                        // header or the empty area below the rows.
                        _SwapRowIndex = HitTest(e.X, e.Y).RowIndex;
                        if (_SwapRowIndex != -1)
                        {
                            Size dragSize = SystemInformation.DragSize;
                            // Centres the box on the press. For example, with a 4 by 4 drag size
                            // and a press at (100, 50), the box covers x 98 to 101 and y 48 to 51,
                            // so a move to (102, 50) counts as leaving it.
                            _SwapRect = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
                            _SwapMouseEventArgs = e;
                            if (this.AllowMultiRowDrag == true)
                            {
                                // Skips the base handler so the press does not reset the current
                                // multi-row selection; OnMouseUp replays the recorded press on
                                // release.
                                return;
                            }
                        }
                        else
                        {
                            // A left press off every row forgets any earlier press, so a later
                            // move cannot start a drag from it.
                            _SwapRect = Rectangle.Empty;
                            _SwapMouseEventArgs = null;
                        }
                    }
                }
            }
            // Reached in single-row mode, for non-left buttons, for presses off rows, for empty
            // grids and in edit mode.
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            if (this.RowCount > 0)
            {
                if (!this.IsCurrentCellInEditMode)
                {
                    // A drag can only begin from a press recorded by OnMouseDown while the left
                    // button is still held.
                    if (_SwapMouseEventArgs != null)
                    {
                        if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                        {
                            if (_SwapRect != Rectangle.Empty)
                            {
                                // While the pointer stays inside the threshold box it has only
                                // jittered, so no drag starts yet.
                                if (_SwapRect.Contains(e.X, e.Y) == false)
                                {
                                    // Keeps DragStart from being raised again on each later move
                                    // of the same press.
                                    if (_SwapInProcess == false)
                                    {
                                        _SwapInProcess = true;
                                        SelectedRowCollection = this.SelectedRows;
                                        DataGridViewRow selRow = this.Rows[_SwapRowIndex];
                                        // Marks the pressed row selected even when the held-back
                                        // press never reached the base grid.
                                        selRow.Selected = true;
                                        if (this._DragStart != null)
                                        {
                                            // Raised with the move's event args, not the recorded
                                            // press, so handlers see the current pointer position.
                                            this._DragStart(this, e);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The base handler always runs, so hover and drag-selection behaviour continue as
            // usual.
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Clears the drag flag, then replays the held-back mouse-down before the base mouse-up, so
        /// a click that never became a drag still selects as usual. A recorded press is replayed
        /// once only, for a left release; the base mouse-up runs for every release.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            _SwapInProcess = false;
            if (_SwapMouseEventArgs != null)
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    if (this.AllowMultiRowDrag == true)
                    {
                        base.OnMouseDown(_SwapMouseEventArgs);
                    }
                }
            }
            // Once the press is forgotten, no move can start a drag until a new press is recorded.
            _SwapMouseEventArgs = null;
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Re-entering starts a fresh gesture, so a flag left set by an earlier drag cannot
            // block the next DragStart.
            _SwapInProcess = false;
            base.OnMouseEnter(e);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            bool handled = false;
            // Any exception from a preview handler is swallowed, and the key then goes to the base
            // handling as if it had not been consumed.
            try
            {
                // The preview runs first; a true result consumes the key and skips the grid's own
                // processing.
                if (this._CommandKeyPreview != null)
                {
                    handled = this._CommandKeyPreview(ref msg, keyData);
                    if (handled == true)
                    {
                        return handled;
                    }
                }
            }
            catch
            {
                // Ignored
            }
            handled = base.ProcessCmdKey(ref msg, keyData);
            return handled;
        }
        /// <summary>
        /// Shows or hides the folder column, the grid's last column.
        /// </summary>
        public bool ShowFullPaths
        {
            set
            {
                // With no columns the index is -1 and the column collection throws.
                this.Columns[this.Columns.Count - 1].Visible = value;
            }
        }

        /// <summary>
        /// Return true to mark the key handled and stop the grid from processing it.
        /// </summary>
        public delegate bool CommandKeyHandler(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData);

        public delegate void DragStartHandler(object sender, System.Windows.Forms.MouseEventArgs e);

        /// <summary>
        /// Receives the requested state before it is applied; a non-null return value is passed on
        /// to the post-change event.
        /// </summary>
        public delegate object AllowMultiRowDragStateChangeHandler(bool NewState);

        /// <summary>
        /// Receives the object returned by the state-change handler once the new state is in place.
        /// </summary>
        public delegate void AllowMultiRowDragPostChangeHandler(object RetObject);
    }
}
