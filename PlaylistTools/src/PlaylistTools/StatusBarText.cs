using System;
using System.Windows.Forms;

namespace PlaylistTools
{
    /// <summary>
    /// The status bar's text: a lasting status text, and a preview text shown over it until
    /// FinishPreview puts the status text back.
    /// </summary>
    public sealed class StatusBarText
    {
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private string statusText = "";

        public StatusBarText(StatusStrip strip, ToolStripStatusLabel label)
        {
            statusStrip = strip;
            statusLabel = label;
        }

        /// <summary>
        /// Shown at once, even when the caller keeps the message loop busy.
        /// </summary>
        public string PreviewText
        {
            set
            {
                statusLabel.Text = value;
                statusStrip.Refresh();
            }
        }

        public string StatusText
        {
            set
            {
                statusText = value;
                statusLabel.Text = value;
            }
        }

        public void FinishPreview()
        {
            statusLabel.Text = statusText;
        }
    }
}
