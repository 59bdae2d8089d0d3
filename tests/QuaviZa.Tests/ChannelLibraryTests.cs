/*
 * Checks the channel library on its own. Channel and tag lists are written with
 * XMLUtils.WriteXMLFile and read back in two steps: the raw bytes are decrypted, then the text is
 * parsed. The remaining tests pin the state icon index, channel equality and the row order used by
 * the list views. Each test builds its own channels through Helpers.Channel and shares no state
 * with the others.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ChannelLibrary;
using Xunit;

namespace QuaviZa.Tests
{
    public class ChannelLibraryTests
    {
        [Fact]
        public void ChannelListRoundTripsThroughItsFileFormat()
        {
            // A fresh temp file is the write target; the test does not delete it afterwards.
            string file = Path.GetTempFileName();
            XMLChannel channel = Helpers.Channel("News", "France", ChannelType.Radio, ChannelPlayMode.browser);
            channel.Category = "News";
            channel.LastAccess = new DateTime(2026, 12, 1, 10, 30, 0);
            channel.Check = true;
            channel.Tag = new XmlTag { TagChannelName = "News", TagState = TagState.Broken };
            // The last argument is true for channel lists and false for tag lists, and every test
            // in this document follows that pairing.
            XMLUtils.WriteXMLFile(file, new List<XMLChannel> { channel }, true);

            // The written file must not contain the channel name as readable text. This shows the
            // list is not stored as plain XML.
            Assert.DoesNotContain("News", File.ReadAllText(file));
            // Reading needs both steps in this order: DecryptString turns the file bytes back into
            // text, and XMLParse builds the channel list from that text.
            XMLChannel read = new XMLParse(new StringReader(XMLUtils.DecryptString(File.ReadAllBytes(file)))).ChannelList[0];
            Assert.Equal(new object[] { "News", "France", "News", channel.URL, ChannelPlayMode.browser, ChannelType.Radio, channel.LastAccess, true },
                new object[] { read.Name, read.Country, read.Category, read.URL, read.Mode, read.Type, read.LastAccess, read.Check });
            // The tag was set before writing but comes back null, so a channel list does not carry
            // its tags; tags come from their own file.
            Assert.Null(read.Tag);
        }

        [Fact]
        public void TagListRoundTripsThroughItsFileFormat()
        {
            string file = Path.GetTempFileName();
            XMLUtils.WriteXMLFile(file, new List<XmlTag> { new XmlTag { TagChannelName = "Jazz", TagChannelType = ChannelType.Radio, TagState = TagState.Warning } }, false);

            // Tag lists are parsed by XmlTag.GetTagsFromFile, not by XMLParse, after the same
            // decryption step.
            XmlTag read = XmlTag.GetTagsFromFile(new StringReader(XMLUtils.DecryptString(File.ReadAllBytes(file))))[0];
            Assert.Equal(new object[] { "Jazz", ChannelType.Radio, TagState.Warning }, new object[] { read.TagChannelName, read.TagChannelType, read.TagState });
        }

        [Fact]
        public void DecryptingWhatIsNoListFails()
        {
            // Five arbitrary bytes are not an encrypted list, and any exception type satisfies the
            // assertion.
            Assert.ThrowsAny<Exception>(() => XMLUtils.DecryptString(new byte[] { 1, 2, 3, 4, 5 }));
        }

        /// <summary>
        /// A null state means the channel has no tag at all. For example, a TV channel with no tag
        /// gets 1, while a TV channel tagged Broken gets 7.
        /// </summary>
        [Theory]
        [InlineData(ChannelType.Radio, null, 0)]
        [InlineData(ChannelType.TV, null, 1)]
        [InlineData(ChannelType.Radio, TagState.Works, 3)]
        [InlineData(ChannelType.Radio, TagState.Warning, 5)]
        [InlineData(ChannelType.TV, TagState.Works, 6)]
        [InlineData(ChannelType.TV, TagState.Broken, 7)]
        [InlineData(ChannelType.TV, TagState.Warning, 8)]
        public void StateIconFollowsTypeAndTag(ChannelType type, TagState? state, int index)
        {
            XMLChannel channel = Helpers.Channel("A", "France", type);
            if (state != null)
                channel.Tag = new XmlTag { TagState = state.Value };

            // The static lookup and the row built by ToListViewItem must give the same index.
            Assert.Equal(index, XMLChannel.GetStateImageIndex(channel));
            Assert.Equal(index, channel.ToListViewItem().StateImageIndex);
        }

        [Fact]
        public void ChannelsAreTheSameByNameAndType()
        {
            List<XMLChannel> list = new List<XMLChannel> { Helpers.Channel("A", "France", ChannelType.TV) };

            // Contains matches on name and type only: the same name and type in another country
            // counts as present, but a different type or name does not.
            Assert.Contains(Helpers.Channel("A", "Italy", ChannelType.TV), list);
            Assert.DoesNotContain(Helpers.Channel("A", "France", ChannelType.Radio), list);
            Assert.DoesNotContain(Helpers.Channel("B", "France", ChannelType.TV), list);
        }

        [Fact]
        public void RowsSortByCountryThenName()
        {
            IComparer comparer = new XMLChannelComparer();
            ListViewItem franceB = Helpers.Channel("B", "France", ChannelType.TV).ToListViewItem();

            // Country decides first, so France B sorts before Germany A. Within France, B sorts
            // after A by name.
            Assert.True(comparer.Compare(franceB, Helpers.Channel("A", "Germany", ChannelType.TV).ToListViewItem()) < 0);
            Assert.True(comparer.Compare(franceB, Helpers.Channel("A", "France", ChannelType.TV).ToListViewItem()) > 0);
        }
    }
}
