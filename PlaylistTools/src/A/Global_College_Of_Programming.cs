/*
 * WaitCursor shows the wait cursor from construction until Dispose and then puts back the cursor
 * it saved, so it fits a using block; the constructor chosen decides whether the global
 * Cursor.Current, a control's cursor or a form's cursor is switched. FormPlacement expresses a
 * form's top, left, width and height as percentages of the virtual screen. XmlFormPlacement keeps
 * those percentages and the window state as attributes of a named child node in a settings
 * document. Its Load, Save and Update each load the settings file again before touching that node,
 * and each of them swallows every exception.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// An object for tracking the wait cursor with a block statement.
    /// </summary>
    public sealed class WaitCursor : IDisposable
    {
        /// <summary>
        /// Records which constructor ran, so Dispose restores the same cursor it replaced.
        /// </summary>
        private enum ControlTypeEnum
        {
            None = 0,
            Control = 1,
            Form = 2,
        }

        //
        Control control;

        Form form;

        /// <summary>
        /// The cursor in place before the wait cursor was set; Dispose writes it back.
        /// </summary>
        private Cursor previousCursor;

        /// <summary>
        /// None is the default, which the parameterless constructor keeps, so Dispose then restores
        /// Cursor.Current.
        /// </summary>
        private ControlTypeEnum ownerType = ControlTypeEnum.None;

        // for specific use
        #region Form or Cursor
        //
        public WaitCursor()
        {
            // Changes Cursor.Current instead of the cursor of any one control.
            previousCursor = Cursor.Current;
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        }
        #endregion

        // for control use
        #region Controls
        //
        public WaitCursor(Control target)
        {
            this.control = target;
            previousCursor = target.Cursor;
            target.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            ownerType = ControlTypeEnum.Control;
        }
        #endregion

        // for forms specfic
        #region Forms
        //
        public WaitCursor(Form target)
        {
            this.form = target;
            // A Form argument binds here rather than to the Control overload, since Form is the
            // more specific type; the only difference is which field Dispose uses.
            previousCursor = target.Cursor;
            target.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            ownerType = ControlTypeEnum.Form;
        }
        #endregion

        // kind of required for block statements
        #region System Required
        //
        public void Dispose()
        {
            // Dispose can be called more than once; each call simply writes the saved cursor back
            // again.
            switch (ownerType)
            {
                case ControlTypeEnum.None: // no type
                    Cursor.Current = previousCursor;
                    break;
                case ControlTypeEnum.Control: // Control
                    this.control.Cursor = previousCursor;
                    break;
                case ControlTypeEnum.Form: // form
                    form.Cursor = previousCursor;
                    break;
            }
        }
        #endregion
    }

    /// <summary>
    /// Base Object for dealing with form properties.
    /// </summary>
    public class FormPlacement
    {
        protected Form form;

        public FormPlacement(Form target)
        {
            form = target;
        }

        // position offsets (from 0-100)
        #region Top & Left
        //
        public Single TopPercent // top
        {
            get
            {
                Rectangle screen = SystemInformation.VirtualScreen;

                // Top is divided by the virtual screen height: a form at Top 270 on a screen 1080
                // pixels high reads 25.
                return ((float)form.Top / screen.Height) * 100.0f;
            }
            set
            {
                // NaN and negative values are ignored and leave the form where it is; values above
                // 100 are accepted.
                if (float.IsNaN(value) || (value < 0))
                    return;

                Rectangle screen = SystemInformation.VirtualScreen;
                // The percentage is scaled back to pixels and truncated: 25 on a screen 1080
                // pixels high gives 270.
                form.Top = (Int32)((screen.Height / 100.0f) * value);
            }
        }

        public Single LeftPercent // left
        {
            get
            {
                Rectangle screen = SystemInformation.VirtualScreen;

                return ((float)form.Left / screen.Width) * 100.0f;
            }
            set
            {
                if (float.IsNaN(value) || (value < 0))
                    return;

                Rectangle screen = SystemInformation.VirtualScreen;
                // Same scaling against the virtual screen width: 50 on a screen 1920 pixels wide
                // gives 960.
                form.Left = (Int32)((screen.Width / 100.0f) * value);
            }
        }
        #endregion

        // Size (from 0-100)
        #region Width and Height
        //
        public Single HeightPercent // height
        {
            get
            {
                Rectangle screen = SystemInformation.VirtualScreen;

                return ((float)form.Height / screen.Height) * 100.0f;
            }
            set
            {
                if (float.IsNaN(value) || (value < 0))
                    return;

                Rectangle screen = SystemInformation.VirtualScreen;
                // Height and width go through the same NaN and negative filter as the position.
                form.Height = (Int32)((screen.Height / 100.0f) * value);
            }
        }
        public Single WidthPercent // width
        {
            get
            {
                Rectangle screen = SystemInformation.VirtualScreen;

                return ((float)form.Width / screen.Width) * 100.0f;
            }
            set
            {
                if (float.IsNaN(value) || (value < 0))
                    return;

                Rectangle screen = SystemInformation.VirtualScreen;
                form.Width = (Int32)((screen.Width / 100.0f) * value);
            }
        }
        #endregion

        // Per Moniter
        #region Window State
        //
        public FormWindowState WindowState
        {
            get
            {
                // Passes straight through to the form; it is stored as the enum's name, not as a
                // percentage.
                return form.WindowState;
            }
            set
            {
                form.WindowState = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// A derrived object for saveing and reloading location data.  BASE Object
    /// </summary>
    public abstract class FormPlacementStore : FormPlacement
    {
        public FormPlacementStore(Form target) :
            base(target)
        {
        }

        #region Load
        //
        public abstract void Load(string nodeName);
        #endregion

        #region Save
        //
        public abstract void Save(Boolean size, Boolean location, string nodeName);
        #endregion

        #region Update
        //
        public abstract void Update(string nodeName);
        #endregion
    }

    /// <summary>
    /// A Rectangle (Window) position & state object that uses a .xml file to store/retrieve its information
    /// </summary>
    public sealed class XmlFormPlacement : FormPlacementStore
    {
        /// <summary>
        /// The same object the caller passed in; Load, Save and Update each run
        /// settings.Load(settingsFile) on it before use.
        /// </summary>
        private IXmlNodeWrapper settings;

        private string settingsFile = "";

        /// <summary>
        /// The ref parameter is only read; the field keeps the object the caller holds.
        /// </summary>
        public XmlFormPlacement(Form target, ref IXmlNodeWrapper settingsDocument, string settingsFileName) :
            base(target)
        {
            settingsFile = settingsFileName;
            settings = settingsDocument;
        }

        #region Load
        //
        public override void Load(string nodeName)
        {
            try
            {
                // Without a settings document, nothing is loaded and the form keeps its placement.
                if (null == settings)
                    return;

                if (settings.Load(settingsFile))
                {
                    IXmlNodeWrapper node = settings.GetChild(nodeName, true);

                    if (node != null)
                    {
                        // The form's current values serve as defaults, so an attribute missing
                        // from the node leaves that dimension as it is.
                        base.TopPercent = node.GetAttribute<float>("Top", TopPercent);
                        base.LeftPercent = node.GetAttribute<float>("Left", LeftPercent);

                        base.WidthPercent = node.GetAttribute<float>("Width", WidthPercent);
                        base.HeightPercent = node.GetAttribute<float>("Height", HeightPercent);

                        // WindowState is read as text and converted with Enum.Parse; a name that
                        // is not a FormWindowState member throws, and the catch keeps the position
                        // and size already applied.
                        string state = node.GetAttribute<string>("WindowState", form.WindowState.ToString());
                        base.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), state);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Save
        //
        public override void Save(bool size, bool location, string nodeName)
        {
            try
            {
                if (null == settings)
                    return;

                // Nothing is written when Load returns false.
                if (settings.Load(settingsFile))
                {
                    IXmlNodeWrapper node = settings.GetChild(nodeName, true);

                    if (node != null)
                    {
                        // location writes Top and Left, and size writes Width, Height and the
                        // window state; a call with both false still saves the document without
                        // new values.
                        if (location)
                        {
                            node.SetAttribute("Top", TopPercent);
                            node.SetAttribute("Left", LeftPercent);
                        }

                        if (size)
                        {
                            node.SetAttribute("Width", WidthPercent);
                            node.SetAttribute("Height", HeightPercent);

                            node.SetAttribute("WindowState", WindowState.ToString());
                        }

                        // The document is saved only when the node could be obtained.
                        settings.Save();
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Update
        //
        public override void Update(string nodeName)
        {
            try
            {
                if (null == settings)
                    return;

                // Selects this placement's settings file; where it does not exist yet, it is
                // written anew.
                settings.Load(settingsFile);
                {
                    // Unlike Save, there are no flags: all five attributes are written every time.
                    IXmlNodeWrapper node = settings.GetChild(nodeName, true);

                    if (node != null)
                    {
                        node.SetAttribute("Top", TopPercent);
                        node.SetAttribute("Left", LeftPercent);

                        node.SetAttribute("Width", WidthPercent);
                        node.SetAttribute("Height", HeightPercent);

                        node.SetAttribute("WindowState", WindowState.ToString());

                        settings.Save();
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
