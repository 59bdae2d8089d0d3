/*
 * Drives the main window by calling its private event handlers by name through Helpers.Call and
 * reading its controls through Helpers.Get. These tests therefore depend on the control and
 * handler names as written here. Each test builds its own window with Helpers.MainWindow and
 * disposes it at the end. A test may pass in its own recent or favorites list, so it can check
 * what the window adds to that list. Helpers.Select picks a row before a play or add handler runs,
 * because those handlers act on the row that is selected.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxSHDocVw;
using AxWMPLib;
using ChannelLibrary;
using EConTech.Windows.MACUI;
using QuaviZa;
using Xunit;

namespace QuaviZa.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Channel names are read back through each row's Tag, which holds the XMLChannel the row
        /// was built from.
        /// </summary>
        static string[] Names(ListView view)
        {
            return view.Items.Cast<ListViewItem>().Select(item => ((XMLChannel)item.Tag).Name).ToArray();
        }

        [Fact]
        public void OpensOnTheTvChannelsAndSwitchesViews()
        {
            FrmMain main = Helpers.MainWindow();
            ListView tv = Helpers.Get<ListView>(main, "lstChannels");

            Assert.True(tv.Visible);
            Assert.Equal(new[] { "TV A", "TV B" }, Names(tv));
            // In each row, column 0 shows the country and column 1 the name.
            Assert.Equal(new[] { "France", "TV A" }, new[] { tv.Items[0].SubItems[0].Text, tv.Items[0].SubItems[1].Text });
            // The combo box starts with a catch-all entry, followed by each country once, in
            // alphabetical order.
            Assert.Equal(new object[] { "(All countries)", "France", "Germany", "Spain" }, Helpers.Get<ComboBox>(main, "toolCountries").Items.Cast<object>());
            Assert.Equal("Channels are up to date", Helpers.Get<Label>(main, "toolStatus").Text);

            // Handlers are called with a null sender and null arguments, so these calls rely on
            // the handlers reading neither.
            Helpers.Call(main, "toolRadioChannels_Click", null, null);
            Assert.True(Helpers.Get<ListView>(main, "lstRadio").Visible);
            Helpers.Call(main, "toolRecent_Click", null, null);
            Assert.True(Helpers.Get<ListView>(main, "lstRecent").Visible);
            Helpers.Call(main, "toolFavorites_Click", null, null);
            Assert.True(Helpers.Get<ListView>(main, "lstFavorites").Visible);
            main.Dispose();
        }

        [Fact]
        public void CountryFilterNarrowsTheTvAndRadioLists()
        {
            FrmMain main = Helpers.MainWindow();
            ComboBox countries = Helpers.Get<ComboBox>(main, "toolCountries");

            // Setting SelectedItem filters the lists at once, with no separate refresh call.
            // Germany has only TV B and no radio channel, so the radio list empties.
            countries.SelectedItem = "Germany";
            Assert.Equal(new[] { "TV B" }, Names(Helpers.Get<ListView>(main, "lstChannels")));
            Assert.Empty(Names(Helpers.Get<ListView>(main, "lstRadio")));

            // Choosing the catch-all entry brings back both TV rows.
            countries.SelectedItem = "(All countries)";
            Assert.Equal(2, Helpers.Get<ListView>(main, "lstChannels").Items.Count);
            main.Dispose();
        }

        [Fact]
        public void PlayingSendsTheChannelToItsPaneAndTheRecentList()
        {
            List<XMLChannel> recent = new List<XMLChannel>();
            FrmMain main = Helpers.MainWindow(recent);
            AxWindowsMediaPlayer player = Helpers.Get<AxWindowsMediaPlayer>(main, "MP");
            AxWebBrowser browser = Helpers.Get<AxWebBrowser>(main, "WB2");

            // Row 1 is TV B, because the list is sorted and TV A comes first.
            Helpers.Select(main, "lstChannels", 1);
            Helpers.Call(main, "toolPlay_Click", null, null);
            Assert.Equal("http://tv.example.com/TVB", player.URL);
            Assert.Equal("Stream status - Playing channel : TV B", Helpers.Get<Label>(main, "toolStatus").Text);

            Helpers.Select(main, "lstChannels", 0);
            // Playing TV A from the context menu shows the browser and hides the player, so this
            // channel plays in the web pane rather than the media pane.
            Helpers.Call(main, "playChannelToolStripMenuItem_Click", null, null);
            Assert.True(browser.Visible);
            Assert.False(player.Visible);
            Assert.Equal("http://tv.example.com/TVA", browser.LocationURL);

            Helpers.Select(main, "lstChannels", 1);
            // The double-click handler gets the list view as its sender, unlike the other calls.
            Helpers.Call(main, "listView_MouseDoubleClick", Helpers.Get<ListView>(main, "lstChannels"), null);
            // TV B was played, then TV A, then TV B again. The recent list still holds each
            // channel only once, in the order shown, and lstRecent shows two rows.
            Assert.Equal(new[] { "TV A", "TV B" }, recent.Select(c => c.Name));
            Assert.Equal(2, Helpers.Get<ListView>(main, "lstRecent").Items.Count);

            Helpers.Call(main, "toolStop_Click", null, null);
            // Stopping reaches the player itself, whose status then reads Stopped.
            Assert.Equal("Stopped", player.status);
            main.Dispose();
        }

        [Fact]
        public void PlayerControlsDriveThePlayer()
        {
            FrmMain main = Helpers.MainWindow();
            AxWindowsMediaPlayer player = Helpers.Get<AxWindowsMediaPlayer>(main, "MP");
            CheckBox mute = Helpers.Get<CheckBox>(main, "btnMute");

            // The trackbar value goes to the player volume unchanged: 60 in, 60 out.
            Helpers.Get<MACTrackBar>(main, "trakVolume").Value = 60;
            Assert.Equal(60, player.settings.volume);
            mute.Checked = true;
            Assert.True(player.settings.mute);
            mute.Checked = false;
            Assert.False(player.settings.mute);

            Helpers.Call(main, "toolFitToScreen_Click", null, null);
            Assert.False(player.stretchToFit);
            player.fullScreen = true;
            // A key-up with code 27 while in full screen makes the player leave full screen.
            Helpers.Call(main, "MP_KeyUpEvent", player, new _WMPOCXEvents_KeyUpEvent(27));
            Assert.False(player.fullScreen);
            main.Dispose();
        }

        [Fact]
        public void FavoritesAreAddedOnceAndDeletedWhenConfirmed()
        {
            List<XMLChannel> favorites = new List<XMLChannel>();
            FrmMain main = Helpers.MainWindow(null, favorites);
            ListView list = Helpers.Get<ListView>(main, "lstFavorites");

            Helpers.Select(main, "lstChannels", 1);
            Helpers.Call(main, "toolPlay_Click", null, null);
            // TV B is added twice, once from the toolbar and once from the menu, but it appears
            // only once. TV A is then added after it.
            Helpers.Call(main, "toolAddToFavorites_Click", null, null);
            Helpers.Call(main, "addToFavoritesToolStripMenuItem_Click", null, null);
            Helpers.Select(main, "lstChannels", 0);
            Helpers.Call(main, "addToFavoritesToolStripMenuItem_Click", null, null);
            Assert.Equal(new[] { "TV B", "TV A" }, favorites.Select(c => c.Name));

            Helpers.Call(main, "btnSelAll_Click", null, null);
            Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.True(item.Checked));
            Helpers.Call(main, "btnDeselAll_Click", null, null);
            // Only the first row, TV B, is checked before the delete.
            list.Items[0].Checked = true;
            // The answer is queued before the handler shows its message box. With No, nothing is
            // removed.
            Helpers.AnswerMessageBox(DialogResult.No);
            Helpers.Call(main, "btnDelSelected_Click", null, null);
            Assert.Equal(2, favorites.Count);
            Helpers.AnswerMessageBox(DialogResult.Yes);
            // With Yes, the checked channel is removed from both the shared list and the view.
            Helpers.Call(main, "btnDelSelected_Click", null, null);
            Assert.Equal(new[] { "TV A" }, favorites.Select(c => c.Name));
            Assert.Equal(new[] { "TV A" }, Names(list));
            main.Dispose();
        }

        [Fact]
        public void ExpiryShowsRegisterAndClosesWithoutAsking()
        {
            FrmMain main = Helpers.MainWindow();
            bool shown = false;
            // The callback is registered before the form appears. It returns OK so the modal
            // register dialog can close.
            Helpers.WhenShown("FrmRegister", form => { shown = true; form.DialogResult = DialogResult.OK; });

            // One expiry tick shows the register form, closes or hides the main window without a
            // prompt, and turns the timer off so it does not fire again.
            Helpers.Call(main, "tmrExpire_Tick", null, null);

            Assert.True(shown);
            Assert.True(main.IsDisposed || !main.Visible);
            Assert.False(Helpers.Get<Timer>(main, "tmrExpire").Enabled);
        }
    }
}
