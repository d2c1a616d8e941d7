/*
 * ShowFolderBrowser opens a FolderBrowserDialog modally while a Windows Forms timer, ticking
 * inside the dialog's own message loop, looks up the dialog window by its caption, reaches its
 * folder tree through two GetDlgItem calls and scrolls the selected node into view.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Interop Methods.
    /// </summary>
    public static class InteropMethods
    {
        /// <summary>
        /// The dialog is found by this exact caption, so a dialog with any other caption is never
        /// found.
        /// </summary>
        private const string BrowseDialogTitle = "Browse For Folder";

        #region User32.dll

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowname);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDlgItem(IntPtr hWnd, int nID);

        private const int DialogItemId = 0x0;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        private const int TreeViewItemId = 100;
        private const int TV_FIRST = 0x1100;
        private const int TVM_SELECTITEM = 0x110B;
        private const int TVM_GETNEXTITEM = 0x110A;
        private const int TVM_GETITEM = 0x110C;
        private const int TVM_ENSUREVISIBLE = 0x1114;
        private const int TVGN_ROOT = 0x0;
        private const int TVGN_NEXT = 0x1;
        private const int TVGN_CHILD = 0x4;
        private const int TVGN_FIRSTVISIBLE = 0x5;
        private const int TVGN_NEXTVISIBLE = 0x6;
        private const int TVGN_CARET = 0x9;

        public static DialogResult ShowFolderBrowser(System.Windows.Forms.FolderBrowserDialog dialog, IWin32Window  owner = null)
        {
            DialogResult result = DialogResult.Cancel;
            // One try per tick; after ten failed tries the next tick gives up.
            int retries = 10;

            using (var timer = new Timer())
            {
                timer.Tick += delegate (object sender, EventArgs args)
                {

                    if (retries > 0)
                    {
                        retries--;

                        IntPtr dialogHandle = FindWindow(null, InteropMethods.BrowseDialogTitle);
                        if (dialogHandle != IntPtr.Zero)
                        {
                            IntPtr container = GetDlgItem(dialogHandle, DialogItemId);
                            if (container != IntPtr.Zero)
                            {
                                IntPtr treeView = GetDlgItem(container, TreeViewItemId);
                                if (treeView != IntPtr.Zero)
                                {
                                    // TVGN_CARET asks for the selected item, and TVM_ENSUREVISIBLE
                                    // then scrolls the tree to it.
                                    IntPtr selectedItem = SendMessage(treeView, TVM_GETNEXTITEM, new IntPtr(TVGN_CARET), IntPtr.Zero);
                                    if (selectedItem != IntPtr.Zero)
                                    {
                                        SendMessage(treeView, TVM_ENSUREVISIBLE, IntPtr.Zero, selectedItem);
                                        // Once the node is visible the timer stops for good, so
                                        // the else branch below is never reached.
                                        retries = 0;
                                        timer.Stop();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // If all ten tries fail, the next tick stops the timer and sends an Enter
                        // keystroke to the window that has focus, which, if that is the dialog,
                        // confirms it.
                        timer.Stop();
                        System.Windows.Forms.SendKeys.Send("{ENTER}");
                    }

                };

                // The Tick handler runs on the UI thread while ShowDialog pumps messages, so the
                // timer has to be started before that call.
                timer.Interval = 10;
                timer.Start();

                // opening a modal dialog will halt execution at this point
                // this is because ShowDialog creates its own message loop
                result = dialog.ShowDialog(owner);

            } // using

            // The timer has already been disposed at the end of the using block.
            return result;
        }

        #endregion
    }
}
#pragma warning restore 1591
