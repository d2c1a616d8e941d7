/*
 * Checks a web page for a newer release and offers to open a download address. CheckForUpdate
 * downloads the page through PeerDownload, removes two fixed substrings, finds the version with
 * the caller's pattern followed by a fixed version pattern, and compares the first three numbers
 * with the local major, minor and build. Depending on the result it asks whether to open the
 * download, reports that the version is current, or shows the error. It raises CheckStateChanged
 * with Started before the work and with Finished afterwards in every case. All dialogs are modal,
 * so the call blocks until the user closes them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace PlaylistTools
{
    internal sealed class UpdateChecker
    {
        /// <summary>
        /// Plain HTTP GET helper that returns the whole response body as text; network and HTTP
        /// errors are not caught here and reach CheckForUpdate's handler.
        /// </summary>
        public sealed class PeerDownload
        {
            // Download File from Net
            private string _URL = "";

            public PeerDownload(String peerURL)
            {
                this._URL = peerURL;
            }
            public string Download()
            {
                return this.Download(this._URL);
            }
            public string Download(string Url)
            {
                string PeerData = "";
                HttpWebRequest HWebReq = (HttpWebRequest)WebRequest.Create(Url);
                using (HttpWebResponse HWebResp = (HttpWebResponse)HWebReq.GetResponse())
                {
                    using (StreamReader HReader = new StreamReader(HWebResp.GetResponseStream()))
                    {
                        PeerData = HReader.ReadToEnd();
                        HReader.Close();
                    }
                    HWebResp.Close();
                }
                return PeerData;
            }
        }

        public enum CheckState
        {
            Started = 0,
            Finished = 1,
        }

        private CheckStateHandler _CheckStateChanged = null;

        private string _AppLocalVersion = "";
        private string _PeerFileRoot = "";
        private string _VersionReg = "";
        private string _DownUrlRoot = "";
        private string _ProductName = "";

        /// <summary>
        /// productName is stored in _ProductName and used in the dialog texts; _DownUrlRoot is a
        /// fixed prefix plus Download.
        /// </summary>
        public UpdateChecker(String appLocalVersion, String peerFileRoot, String versionReg, String productName, String Download = "")
        {
            this._AppLocalVersion = appLocalVersion;
            this._PeerFileRoot = peerFileRoot;
            this._VersionReg = versionReg;
            this._DownUrlRoot = EncodedStrings.Get(13033) + Download;
            this._ProductName = productName;
        }

        /// <summary>
        /// Uses the same lock-free compare-exchange subscribe loop as the grid's events.
        /// </summary>
        public event CheckStateHandler CheckStateChanged
        {
            add
            {
                CheckStateHandler current = this._CheckStateChanged;
                CheckStateHandler expected;
                do
                {
                    expected = current;
                    CheckStateHandler updated = (CheckStateHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<CheckStateHandler>(ref this._CheckStateChanged, updated, expected);
                }
                while ((object)current != (object)expected);
            }
            remove
            {
                CheckStateHandler current = this._CheckStateChanged;
                CheckStateHandler expected;
                do
                {
                    expected = current;
                    CheckStateHandler updated = (CheckStateHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<CheckStateHandler>(ref this._CheckStateChanged, updated, expected);
                }
                while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// With notifyIfCurrent false, only a newer version or an error produces a dialog; a page
        /// with no version match produces none either way.
        /// </summary>
        public void CheckForUpdate(bool notifyIfCurrent = true)
        {
            Regex reg = null;
            string PeerData = "";
            string verStr = EncodedStrings.Get(12299);

            if (this._CheckStateChanged != null)
            {
                this._CheckStateChanged(UpdateChecker.CheckState.Started);
            }
            try
            {
                PeerDownload hDownload = new PeerDownload(this._PeerFileRoot);
                PeerData = hDownload.Download();
                // An empty body is turned into an exception so it is reported through the same
                // error dialog as a failed download.
                if (PeerData.Length == 0)
                {
                    throw new Exception(EncodedStrings.Get(12338));
                }
                PeerData = PeerData.Replace(EncodedStrings.Get(12387), "");
                PeerData = PeerData.Replace(EncodedStrings.Get(12390), "");
                // The combined pattern finds the version in its context on the page; the bare
                // version pattern then extracts just the number from that match.
                reg = new Regex(this._VersionReg + verStr, RegexOptions.IgnoreCase);
                Match regVerString = reg.Match(PeerData);
                if (regVerString.Success)
                {
                    // Parse version No.
                    char[] sep = {
                    '.'
                };
                    // A malformed local version string throws here, which also ends in the error
                    // dialog.
                    Version localVer = new Version(this._AppLocalVersion);
                    string strParse = regVerString.ToString();
                    reg = new Regex(verStr, RegexOptions.IgnoreCase);
                    regVerString = reg.Match(strParse);
                    if (regVerString.Success)
                    {
                        string strVer = regVerString.ToString();
                        string strLocalVer = localVer.ToString();
                        strLocalVer = strLocalVer.Substring(0, strLocalVer.Length - 2);
                        // If the peer version has fewer than three numbers, the indexing below
                        // throws and the error dialog is shown.
                        string[] strNumbers = strVer.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                        // 1.0 1.0.0 1.1.0.0
                        // Compare Version Numbers
                        Version peerVer = new Version(int.Parse(strNumbers[0]), int.Parse(strNumbers[1]), int.Parse(strNumbers[2]));
                        Version localCmpVer = new Version(localVer.Major, localVer.Minor, localVer.Build);
                        // Local is older, Remote is higher
                        if (peerVer > localCmpVer)
                        {
                            // The Yes/No prompt defaults to No, so pressing Enter declines.
                            if (System.Windows.Forms.MessageBox.Show(EncodedStrings.Get(12393) + this._ProductName + EncodedStrings.Get(12426) + strLocalVer + EncodedStrings.Get(12439) + strVer + EncodedStrings.Get(12490) + this._ProductName + EncodedStrings.Get(12543), EncodedStrings.Get(12791) + this._ProductName + EncodedStrings.Get(12830), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                // Process.Start gets the page root plus the download suffix built
                                // in the constructor.
                                System.Diagnostics.Process.Start(this._PeerFileRoot + this._DownUrlRoot);
                            }
                        }
                        else if (notifyIfCurrent)
                        {
                            // Alert user of up to date status.
                            MessageBox.Show(EncodedStrings.Get(12393) + this._ProductName + EncodedStrings.Get(12426) + strLocalVer + EncodedStrings.Get(12439) + strVer + EncodedStrings.Get(12857) + this._ProductName + EncodedStrings.Get(12894), EncodedStrings.Get(12925) + this._ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                //Display Error Message
                MessageBox.Show(Ex.Message, EncodedStrings.Get(12988), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (this._CheckStateChanged != null)
                {
                    this._CheckStateChanged(UpdateChecker.CheckState.Finished);
                }
            }
        }


        // Define the key public delegate.
        public delegate void CheckStateHandler(CheckState eventType);
    }
}
