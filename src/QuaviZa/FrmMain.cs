/*
 * Runs the main window of a TV and radio player. Four list views share one panel, and one is shown
 * at a time: channels, radio, recent or favorites. A double click or Play passes the chosen
 * channel to PlayCurrentChannel, which either streams it in the media player control or opens it
 * in the embedded browser, depending on the channel's mode. Channel updates are downloaded on a
 * BackgroundWorker, and its progress and errors return through ProgressChanged and
 * RunWorkerCompleted. crtList, crtChannel, the recent and favorites lists, and Program's master
 * lists with their modified flags are shared by all handlers, and the lists are written to files
 * on close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using ChannelLibrary;

namespace QuaviZa
{
    public partial class FrmMain : Form
    {
        #region constants
        /// <summary>
        /// Texts for the confirmation boxes and the status label, shared by the handlers below.
        /// </summary>
        private string strConfirmDel = "Are you sure you want to permanently delete selected channel?";
        private string strConfirmExit = "Are you sure you want to close the application ?";
        private string strConfirmDelFav = "Are you sure you want to delete selected channels from favorites ?";
        private string strCaption = "QuaviZa ";
        private string strAll = "(All countries)";

        private string strStreamStatus = "Stream status - ";
        private string strError = "Error";
        private string strPlaying = "Playing channel";
        private string strConnecting = "Connecting to stream";
        private string strReady = "The channel is not broadcasting in this moment";
        private string strBuffering = "Buffering";
        private string strDownloading = "Downloading... ";

        #endregion

        #region fields
        /// <summary>
        /// Set only by tmrExpire_Tick, so that FrmMain_FormClosing closes without asking for
        /// confirmation.
        /// </summary>
        private bool FORCEEXIT = false;
        /// <summary>
        /// The most recently played channel is at the end, because AddToRecentList removes a
        /// replayed channel and appends it again.
        /// </summary>
        private List<XMLChannel> recentList;
        private List<XMLChannel> favoritesList;
        /// <summary>
        /// The channel view that Play and the context menu act on. Only the constructor and the TV
        /// and Radio toggles set it, so it is lstChannels or lstRadio even while recent or
        /// favorites is shown.
        /// </summary>
        private ListView crtList;
        /// <summary>
        /// The channel played last. It stays null until the first play, and
        /// toolAddToFavorites_Click does nothing while it is null.
        /// </summary>
        private XMLChannel crtChannel;
        #endregion

        #region ctors
        /// <summary>
        /// The recent and favorites lists are kept by reference. Every later change therefore
        /// alters the caller's lists, and FrmMain_FormClosing saves those same objects.
        /// </summary>
        public FrmMain(List<XMLChannel> recent, List<XMLChannel> favorites)
        {
            this.InitializeComponent();
            // Keeps at least 300 pixels for the player side of the splitter.
            this.MainContainer.Panel2MinSize = 300;

            favoritesList = favorites;
            recentList = recent;
            // Both channel views sort through the shared comparer, so their rows follow its order
            // and not the order of the source list.
            lstChannels.ListViewItemSorter = Program.chanComp;
            lstRadio.ListViewItemSorter = Program.chanComp;

            // Player and trackbar both start at volume 25, so the slider matches what is heard.
            // Image 0 is the unmuted, not hovered speaker.
            MP.stretchToFit = true;
            MP.settings.mute = false;
            MP.settings.volume = 25;
            trakVolume.Value = 25;
            btnMute.Checked = false;
            btnMute.ImageIndex = 0;

            // The combo is filled first so that it holds "(All countries)". All three views are
            // then filled unfiltered. The favorites view is narrowed to TV by the toggle call
            // below.
            AddItemsToCombo();
            AddChannelsToList(Program.ChannelList, lstChannels, strAll ,"");
            AddChannelsToList(Program.RadioList, lstRadio, strAll ,"");
            AddChannelsToList(favoritesList, lstFavorites, strAll, "");

            // No toggle is checked at this point, so the call does not return early. It shows the
            // TV view, checks Channels and runs FilterLists(TV), which rebuilds recent and
            // favorites with TV channels only.
            toolTVChannels_Click(null, null);
            crtList = lstChannels;

            // The designer declares this worker but does not create it. Its handlers are attached
            // in btnUpdate_Click each time an update starts.
            getUpdates = new System.ComponentModel.BackgroundWorker();

            // Checks the server now instead of waiting 600000 ms (ten minutes) for the timer's
            // first tick.
            tmrCheckServer_Tick(null, null);

            // The window is made visible before btnUpdate_Click may show its confirmation box.
            this.Visible = true;
            btnUpdate_Click(null , null);
        }
        #endregion
        
        #region Events

        #region FormEvents
        /// <summary>
        /// Without FORCEEXIT, answering No cancels the close and nothing is saved. Otherwise the TV
        /// and radio lists are written only when their modified flags are set, while recent,
        /// favorites and tags are always written.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!FORCEEXIT && MessageBox.Show(strConfirmExit, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            toolStatus.Text = "Saving channels list";
            if (Program.modChannelList)
                XMLUtils.WriteXMLFile(Program.ApplicationPath + "\\tv.list", Program.ChannelList, true);

            toolStatus.Text = "Saving radio list";
            if (Program.modRadioList)
                XMLUtils.WriteXMLFile(Program.ApplicationPath + "\\radio.list", Program.RadioList, true);

            toolStatus.Text = "Saving recent list";
            XMLUtils.WriteXMLFile(Program.ApplicationPath + "\\recent.list", recentList, true);

            toolStatus.Text = "Saving favorites list";
            XMLUtils.WriteXMLFile(Program.ApplicationPath + "\\favorites.list", favoritesList, true);

            toolStatus.Text = "Saving tags";
            XMLUtils.WriteXMLFile(Program.ApplicationPath + "\\tags.list", Program.TagsList, false);

            // The player is stopped and disposed only after every list has been written.
            MP.Ctlcontrols.stop();
            MP.Dispose();

        }

        /// <summary>
        /// Keeps the browser control 5 pixels smaller than the player panel in each direction. Any
        /// exception from sizing it is swallowed, so a resize never fails. Only a resize of the
        /// form runs this; moving the splitter does not.
        /// </summary>
        private void FrmMain_Resize(object sender, EventArgs e)
        {
            try 
            {
                WB2.CtlHeight = this.MainContainer.Panel2.Height - 5;
                WB2.CtlWidth = this.MainContainer.Panel2.Width - 5;
            }
            catch  { }

        }
        #endregion
        #region Mediaplayer Events
        /// <summary>
        /// Trims tabs and double quotes from both ends of the URL and stores the trimmed value back
        /// in the channel. For example, a URL stored as "abc" followed by a tab becomes abc. A mode
        /// other than player or browser changes nothing on screen.
        /// </summary>
        private void PlayCurrentChannel(XMLChannel chan)
        {
            chan.URL = chan.URL.Trim('\t', '"');
            switch (chan.Mode)
            {
                case ChannelPlayMode.player:
                    {
                        this.MP.Visible = true;
                        this.WB2.Visible = false;
                        MP.URL = chan.URL;
                        object o = null;
                        // Loading a blank page stops whatever the browser showed before the player
                        // takes over. The null refs fill the optional COM arguments.
                        WB2.Navigate("about:blank",ref o,ref o,ref o,ref o);
                        toolPlay.Enabled = false;
                        toolPlay.Enabled = true;
                        // In player mode Play and Stop are enabled. Browser mode disables both,
                        // because they only drive the media player.
                        toolStop.Enabled = true;
                        break;
                    }
                case ChannelPlayMode.browser:
                    {
                        this.MP.Visible = false;
                        this.WB2.Visible = true;
                        // The player is stopped, so a stream that is still running is not heard
                        // behind the web page.
                        MP.Ctlcontrols.stop();
                        object o = null;
                        WB2.Navigate(chan.URL, ref o, ref o, ref o, ref o);
                        toolStop.Enabled = false;
                        toolPlay.Enabled = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Shared by all four views, and also called with a null MouseEventArgs by toolPlay_Click
        /// and playChannelToolStripMenuItem_Click. The first selected row is used, and no selection
        /// does nothing. An exception, for example from a Tag that is not an XMLChannel, is
        /// swallowed and nothing plays.
        /// </summary>
        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ListView lst = (ListView)sender;
                if (lst.SelectedItems.Count == 0) return;
                ListViewItem itm = lst.SelectedItems[0];
                XMLChannel chan = itm.Tag as XMLChannel;
                // The channel is added to recent before it becomes current and plays, so it is
                // listed even when playback later fails.
                AddToRecentList(chan);
                crtChannel = chan;
                PlayCurrentChannel(chan);
            }
            catch { }
        }

        /// <summary>
        /// A checked button mutes and an unchecked one unmutes. Indices 3
        /// and 1 are the hover images, because the pointer is over the button when it changes. On
        /// MouseLeave, 3 becomes 2 and 1 becomes 0.
        /// </summary>
        private void btnMute_CheckedChanged(object sender, EventArgs e)
        {
            if (btnMute.Checked)
            {
                MP.settings.mute = true;
                btnMute.ImageIndex = 3;
            }
            else
            {
                MP.settings.mute = false;
                btnMute.ImageIndex = 1;
            }
        }

        /// <summary>
        /// The decimal slider value is cast to int. The slider's range of 0 to 100 matches the
        /// player's volume scale, so 37 on the slider gives volume 37.
        /// </summary>
        private void trakVolume_ValueChanged(object sender, decimal value)
        {
            MP.settings.volume = (int)trakVolume.Value;
        }

        private void MP_KeyUpEvent(object sender, AxWMPLib._WMPOCXEvents_KeyUpEvent e)
        {
            // Escape leaves full screen.
            if (MP.fullScreen)
                if(e.nKeyCode == (int)Keys.Escape)
                    MP.fullScreen = false;
        }

        /// <summary>
        /// Toggles stretching, which the constructor turns on.
        /// </summary>
        private void toolFitToScreen_Click(object sender, EventArgs e)
        {
            MP.stretchToFit = !MP.stretchToFit;
        }

        /// <summary>
        /// Lower-cases the player status and picks the text by its prefix. For example, buffering
        /// at 40 gives "Stream status - Buffering 40%". Any other status leaves only the prefix.
        /// The playing branch reads crtChannel's name.
        /// </summary>
        private void MP_MediaChange(object sender, AxWMPLib._WMPOCXEvents_MediaChangeEvent e)
        {
            toolStatus.Text = strStreamStatus;
            if(MP.status.ToLower().StartsWith("playing"))
                toolStatus.Text += strPlaying + " : " + crtChannel.Name;
            else if(MP.status.ToLower().StartsWith("buffer"))
                toolStatus.Text += strBuffering+ " " + MP.network.bufferingProgress.ToString()+"%";
            else if (MP.status.ToLower().StartsWith("connect"))
                toolStatus.Text += strConnecting;
            
        }

        /// <summary>
        /// Any media error replaces the whole status text.
        /// </summary>
        private void MP_MediaError(object sender, AxWMPLib._WMPOCXEvents_MediaErrorEvent e)
        {
            toolStatus.Text = strStreamStatus + strError;
        }

        /// <summary>
        /// Works like MP_MediaChange but also handles "ready" and has no branch for "playing".
        /// </summary>
        private void MP_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            toolStatus.Text = strStreamStatus;
            if (MP.status.ToLower().StartsWith("connect"))
                toolStatus.Text += strConnecting;
            else if (MP.status.ToLower().StartsWith("ready"))
                toolStatus.Text += strReady;
            else if (MP.status.ToLower().StartsWith("buffer"))
                toolStatus.Text += strBuffering + " " + MP.network.bufferingProgress.ToString() + "%";
        }

        private void MP_Buffering(object sender, AxWMPLib._WMPOCXEvents_BufferingEvent e)
        {
        }

        private void MP_EndOfStream(object sender, AxWMPLib._WMPOCXEvents_EndOfStreamEvent e)
        {
            
        }
	    #endregion
        
        #region LiveTV events

        /// <summary>
        /// Calls with a null sender do nothing. Both channel views are refilled with the "country"
        /// filter, and choosing "(All countries)" matches strAll and shows every channel. Recent
        /// and favorites are not filtered by country.
        /// </summary>
        private void toolCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == null) return;
            AddChannelsToList(Program.ChannelList, lstChannels, toolCountries.Text, "country");
            AddChannelsToList(Program.RadioList, lstRadio, toolCountries.Text, "country");
        }

        /// <summary>
        /// Adds the channel played last, not the selected row. A channel that List.Contains already
        /// finds is skipped, so no duplicate row is added.
        /// </summary>
        private void toolAddToFavorites_Click(object sender, EventArgs e)
        {
            if (crtChannel == null) return;
            if (favoritesList.Contains(crtChannel)) return;

            favoritesList.Add(crtChannel);
            crtChannel.Check = false; //uncheck by default if not so ;)
            lstFavorites.Items.Add(crtChannel.ToListViewItem());

        }

        /// <summary>
        /// Only ticks the checkboxes. btnDelSelected_Click removes the ticked rows.
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstFavorites.Items)
                item.Checked = true;
        }

        private void btnDeselAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstFavorites.Items)
                item.Checked = false;
        }

        /// <summary>
        /// Each ticked row is removed from the view, and its channel, found through the row's Tag,
        /// is removed from favoritesList. Unticked rows stay.
        /// </summary>
        private void btnDelSelected_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(strConfirmDelFav, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            foreach (ListViewItem item in lstFavorites.Items)
            {
                if (item.Checked)
                {
                    favoritesList.Remove(item.Tag as XMLChannel);
                    lstFavorites.Items.Remove(item);
                }
            }
        }
        #endregion
        #region Buttons events
        /// <summary>
        /// These four handlers move ImageIndex by one: enter and down add one, leave and up
        /// subtract one. This relies on image lists where each even index is a normal image and the
        /// next odd index is its hover image. For example, btnMute goes from 0 to 1 on enter and
        /// back to 0 on leave, or from 2 to 3 while muted. The types must match exactly, so
        /// subclasses of Button or CheckBox are left unchanged.
        /// </summary>
        private void controlBtn_MouseDown(object sender, MouseEventArgs e)
        {
            try 
            {
                if (sender.GetType() == typeof(Button))
                {
                    Button btn = (Button)sender;
                    btn.ImageIndex = btn.ImageIndex + 1;
                }
                else if (sender.GetType() == typeof(CheckBox))
                {
                    CheckBox cbox = (CheckBox)sender;
                    cbox.ImageIndex = cbox.ImageIndex + 1;
                }
            }
            catch { }
        }

        private void controlBtn_MouseUp(object sender, MouseEventArgs e)
        {
            try 
            {
                if (sender.GetType() == typeof(Button))
                {
                    Button btn = (Button)sender;
                    btn.ImageIndex = btn.ImageIndex - 1;
                }
                else if (sender.GetType() == typeof(CheckBox))
                {
                    CheckBox cbox = (CheckBox)sender;
                    cbox.ImageIndex = cbox.ImageIndex - 1;
                }
            }
            catch { }
        }

        private void controlBtn_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(Button))
                {
                    Button btn = (Button)sender;
                    btn.ImageIndex = btn.ImageIndex + 1;
                }
                else if (sender.GetType() == typeof(CheckBox))
                {
                    CheckBox cbox = (CheckBox)sender;
                    cbox.ImageIndex = cbox.ImageIndex + 1;
                }
            }
            catch { }
        }

        private void controlBtn_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(Button))
                {
                    Button btn = (Button)sender;
                    btn.ImageIndex = btn.ImageIndex - 1;
                }
                else if (sender.GetType() == typeof(CheckBox))
                {
                    CheckBox cbox = (CheckBox)sender;
                    cbox.ImageIndex = cbox.ImageIndex - 1;
                }
            }
            catch { }
        }
        #endregion
        #region Update events
        /// <summary>
        /// Also called from the constructor. It returns with a status message when no update is
        /// available, and does nothing more if the user answers No. PrepareForDownload(true)
        /// disables the update button while the worker runs.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (!WebUtils.IsUpdateAvailable())
            {
                toolStatus.Text = "Channels are up to date";
                return;
            }
            if (MessageBox.Show("Are you sure you want to update?"+Environment.NewLine+"NOTE: Old channels, including channels added by you will be saved into tv.list and radio.list files in \"backup\" folder.You can copy them back to main program directory to restore previous channels." 
                , "New TV and(or) Radio channels found. Please confirm update."
				, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                return;

            PrepareForDownload(true);

            getUpdates.WorkerReportsProgress = true;
            getUpdates.WorkerSupportsCancellation = true;
            // Detaching before attaching leaves exactly one copy of each handler on the reused
            // worker. Without it, each later update would run DoWork and the progress handlers
            // once more per earlier run. Removing a handler that is not attached has no effect.
            getUpdates.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.getUpdates_DoWork);
            getUpdates.ProgressChanged -= new System.ComponentModel.ProgressChangedEventHandler(this.getUpdates_ProgressChanged);
            getUpdates.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(this.getUpdates_RunWorkerCompleted);
            getUpdates.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getUpdates_DoWork);
            getUpdates.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.getUpdates_ProgressChanged);
            getUpdates.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getUpdates_RunWorkerCompleted);
            getUpdates.RunWorkerAsync();
        }

        /// <summary>
        /// Result is set only when both downloads succeed. The other case has already been handled
        /// in getUpdates_ProgressChanged. On success the panel is hidden, the new version is
        /// recorded and the plain update icon, image 0, is restored.
        /// </summary>
        private void getUpdates_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        { 
            //msg de eroare e deja setat
            if (e.Result == null) return;
            PrepareForDownload(false);
            WebUtils.UpdateChannelsVersion();
            toolUpdate.Image = imgUpdate.Images[0];
        }

        /// <summary>
        /// A non-null UserState holds the negative error code boxed by getUpdates_DoWork. It resets
        /// the panel and then shows the error, which replaces "Finished...". The bar keeps its
        /// default range of 0 to 100, so the percentage must stay within that range.
        /// </summary>
        private void getUpdates_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        { 
            if (e.UserState != null)
            {
				PrepareForDownload(false);
                ReportError((int)e.UserState);
                return;
            }
            this.pbUpdateProgress.Value = e.ProgressPercentage;
            if (this.txtUpdateProgress.InvokeRequired)
            {
                StringDelegate d = new StringDelegate(UpdateTextBox);
                this.Invoke(d, new object[] { strDownloading + e.ProgressPercentage.ToString() + "%" });
            }
            else
                UpdateTextBox(strDownloading + e.ProgressPercentage.ToString() + "%");
        }

        /// <summary>
        /// Runs on the worker thread. strDownloading is changed before each phase so that the
        /// progress text names the list being fetched. A negative result stops the work before
        /// radio. For example, -2 from the TV phase ends up as "Update server is offline". The
        /// plain ReportProgress(0) between phases resets the bar to 0 for the radio download.
        /// </summary>
        private void getUpdates_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        { 
            System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)sender;
            int result;
            strDownloading = "Downloading TV channels...";
            if ((result = WebUtils.GetChannelUpdates(ChannelType.TV, worker)) < 0)
            {
                worker.ReportProgress(0, result);
                return;
            }
            worker.ReportProgress(0);
            strDownloading = "Downloading Radio channels...";
            if ((result = WebUtils.GetChannelUpdates(ChannelType.Radio, worker)) < 0)
            {
                worker.ReportProgress(0, result);
                return;
            }
            e.Result = true;
        }

        private void btnCancelUpdate_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises CancellationPending. The worker stops when GetChannelUpdates
            // checks for it, but the progress panel is hidden at once. The update button stays
            // disabled until the worker reports its end, so no second run starts while it is busy.
            getUpdates.CancelAsync();
            this.panUpdate.Visible = false;
        }

        /// <summary>
        /// true shows the progress panel, disables the update button and resets the text and the
        /// bar. false hides the panel, enables the button again and shows "Finished...".
        /// </summary>
        private void PrepareForDownload(bool start)
        {
            this.panUpdate.Visible = start;
            this.toolUpdate.Enabled = !start;
            if (start)
            {
                txtUpdateProgress.Text = "Starting download...";
                pbUpdateProgress.Value = 0;
            }
            else
                this.toolStatus.Text = "Finished...";
        }

        /// <summary>
        /// Maps the codes -1 to -4 to messages. Any other code leaves the status as
        /// PrepareForDownload set it.
        /// </summary>
        private void ReportError(int errNr)
        {
            if (errNr == -1)
                this.toolStatus.Text = "Update URL is invalid.";
            else if (errNr == -2)
                this.toolStatus.Text = "Update server is offline";
            else if (errNr == -3)
                this.toolStatus.Text = "Bad file found on server";
            else if (errNr == -4)
                this.toolStatus.Text = "Canceled...";
        }

        private void UpdateTextBox(string text)
        {
            txtUpdateProgress.Text = text;
        }

        /// <summary>
        /// Signature for UpdateTextBox when it is called through Invoke.
        /// </summary>
        private delegate void StringDelegate(string text);
        #endregion
        #region ToolButtons events
        /// <summary>
        /// Switches to image 1, the icon for a new update, when the server has one. This never
        /// switches back; getUpdates_RunWorkerCompleted restores image 0 after a successful update.
        /// </summary>
        private void tmrCheckServer_Tick(object sender, EventArgs e)
        {
            if (WebUtils.IsUpdateAvailable())
                toolUpdate.Image = imgUpdate.Images[1];
        }

        /// <summary>
        /// Stops only the media player. A channel open in the browser keeps running.
        /// </summary>
        private void toolStop_Click(object sender, EventArgs e)
        {
            MP.Ctlcontrols.stop();
        }

        /// <summary>
        /// Plays the selection of the TV or radio view, chosen by the toggle, even while recent or
        /// favorites is shown.
        /// </summary>
        private void toolPlay_Click(object sender, EventArgs e)
        {
            if (toolTVChannels.Checked)
                listView_MouseDoubleClick(lstChannels, null);
            else
                listView_MouseDoubleClick(lstRadio, null);
        }

        /// <summary>
        /// Returns at once when TV is already active, so a repeat click does not rebuild the recent
        /// and favorites views. The Channels view is selected and crtList follows the mode.
        /// </summary>
        private void toolTVChannels_Click(object sender, EventArgs e)
        {
            if (toolTVChannels.Checked) return;
            toolTVChannels.Checked = true;
            toolRadioChannels.Checked = false;
            ShowList(lstChannels);
            toolChannels_Click(null, null);
            crtList = lstChannels;
            FilterLists(ChannelType.TV);
        }

        private void toolRadioChannels_Click(object sender, EventArgs e)
        {
            if (toolRadioChannels.Checked) return;
            toolRadioChannels.Checked = true;
            toolTVChannels.Checked = false;
            ShowList(lstRadio);
            toolChannels_Click(null, null);
            crtList = lstRadio;
            FilterLists(ChannelType.Radio);
        }

        /// <summary>
        /// The designer sets CheckOnClick, which flips the button before this handler runs. Setting
        /// the three states here makes the buttons act as one exclusive group, and a click on the
        /// button already checked leaves it checked.
        /// </summary>
        private void toolChannels_Click(object sender, EventArgs e)
        {
            toolFavorites.Checked = false;
            toolRecent.Checked = false;
            toolChannels.Checked = true;
            if(toolTVChannels.Checked)
                ShowList(lstChannels);
            else
                ShowList(lstRadio);
        }

        private void toolRecent_Click(object sender, EventArgs e)
        {
            toolFavorites.Checked = false;
            toolRecent.Checked = true;
            toolChannels.Checked = false;
            ShowList(lstRecent);
        }

        private void toolFavorites_Click(object sender, EventArgs e)
        {
            toolFavorites.Checked = true;
            toolRecent.Checked = false;
            toolChannels.Checked = false;
            ShowList(lstFavorites);
        }
        private void toolReport_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Opens the support page with the system's default handler for the address.
        /// </summary>
        private void toolStripSupport_Click(object sender, EventArgs e)
        {
			System.Diagnostics.Process.Start("http://www.vendor.example/support");
        }
        #endregion
        #region helper methods

        /// <summary>
        /// All four views are docked to fill the same panel, so visibility alone decides which one
        /// is seen.
        /// </summary>
        private void ShowList(ListView lst)
        {
            this.lstChannels.Visible = false;
            this.lstFavorites.Visible = false;
            this.lstRadio.Visible = false;
            this.lstRecent.Visible = false;
            lst.Visible = true;
        }

        #endregion
        #endregion
        #region helpers
        /// <summary>
        /// A filter equal to strAll shows every channel whatever filterType is. Any other filter
        /// with an unknown filterType adds nothing. The list is hidden while filling and then
        /// restored to its earlier visibility. A fill started during this one replaces it.
        /// </summary>
        private void AddChannelsToList(List<XMLChannel> sourceList, ListView destList , string filter, string filterType)
        {
            // A null source or destination returns before the view is cleared, so the old rows
            // remain.
            if(destList == null) return;
            if(sourceList == null) return;

            destList.Items.Clear();

            bool visible = destList.Visible;
            destList.Visible = false;
            object fill = destList.Tag = new object();

            foreach (XMLChannel chan in sourceList)
            {
                // DoEvents lets other UI events, including another call to this method, run in the
                // middle of the loop. Such a call marks the list with its own fill and fills it
                // whole, so this older fill stops adding rows.
                Application.DoEvents();
                if (destList.Tag != fill) break;

                // Example: filterType "country" with "Italy" adds only channels whose Country
                // equals "Italy" exactly; the comparison is case-sensitive.
                if ((filter == strAll) || 
					(filterType == "country" && chan.Country == filter) || 
					(filterType == "category" && chan.Category == filter))
                {
                    destList.Items.Add(chan.ToListViewItem());
                }
            }
            destList.Visible = visible;
        }

        /// <summary>
        /// Collects each country once from both master lists, in an ordinal, case-sensitive
        /// comparison, and then sorts them. "(All countries)" is added before the sort, so it stays
        /// first, and setting Text selects it.
        /// </summary>
        private void AddItemsToCombo()
        {
            toolCountries.Items.Clear();
            toolCountries.Items.Add(strAll);
            toolCountries.Text = strAll;
            List<string> factorisedCountries = new List<string>();
            foreach (XMLChannel chan in Program.ChannelList)
            {
                if (!factorisedCountries.Contains(chan.Country))
                    factorisedCountries.Add(chan.Country);
            }
            foreach (XMLChannel chan in Program.RadioList)
            {
                if (!factorisedCountries.Contains(chan.Country))
                    factorisedCountries.Add(chan.Country);
            }
            factorisedCountries.Sort();
            toolCountries.Items.AddRange(factorisedCountries.ToArray());
        }

        /// <summary>
        /// LastAccess is stamped every time. A channel already in the list moves to the end of
        /// recentList, but its view row is not moved. A new channel's row is added whatever the TV
        /// or radio mode is.
        /// </summary>
        private void AddToRecentList(XMLChannel newChan)
        {
            newChan.LastAccess = System.DateTime.Now;
            if (recentList.Contains(newChan)) //rebubble it to top
            {
                recentList.Remove(newChan);
            }
            else
                lstRecent.Items.Add(newChan.ToListViewItem());
            recentList.Add(newChan);
        }

        /// <summary>
        /// Clears both views first so that rows do not pile up, then lists only the recent and
        /// favorite channels of the given type, in list order.
        /// </summary>
        private void FilterLists(ChannelType chanType)
        {
            lstRecent.Items.Clear();
            lstFavorites.Items.Clear();
            foreach (XMLChannel xchan in recentList)
                if (xchan.Type == chanType)
                    lstRecent.Items.Add(xchan.ToListViewItem());
            foreach (XMLChannel xchan in favoritesList)
                if(xchan.Type == chanType)
                    lstFavorites.Items.Add(xchan.ToListViewItem());
        }
        #endregion

        /// <summary>
        /// Opens the tag dialog modally for the selected row of crtList. Afterwards the row's icon
        /// in imgIcons is recomputed from the channel, so a tag change shows without refilling the
        /// view.
        /// </summary>
        private void tagChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (crtList.SelectedItems.Count == 0) return;
            XMLChannel x = (XMLChannel)crtList.SelectedItems[0].Tag;
            
            FrmChannelTag frm = new FrmChannelTag(x);
			frm.ShowDialog();

            crtList.SelectedItems[0].StateImageIndex = XMLChannel.GetStateImageIndex(x);
        }

        private void playChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView_MouseDoubleClick(crtList, null);
        }
        
		/// <summary>
		/// Stops playback, shows the registration dialog modally and then closes the window without
		/// confirmation, whatever the dialog returned. The timer interval is 300000 ms (five
		/// minutes).
		/// </summary>
		private void tmrExpire_Tick(object sender, EventArgs e)
        {
            FrmRegister frm = new FrmRegister();
            MP.Ctlcontrols.stop();
            frm.ShowDialog();
            FORCEEXIT = true;
            this.Close();
        }

        /// <summary>
        /// The dialog receives the country items of the combo. A new country is appended to the
        /// combo without sorting. The channel goes into its master list and into the view for its
        /// type, and the modified flag makes FrmMain_FormClosing save that list.
        /// </summary>
        private void addNewChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmEditChannel frm = null;
            if (crtList == lstChannels)
                frm = new FrmEditChannel(toolCountries.Items, ChannelType.TV);
            else if(crtList == lstRadio)
                frm = new FrmEditChannel(toolCountries.Items, ChannelType.Radio);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                XMLChannel newChan = frm.NewChannel;
                if (frm.NewCountry != "")
                    toolCountries.Items.Add(frm.NewCountry);

                ListViewItem item = newChan.ToListViewItem();
                item.Tag = newChan;
                switch (newChan.Type)
                { 
                    case ChannelType.TV:
                        Program.ChannelList.Add(newChan);
                        lstChannels.Items.Add(item);
                        Program.modChannelList = true;
                        break;
                    case ChannelType.Radio:
                        Program.RadioList.Add(newChan);
                        lstRadio.Items.Add(item);
                        Program.modRadioList = true;
                        break;
                }

            }
        }

        /// <summary>
        /// After confirmation the selected row is removed by index, and its channel is removed from
        /// the master list for crtList, which is then marked modified. Exceptions are swallowed.
        /// </summary>
        private void removeChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (crtList.SelectedItems.Count == 0) return;
            if (MessageBox.Show(strConfirmDel, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            try
            {
                XMLChannel x = (XMLChannel)crtList.SelectedItems[0].Tag;
                crtList.Items.RemoveAt(crtList.SelectedIndices[0]);
                if (crtList == lstChannels)
                {
                    Program.ChannelList.Remove(x);
                    Program.modChannelList = true;
                }
                else if (crtList == lstRadio)
                {
                    Program.RadioList.Remove(x);
                    Program.modRadioList = true;
                }
            }
            catch { }
        }
        
		/// <summary>
		/// Replaces the selected channel with the dialog's NewChannel instead of editing it in
		/// place. Cancel leaves both lists and views unchanged, and exceptions are swallowed.
		/// </summary>
		private void editChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (crtList.SelectedItems.Count == 0) return;
            try
            {
                XMLChannel x = (XMLChannel)crtList.SelectedItems[0].Tag;
                FrmEditChannel frm = new FrmEditChannel(toolCountries.Items,x);
                if (frm.ShowDialog() == DialogResult.OK)
                { 
                    // The channel as it was leaves the list it was shown from. It is found by
                    // reference, as the dialog may have given it another channel's name.
                    (crtList == lstChannels ? Program.ChannelList : Program.RadioList).RemoveAll(c => ReferenceEquals(c, x));
                    x = frm.NewChannel;
                    //stergem itemul din list
                    crtList.Items.RemoveAt(crtList.SelectedIndices[0]);
                    ListViewItem li = x.ToListViewItem();
                    li.Tag = x;
                    switch (x.Type)
                    { 
                        case ChannelType.TV:
                            // Add puts the channel at the end of the list. The new row goes into
                            // the view matching the channel's type, which may not be crtList.
                            Program.ChannelList.Add(x);
                            lstChannels.Items.Add(li);
                            Program.modChannelList = true;
                            break;
                        case ChannelType.Radio:
                            Program.RadioList.Add(x);
                            lstRadio.Items.Add(li);
                            Program.modRadioList = true;
                            break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Like toolAddToFavorites_Click, but it adds the selected row of crtList instead of the
        /// channel played last.
        /// </summary>
        private void addToFavoritesToolStripMenuItem_Click(object sender,EventArgs e)
        {
            if (crtList.SelectedItems.Count == 0) return;
            XMLChannel x = (XMLChannel)crtList.SelectedItems[0].Tag;
            if (favoritesList.Contains(x)) return;

            favoritesList.Add(x);
            x.Check = false; //uncheck by default if not so ;)
            lstFavorites.Items.Add(x.ToListViewItem());

        }

        private void lblLink_Click(object sender, EventArgs e)
        {
			System.Diagnostics.Process.Start("http://www.promo.example/satellitetvonline.html");
        }
    }
}
