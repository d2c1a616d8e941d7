// Stand-in for the Windows Media Player COM object (WMPLib.WindowsMediaPlayerClass, wmp.dll),
// which cannot be had here. Only the members PlaylistItem calls: newMedia and close.
using System;

namespace WMPLib
{
    public class WindowsMediaPlayerClass
    {
        /// <summary>
        /// Reads the file at path for its duration and attributes. Unlike the player, which hands
        /// back an empty item for any path, this throws when the file is missing or not a readable
        /// audio file; the callers catch that and show no duration.
        /// </summary>
        public IWMPMedia newMedia(string bstrURL)
        {
            return new TagLibMedia(bstrURL);
        }

        /// <summary>
        /// Nothing is held open: newMedia closes the file once it is read.
        /// </summary>
        public void close()
        {
        }
    }
}
