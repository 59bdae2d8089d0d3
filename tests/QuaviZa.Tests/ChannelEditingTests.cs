using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ChannelLibrary;
using QuaviZa;
using Xunit;

namespace QuaviZa.Tests
{
    public class ChannelEditingTests
    {
        static void FillEditDialog(string name, string country, string url)
        {
            Helpers.WhenShown("FrmEditChannel", form =>
            {
                Helpers.Get<TextBox>(form, "txtName").Text = name;
                Helpers.Get<ComboBox>(form, "cmbCountry").Text = country;
                Helpers.Get<TextBox>(form, "txtURL").Text = url;
                Helpers.Get<Button>(form, "btnOK").PerformClick();
            });
        }

        static void PickTag(string choice)
        {
            Helpers.WhenShown("FrmChannelTag", form =>
            {
                Helpers.Get<RadioButton>(form, choice).Checked = true;
                Helpers.Get<Button>(form, "btnOK").PerformClick();
            });
        }

        static List<XMLChannel> ReadList(string file)
        {
            return (List<XMLChannel>)Helpers.Call(new FrmSplash(), "ReadXMLFile", file, null);
        }

        [Fact]
        public void ChannelsAddedEditedRemovedAndTaggedAreWrittenOnExit()
        {
            FrmMain main = Helpers.MainWindow();
            string dir = Program.ApplicationPath;
            ListView tv = Helpers.Get<ListView>(main, "lstChannels");

            FillEditDialog("TV C", "Italy", "http://tv.example.com/c");
            Helpers.Call(main, "addNewChannelToolStripMenuItem_Click", null, null);
            Assert.Contains("Italy", Helpers.Get<ComboBox>(main, "toolCountries").Items.Cast<object>());
            XMLChannel added = Program.ChannelList.Single(c => c.Name == "TV C");
            Assert.Equal(new object[] { "Italy", ChannelType.TV, ChannelPlayMode.player }, new object[] { added.Country, added.Type, added.Mode });

            Helpers.Select(main, "lstChannels", tv.Items.Cast<ListViewItem>().First(i => i.Tag == added).Index);
            FillEditDialog("TV D", "Italy", "http://tv.example.com/d");
            Helpers.Call(main, "editChannelToolStripMenuItem_Click", null, null);
            Assert.Same(added, Program.ChannelList.Single(c => c.Name == "TV D"));
            Assert.Contains(tv.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "TV D");

            Helpers.Select(main, "lstChannels", 0);
            Helpers.AnswerMessageBox(DialogResult.Yes);
            Helpers.Call(main, "removeChannelToolStripMenuItem_Click", null, null);
            Assert.DoesNotContain(Program.ChannelList, c => c.Name == "TV A");

            ListViewItem row = Helpers.Select(main, "lstChannels", 0).Items[0];
            PickTag("rbBroken");
            Helpers.Call(main, "tagChannelToolStripMenuItem_Click", null, null);
            Assert.Equal(7, row.StateImageIndex);
            PickTag("rbWorks");
            Helpers.Call(main, "tagChannelToolStripMenuItem_Click", null, null);
            Assert.Equal(6, row.StateImageIndex);
            XmlTag tag = Program.TagsList.Single();
            Assert.Equal(new object[] { ((XMLChannel)row.Tag).Name, ChannelType.TV, TagState.Works }, new object[] { tag.TagChannelName, tag.TagChannelType, tag.TagState });

            Helpers.AnswerMessageBox(DialogResult.No);
            main.Close();
            Assert.False(main.IsDisposed);
            Assert.False(File.Exists(dir + "/tv.list"));
            Helpers.AnswerMessageBox(DialogResult.Yes);
            main.Close();

            Assert.Equal(new[] { "TV B", "TV D" }, ReadList(dir + "/tv.list").Select(c => c.Name).OrderBy(n => n));
            Assert.False(File.Exists(dir + "/radio.list"));
            Assert.Empty(ReadList(dir + "/recent.list"));
            Program.TagsList = (List<XmlTag>)Helpers.Call(typeof(Program), "ReadTags", dir + "/tags.list");
            Assert.Equal(TagState.Works, Program.TagsList.Single().TagState);
        }

        [Fact]
        public void RenamingAChannelToAnotherOnesNameKeepsBoth()
        {
            FrmMain main = Helpers.MainWindow();
            Helpers.Select(main, "lstChannels", 0);
            FillEditDialog("TV B", "France", "http://tv.example.com/a");
            Helpers.Call(main, "editChannelToolStripMenuItem_Click", null, null);

            Assert.Equal(new[] { "http://tv.example.com/TVB", "http://tv.example.com/a" }, Program.ChannelList.Select(c => c.URL));
            main.Dispose();
        }

        [Fact]
        public void ClearingATagRemovesIt()
        {
            FrmMain main = Helpers.MainWindow();
            ListViewItem row = Helpers.Select(main, "lstChannels", 0).Items[0];
            PickTag("rbWarning");
            Helpers.Call(main, "tagChannelToolStripMenuItem_Click", null, null);
            PickTag("rbNone");
            Helpers.Call(main, "tagChannelToolStripMenuItem_Click", null, null);

            Assert.Empty(Program.TagsList);
            Assert.Null(((XMLChannel)row.Tag).Tag);
            Assert.Equal(1, row.StateImageIndex);
            main.Dispose();
        }

        [Fact]
        public void EditDialogRefusesEmptyFieldsAndNamesOnlyNewCountries()
        {
            ComboBox countries = new ComboBox();
            countries.Items.AddRange(new object[] { "(All countries)", "France" });
            FrmEditChannel dialog = new FrmEditChannel(countries.Items, ChannelType.Radio);

            FillEditDialog("", "France", "http://radio.example.com/a");
            Helpers.WhenShown("MessageBoxForm", box => { box.DialogResult = DialogResult.OK; dialog.DialogResult = DialogResult.Cancel; });
            Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            Assert.Null(dialog.NewChannel);

            FillEditDialog("A", "France", "http://radio.example.com/a");
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            Assert.Equal("", dialog.NewCountry);
            Assert.Equal(ChannelType.Radio, dialog.NewChannel.Type);

            FillEditDialog("A", "Spain", "http://radio.example.com/a");
            Assert.Equal(DialogResult.OK, new FrmEditChannel(countries.Items, dialog.NewChannel).ShowDialog());
            Assert.Equal("Spain", dialog.NewChannel.Country);
        }
    }
}
