/*
 * Covers program start: registry defaults on the first run, the splash screen that loads the four
 * channel lists, and reading tag files and joining tags to their channels. Helpers.SetUpProgram
 * prepares a program directory and returns its path. The tests write lists there with WriteXMLFile
 * before the splash or ReadTags reads them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ChannelLibrary;
using Microsoft.Win32;
using QuaviZa;
using Xunit;

namespace QuaviZa.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstRunStoresChannelVersionOne()
        {
            // A registry key with a new GUID keeps this run apart from any existing key. The
            // finally block deletes it even if an assertion fails.
            RegistryUtil.baseReg = "Software\\QuaviZa\\Test" + Guid.NewGuid().ToString("N");
            try
            {
                // CHANNEL_VER is cleared so that its value has to come from the registry step. On
                // a fresh key, "1" is both returned and stored under channelVer.
                Program.CHANNEL_VER = null;
                Assert.True(RegistryUtil.GetMainRegistryItems());
                Assert.Equal("1", Program.CHANNEL_VER);
                Assert.Equal("1", Registry.CurrentUser.OpenSubKey(RegistryUtil.baseReg).GetValue("channelVer"));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(RegistryUtil.baseReg);
            }
        }

        [Fact]
        public void SplashLoadsTheListsAndDropsOldRecentChannels()
        {
            string dir = Helpers.SetUpProgram(null, null);
            XMLChannel recent = Helpers.Channel("Recent", "France", ChannelType.TV);
            // A recent entry from 2 days ago is kept and one from 8 days ago is dropped, so the
            // age cutoff for the recent list lies between them.
            recent.LastAccess = DateTime.Now.AddDays(-2);
            XMLChannel old = Helpers.Channel("Old", "France", ChannelType.TV);
            old.LastAccess = DateTime.Now.AddDays(-8);
            XMLUtils.WriteXMLFile(dir + "/tv.list", new List<XMLChannel> { Helpers.Channel("A", "France", ChannelType.TV), recent, old }, true);
            XMLUtils.WriteXMLFile(dir + "/radio.list", new List<XMLChannel> { Helpers.Channel("R", "Spain", ChannelType.Radio) }, true);
            XMLUtils.WriteXMLFile(dir + "/recent.list", new List<XMLChannel> { recent, old }, true);
            XMLUtils.WriteXMLFile(dir + "/favorites.list", new List<XMLChannel> { old }, true);

            FrmSplash splash = new FrmSplash();
            Assert.Equal(DialogResult.OK, splash.ShowDialog());
            // tv.list keeps all 3 channels whatever their LastAccess, and favorites keeps the
            // 8-day-old entry. The age check applies only to the recent list.
            Assert.Equal(3, splash.ChannelList.Count);
            Assert.Equal("R", splash.RadioList[0].Name);
            Assert.Equal(new[] { recent }, splash.RecentList);
            Assert.Equal(new[] { old }, splash.FavoritesList);
        }

        /// <summary>
        /// Each list is either deleted or rewritten with no channels. All four cases must abort and
        /// show a message box.
        /// </summary>
        [Theory]
        [InlineData("tv.list", false)]
        [InlineData("tv.list", true)]
        [InlineData("radio.list", false)]
        [InlineData("radio.list", true)]
        public void SplashAbortsOnAMissingOrEmptyList(string list, bool empty)
        {
            string dir = Helpers.SetUpProgram(null, null);
            List<XMLChannel> one = new List<XMLChannel> { Helpers.Channel("A", "France", ChannelType.TV) };
            XMLUtils.WriteXMLFile(dir + "/tv.list", one, true);
            XMLUtils.WriteXMLFile(dir + "/radio.list", one, true);
            File.Delete(dir + "/" + list);
            if (empty)
                XMLUtils.WriteXMLFile(dir + "/" + list, new List<XMLChannel>(), true);

            bool told = false;
            // The callback closes the message box, so the modal splash can finish and return
            // Abort.
            Helpers.WhenShown("MessageBoxForm", form => { told = true; form.DialogResult = DialogResult.OK; });
            Assert.Equal(DialogResult.Abort, new FrmSplash().ShowDialog());
            Assert.True(told);
        }

        [Fact]
        public void TagsAreReadAndJoinedToTheirChannels()
        {
            XMLChannel tv = Helpers.Channel("Same", "France", ChannelType.TV);
            XMLChannel radio = Helpers.Channel("Same", "France", ChannelType.Radio);
            string dir = Helpers.SetUpProgram(new List<XMLChannel> { tv }, new List<XMLChannel> { radio });
            // Before any tags are written, ReadTags gives an empty list rather than null.
            Assert.Empty((List<XmlTag>)Helpers.Call(typeof(Program), "ReadTags", dir + "/tags.list"));
            XMLUtils.WriteXMLFile(dir + "/tags.list", new List<XmlTag> { new XmlTag { TagChannelName = "Same", TagChannelType = ChannelType.Radio, TagState = TagState.Broken } }, false);

            Program.TagsList = (List<XmlTag>)Helpers.Call(typeof(Program), "ReadTags", dir + "/tags.list");
            // AssociateTags matches on both name and type, so the Radio tag joins only the radio
            // channel named "Same".
            Utils.AssociateTags();

            Assert.Null(tv.Tag);
            Assert.Equal(TagState.Broken, radio.Tag.TagState);
            File.WriteAllText(dir + "/tags.list", "not a tag list");
            // Unparsable content gives null, which is distinct from the empty list returned above.
            Assert.Null(Helpers.Call(typeof(Program), "ReadTags", dir + "/tags.list"));
        }
    }
}
