using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ChannelLibrary
{
    /// <summary>
    /// The states a channel can be tagged with, in the order of their state icons (check, delete,
    /// warning) in FrmMain's imgIcons.
    /// </summary>
    public enum TagState
    {
        Works,
        Broken,
        Warning
    }

    /// <summary>
    /// A user's tag on a channel, kept in tags.list and joined to the channel by name and type.
    /// </summary>
    public class XmlTag
    {
        public string TagChannelName { get; set; }

        public ChannelType TagChannelType { get; set; }

        public TagState TagState { get; set; }

        public static List<XmlTag> GetTagsFromFile(TextReader reader)
        {
            return (List<XmlTag>)new XmlSerializer(typeof(List<XmlTag>)).Deserialize(reader);
        }
    }

    public class XmlTagComparer : IComparer<XmlTag>
    {
        public int Compare(XmlTag x, XmlTag y)
        {
            int result = x.TagChannelType.CompareTo(y.TagChannelType);
            if (result == 0)
                result = String.Compare(x.TagChannelName, y.TagChannelName, StringComparison.CurrentCulture);
            return result;
        }
    }
}
