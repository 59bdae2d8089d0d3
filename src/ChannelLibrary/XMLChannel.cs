using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ChannelLibrary
{
    public enum ChannelType
    {
        TV,
        Radio
    }

    public enum ChannelPlayMode
    {
        player,
        browser
    }

    /// <summary>
    /// One TV or radio channel of a channel list. Two channels are the same channel when their
    /// name and type match, so a channel read back from recent.list or favorites.list is found in
    /// the TV and radio lists.
    /// </summary>
    public class XMLChannel
    {
        #region Properties

        public string Name { get; set; }

        public string Country { get; set; }

        public string Category { get; set; }

        public string URL { get; set; }

        public ChannelPlayMode Mode { get; set; }

        public ChannelType Type { get; set; }

        public DateTime LastAccess { get; set; }

        public bool Check { get; set; }

        /// <summary>
        /// Tags are kept in tags.list and joined at start, so they are not written with the channel.
        /// </summary>
        [XmlIgnore]
        public XmlTag Tag { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// The row of the channel lists: Country then Name, with the channel itself as the Tag.
        /// </summary>
        public ListViewItem ToListViewItem()
        {
            ListViewItem item = new ListViewItem(new string[] { Country, Name });
            item.Tag = this;
            item.Checked = Check;
            item.StateImageIndex = GetStateImageIndex(this);
            return item;
        }

        /// <summary>
        /// The index in FrmMain's imgIcons: radio 0, TV 1, then check, delete and warning icons
        /// for radio (3..5) and TV (6..8).
        /// </summary>
        public static int GetStateImageIndex(XMLChannel channel)
        {
            if (channel.Tag == null)
                return channel.Type == ChannelType.Radio ? 0 : 1;
            return (channel.Type == ChannelType.Radio ? 3 : 6) + (int)channel.Tag.TagState;
        }

        public override bool Equals(object obj)
        {
            XMLChannel other = obj as XMLChannel;
            return other != null && other.Name == Name && other.Type == Type;
        }

        public override int GetHashCode()
        {
            return (Name ?? "").GetHashCode() ^ Type.GetHashCode();
        }

        #endregion
    }

    /// <summary>
    /// Sorts the rows of the channel lists by country, then by name.
    /// </summary>
    public class XMLChannelComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            XMLChannel a = ((ListViewItem)x).Tag as XMLChannel;
            XMLChannel b = ((ListViewItem)y).Tag as XMLChannel;
            int result = String.Compare(a.Country, b.Country, StringComparison.CurrentCultureIgnoreCase);
            if (result == 0)
                result = String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase);
            return result;
        }
    }
}
