// Stand-in for the media item of the Windows Media Player COM library (WMPLib.IWMPMedia,
// wmp.dll), which cannot be had here. Only the members PlaylistItem calls: durationString and
// attributeCount. The values are read from the file itself with TagLibSharp.
using System;
using System.Collections.Generic;
using System.IO;

namespace WMPLib
{
    public interface IWMPMedia
    {
        /// <summary>
        /// The duration as the player shows it: "mm:ss", or "hh:mm:ss" from one hour on.
        /// </summary>
        string durationString { get; }

        /// <summary>
        /// Number of attributes (duration, size, tag fields) the file carries with a value.
        /// </summary>
        int attributeCount { get; }
    }

    internal sealed class TagLibMedia : IWMPMedia
    {
        private readonly TimeSpan duration;
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        /// <summary>
        /// Reads the file's headers and tags once and closes it again. Throws when the file is
        /// missing (FileNotFoundException) or TagLibSharp cannot read it (UnsupportedFormatException,
        /// CorruptFileException).
        /// </summary>
        public TagLibMedia(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("Media file not found", path);

            using (TagLib.File file = TagLib.File.Create(path))
            {
                duration = file.Properties.Duration;

                AddAttribute("SourceURL", path);
                AddAttribute("FileSize", new FileInfo(path).Length.ToString());
                AddAttribute("Duration", ((int)Math.Round(duration.TotalSeconds)).ToString());
                AddAttribute("Bitrate", file.Properties.AudioBitrate > 0 ? (file.Properties.AudioBitrate * 1000).ToString() : null);
                AddAttribute("Title", file.Tag.Title);
                AddAttribute("Author", file.Tag.FirstPerformer);
                AddAttribute("WM/AlbumTitle", file.Tag.Album);
                AddAttribute("WM/Genre", file.Tag.FirstGenre);
                AddAttribute("WM/Year", file.Tag.Year > 0 ? file.Tag.Year.ToString() : null);
                AddAttribute("WM/TrackNumber", file.Tag.Track > 0 ? file.Tag.Track.ToString() : null);
            }
        }

        private void AddAttribute(string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
                attributes[name] = value;
        }

        public string durationString
        {
            get
            {
                // Whole seconds, rounded as a player display rounds them.
                TimeSpan shown = TimeSpan.FromSeconds(Math.Round(duration.TotalSeconds));
                int hours = (int)shown.TotalHours;
                if (hours > 0)
                    return string.Format("{0:00}:{1:00}:{2:00}", hours, shown.Minutes, shown.Seconds);
                return string.Format("{0:00}:{1:00}", shown.Minutes, shown.Seconds);
            }
        }

        public int attributeCount
        {
            get { return attributes.Count; }
        }
    }
}
