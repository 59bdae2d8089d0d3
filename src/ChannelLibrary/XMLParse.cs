/*
 * Reads the whole list once, in the constructor, as the XML of a List<XMLChannel>; malformed XML
 * throws there, and ChannelList hands out that same list.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ChannelLibrary
{
    /// <summary>
    /// Parses a decrypted channel list.
    /// </summary>
    public class XMLParse
    {
        private List<XMLChannel> channelList;

        public XMLParse(TextReader reader)
        {
            channelList = (List<XMLChannel>)new XmlSerializer(typeof(List<XMLChannel>)).Deserialize(reader);
        }

        public List<XMLChannel> ChannelList
        {
            get { return channelList; }
        }
    }
}
