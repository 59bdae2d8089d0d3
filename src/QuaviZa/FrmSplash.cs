/*
 * Shows a borderless splash form while it loads TV and radio channel lists from encrypted files in
 * the application folder on two background workers, reporting progress to a status label and
 * progress bar. On load it first checks that tv.list and radio.list exist, then reads the recent
 * and favorites lists on the UI thread, and then starts both workers. Each worker reads, decrypts
 * and parses its file through ReadXMLFile. The two completion handlers store their list and share
 * the finished flag, so the handler that sees the other already done closes the form with OK.
 * Callers then take the four lists through the read-only properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ChannelLibrary;

namespace QuaviZa
{
    public class FrmSplash : Form
    {
        #region member variables

        /// <summary>
        /// Shown both when the file is missing at load and when the TV worker yields a null or
        /// empty list; radioListError plays the same two roles for radio.
        /// </summary>
        private string fileListError = "Cannot find TV Channel List file. Please reinstall the program.";
        private string radioListError = "Cannot find Radio Channel List file. Please reinstall the program.";

        private string messageCaption = "QuaviZa";
        private string strOpeningFile = "Status: Opening TV and radio channel lists";
        private string strDecryptingFile = "Status: Decrypting TV and radio channel lists";
        private string strParsingFile = "Status: Parsing TV and radio channel lists";

        private string channelListfName;
        private string recentListfName;
        private string radioListfName;
        private string favoritesfName;

        private List<XMLChannel> channelList;
        private List<XMLChannel> radioList;
        private List<XMLChannel> recentList;
        private List<XMLChannel> favoritesList;
        /// <summary>
        /// Set by whichever completion handler succeeds first. The other handler, finding it true,
        /// closes the form. BackgroundWorker raises completion on the thread that started it, here
        /// the UI thread, so the two handlers never run at once.
        /// </summary>
        private bool finished;

        private BackgroundWorker readTVThread;
        private BackgroundWorker readRadioThread;

        private IContainer components;
        private ProgressBar toolProgress;
        private Label toolStatus;
        private Label label1;

        #endregion

        #region Destructor

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check lets Dispose run whether or not a designer container was ever
                // created.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolProgress = new System.Windows.Forms.ProgressBar();
            this.toolStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // toolProgress
            // 
            this.toolProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.toolProgress.Location = new System.Drawing.Point(2, 61);
            this.toolProgress.Name = "toolProgress";
            this.toolProgress.Size = new System.Drawing.Size(474, 14);
            this.toolProgress.TabIndex = 0;
            // 
            // toolStatus
            // 
            this.toolStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.toolStatus.BackColor = System.Drawing.Color.Transparent;
            this.toolStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold,
                                                           System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStatus.ForeColor = System.Drawing.Color.White;
            this.toolStatus.Location = new System.Drawing.Point(2, 43);
            this.toolStatus.Name = "toolStatus";
            this.toolStatus.Size = new System.Drawing.Size(268, 12);
            this.toolStatus.TabIndex = 1;
            this.toolStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold,
                                                       System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkBlue;
            this.label1.Location = new System.Drawing.Point(17, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(445, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Loading Live TV Software - Watch Movie, Sport and TV Shows Online";
            // 
            // FrmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(479, 77);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStatus);
            this.Controls.Add(this.toolProgress);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSplash";
            this.Opacity = 0.9;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplshScreen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSplash_FormClosing);
            this.Load += new System.EventHandler(this.FrmSplash_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Constructor will create the background threads
        /// </summary>
        public FrmSplash()
        {
            InitializeComponent();

            // Create read TV Thread
            readTVThread = new BackgroundWorker();
            readTVThread.DoWork += readTVThread_DoWork;
            readTVThread.RunWorkerCompleted += readTVThread_RunWorkerCompleted;
            readTVThread.ProgressChanged += readThread_ProgressChanged;
            // ReportProgress throws unless this flag is true, and ReadXMLFile reports progress
            // through the worker passed to it.
            readTVThread.WorkerReportsProgress = true;

            // Create read Radio Thread
            readRadioThread = new BackgroundWorker();
            readRadioThread.WorkerReportsProgress = true;
            readRadioThread.DoWork += readRadioThread_DoWork;
            // Both workers share one progress handler, so the label and bar show whichever worker
            // reported last.
            readRadioThread.ProgressChanged += readThread_ProgressChanged;
            readRadioThread.RunWorkerCompleted += readRadioThread_RunWorkerCompleted;
            // Starts false so that the first successful completion only marks it and does not
            // close the form.
            finished = false;
        }

        #region Properties

        /// <summary>
        /// Each list stays null until its loading step runs. RadioList and ChannelList are assigned
        /// only when their worker completes without an exception.
        /// </summary>
        public List<XMLChannel> RadioList
        {
            get { return radioList; }
        }

        public List<XMLChannel> ChannelList
        {
            get { return channelList; }
        }

        public List<XMLChannel> RecentList
        {
            get { return recentList; }
        }

        public List<XMLChannel> FavoritesList
        {
            get { return favoritesList; }
        }

        #endregion

        // Start all the background threads
        private void FrmSplash_Load(object sender, EventArgs e)
        {
            #region Setup file names

            // All four paths are the application folder joined with a fixed file name by a
            // backslash.
            channelListfName = Program.ApplicationPath + "\\tv.list";
            recentListfName = Program.ApplicationPath + "\\recent.list";
            radioListfName = Program.ApplicationPath + "\\radio.list";
            favoritesfName = Program.ApplicationPath + "\\favorites.list";

            #endregion

            #region Check if files exists

            // if TV file not found, we cannot go anywhere. Abort
            if (!File.Exists(channelListfName))
            {
                MessageBox.Show(fileListError, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Abort is not Cancel, so FrmSplash_FormClosing lets this Close go through, and
                // the return keeps the workers from starting.
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // if radio file not found, we cannot go anywhere. Abort
            if (!File.Exists(radioListfName))
            {
                MessageBox.Show(radioListError, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            #endregion

            #region Read Recent list

            // read recent list
            recentList = ReadXMLFile(recentListfName, null);

            // if file not found, create a new list
            if (recentList == null)
            {
                // ReadXMLFile gives an empty list for a missing file and null when reading,
                // decrypting or parsing throws. Both cases end up as an empty list here, and a
                // null worker means no progress is reported from the UI thread.
                recentList = new List<XMLChannel>();
            }

            // Clean recent list
            recentList = CleanRecentList(recentList);

            #endregion

            #region Read Favorites

            // read favorites
            favoritesList = ReadXMLFile(favoritesfName, null);

            // if file not found, create a new list
            if (favoritesList == null)
            {
                favoritesList = new List<XMLChannel>();
            }

            #endregion

            // Both workers run at the same time, and each passes itself to ReadXMLFile so that
            // progress reaches readThread_ProgressChanged.
            readTVThread.RunWorkerAsync();
            readRadioThread.RunWorkerAsync();
        }

        #region Close handler

        private void FrmSplash_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close attempt that leaves DialogResult as Cancel is blocked, while the OK and
            // Abort results set by the handlers let the form close.
            if (DialogResult == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region ReadRadioList

        private void readRadioThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // if we got an error then we'll go no further
            if (e.Error != null)
            {
                // Only a message appears here. DialogResult and finished stay unchanged, so the
                // form remains open and the TV handler can no longer reach the OK path.
                MessageBox.Show(e.Error.Message);
                return;
            }

            // Save the data
            radioList = (List<XMLChannel>)e.Result;

            // if list is null then can go no further
            if (radioList == null || radioList.Count == 0)
            {
                // An empty list counts as failure. A radio file deleted after the load check
                // yields an empty list from ReadXMLFile and ends here too. Setting DialogResult on
                // a form shown modally closes it.
                MessageBox.Show(radioListError, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
                return;
            }

            // have we got everything?
            if (finished)
            {
                // Sleeping blocks the UI thread for one second before the form closes with OK.
                Thread.Sleep(1000);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                finished = true;
            }
        }

        private void readRadioThread_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ReadXMLFile(radioListfName, worker);
        }

        #endregion

        #region ReadTvThread

        #region Process

        private void readThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState is always one of the status strings passed by ReadXMLFile. The percentages
            // it sends are 10, 30 and 90, so the bar never goes past 90.
            toolStatus.Text = e.UserState.ToString();
            toolProgress.Value = e.ProgressPercentage;
        }

        #endregion

        #region Complete handler

        private void readTVThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // if we got an error then we'll go no further
            if (e.Error != null)
            {
                // As with radio, the form stays open and finished is not set, so the radio handler
                // cannot close with OK.
                MessageBox.Show(e.Error.Message);
                return;
            }

            // Save the data
            channelList = (List<XMLChannel>)e.Result;

            // if list is null then we can go no further		
            if (channelList == null || channelList.Count == 0)
            {
                MessageBox.Show(fileListError, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
                return;
            }

            // have we got everything?
            if (finished)
            {
                // Reached only when the radio list already loaded. Its handler set finished, so
                // this second success closes the form.
                Thread.Sleep(1000);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                finished = true;
            }
        }

        #endregion

        #region Worker threads

        private void readTVThread_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ReadXMLFile(channelListfName, worker);
        }

        #endregion

        #endregion

        #region Read XML File

        /// <summary>
        /// Works in three guarded stages: read bytes, decrypt them to text with
        /// XMLUtils.DecryptString, then parse that text with XMLParse. An exception in any stage
        /// returns null. It reports 10, 30 and 90 percent before each stage when a worker is given.
        /// For a missing file only the 10 percent report happens, and an empty list comes back.
        /// </summary>
        private List<XMLChannel> ReadXMLFile(string fName, BackgroundWorker worker)
        {
            #region execute progress update events for the UI

            // Report that we are going to open the file, and that we are at 10%
            if (worker != null)
                worker.ReportProgress(10, strOpeningFile);

            // if the file does not exist, then its ok, this is the first time this runs
            // return an empty list
            if (!File.Exists(fName))
            {
                return new List<XMLChannel>();
            }

            #endregion

            #region read the file from disk

            // Read the list from disk
            byte[] fileContents;
            try
            {
                FileStream fs = new FileStream(fName, FileMode.Open);
                fileContents = new byte[fs.Length];
                // The buffer is sized from the stream length and filled with a single Read call.
                fs.Read(fileContents, 0, fileContents.Length);
                fs.Close();
            }
            catch
            {
                return null;
            }

            #endregion

            #region execute progress update events for the UI

            // Report that we are going to decrypt the file, and that we are at 30%
            if (worker != null)
                worker.ReportProgress(30, strDecryptingFile);

            #endregion

            #region decrypt the file

            // decrypt the list
            string strAllChannelsData;
            try
            {
                strAllChannelsData = XMLUtils.DecryptString(fileContents);
            }
            catch
            {
                return null;
            }

            #endregion

            #region execute progress update events for the UI

            // Report that we are going to parse the file, and that we are at 90%
            if (worker != null)
                worker.ReportProgress(90, strParsingFile);

            #endregion

            #region parse the file

            XMLParse channelListReader;
            try
            {
                // XMLParse reads the text in its constructor, so parse errors surface here and
                // turn into null.
                channelListReader = new XMLParse(new StringReader(strAllChannelsData));
            }
            catch
            {
                return null;
            }

            #endregion

            // get the channel list and store it for later use
            return channelListReader.ChannelList;
        }

        #endregion

        #region CleanRecentList

        /// <summary>
        /// Builds a new list of the entries whose LastAccess is no more than Program.RecentListDays
        /// whole days ago, keeping their order. For example, with a limit of 7, an entry from 7
        /// days 20 hours ago has Days 7 and is kept, while one from 8 days ago is dropped. A future
        /// LastAccess gives negative days and is kept.
        /// </summary>
        private List<XMLChannel> CleanRecentList(List<XMLChannel> recentList)
        {
            List<XMLChannel> newList = new List<XMLChannel>();

            foreach (XMLChannel channel in recentList)
            {
                try
                {
                    TimeSpan diff = DateTime.Now.Subtract(channel.LastAccess);
                    // TimeSpan.Days truncates, so partial days never push an entry over the limit.
                    if (diff.Days <= Program.RecentListDays)
                    {
                        // An entry whose check throws is skipped by the empty catch and simply
                        // left out of the result.
                        newList.Add(channel);
                    }
                }
                catch
                {
                }
            }

            return newList;
        }

        #endregion
    }
}
