/*
 * Starts the application by recording the executable's folder, showing a splash dialog that loads
 * the TV and radio channel lists, and then running the main form with the splash form's recent and
 * favorites lists. If the splash dialog ends with Abort, the program exits before any list is
 * stored or the main form is created. The loaded lists, tags, comparers and paths live in static
 * fields that other classes read through the properties, for example Utils.AssociateTags and
 * WebUtils. ReadTags turns an encrypted file into a list of tags, with separate results for a
 * missing file and a failed read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using ChannelLibrary;
using TVCenter;

namespace TVOnDesktop
{
    static class Program
    {
        public const string REGISTRATION_URL = "http://channel-server.example/channels/regLTS2.php";
        public const string UPDATE_URL = "http://channel-server.example/channels/regLTS1.php";
        public const string LAST_COUNTRY = "LastCountry";        
        /// <summary>
        /// Stays null until Main sets it, so ApplicationPath returns null before startup, and
        /// WebUtils builds its download file paths from it.
        /// </summary>
        private static string appPath = null;
        private static string languagePath = null;
        /// <summary>
        /// Default age of seven days, used until RecentListDays is set.
        /// </summary>
        private static int recentListDays = 7;
        /// <summary>
        /// Shared comparer instances, so callers do not need to create their own.
        /// </summary>
        public static XMLChannelComparer chanComp = new XMLChannelComparer();
        public static XmlTagComparer tagComp = new XmlTagComparer();

        public static bool WRITETOLOG = false;
        public static bool modChannelList = false;
        public static bool modRadioList = false;
        public static bool modOrbatelList = false;

        /// <summary>
        /// These stay null until Main copies them from the splash form. The getters return the
        /// fields themselves, so a change made through one caller, such as a tag attached to a
        /// channel, is seen by every other caller.
        /// </summary>
        private static List<XMLChannel> channelList = null;
        private static List<XMLChannel> radioList = null;
        /// <summary>
        /// Null until assigned through the TagsList setter, and AssociateTags walks this list.
        /// </summary>
        private static List<XmlTag> tagsList = null;

        /// <summary>
        /// Gets the path in which to read and write the Language files to
        /// </summary>
        public static string LanguagePath
        {
            get { return Program.languagePath; }
            set { Program.languagePath = value; }
        }
        /// <summary>
        /// Gets or sets the amount of days in for
        /// the enteries in the Recent Channel List
        /// </summary>
        public static int RecentListDays
        {
            get { return Program.recentListDays; }
            set { Program.recentListDays = value; }
        }

        /// <summary>
        /// Gets the Where the application is located
        /// </summary>
        public static string ApplicationPath
        {
            get { return Program.appPath; }
        }

        /// <summary>
        /// Gets the list of loaded channels from the XML source
        /// </summary>
        public static List<XMLChannel> ChannelList
        {
            get { return Program.channelList; }
        }
        /// <summary>
        /// Gets the list of loaded radio channels from the XML source
        /// </summary>
        public static List<XMLChannel> RadioList
        {
            get { return Program.radioList; }
        }
        /// <summary>
        /// Gets the list of loaded TAGS from the XML source
        /// </summary>
        public static List<XmlTag> TagsList
        {
            get { return Program.tagsList; }
            set { Program.tagsList = value; }
        }

        /// <summary>
        /// Gives three different results: an empty list when the file does not exist, null when
        /// reading, decrypting or parsing fails, and otherwise the parsed tags. The file goes
        /// through raw bytes, then DecryptString, then GetTagsFromFile.
        /// </summary>
        static List<XmlTag> ReadTags(string fName)
        {
            if (!System.IO.File.Exists(fName))
            {
                return new List<XmlTag>();
            }
            byte[] tempBytes;
            string tempStr;
            //read from the file
            try
            {
                FileStream fStream = new FileStream(fName, FileMode.Open);
                // The buffer is sized to the whole file length, so that one Read call covers the
                // complete contents.
                tempBytes = new Byte[fStream.Length];
                fStream.Read(tempBytes, 0, tempBytes.Length);
                fStream.Close();
            }
            catch
            {
                // Returns null rather than an empty list, so a caller can tell a failed read from
                // a file that simply is not there.
                return null;
            }

            //Try to decrypt the information read from the file
            try
            {
                tempStr = XMLUtils.DecryptString(tempBytes);
            }
            catch
            {
                return null;
            }
            //Create a list of XML tags from the Decrypted string
            try
            {
                return XmlTag.GetTagsFromFile(new StringReader(tempStr));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //Set the current path this app is running in
            appPath = Path.GetDirectoryName(Application.ExecutablePath);


            //Create an open up the Splash Form
            FrmSplash splashForm = new FrmSplash();
            // An Abort result ends the program here, which leaves ChannelList and RadioList null.
            if (splashForm.ShowDialog() == DialogResult.Abort)
            {
                return;
            }
            // Only the TV and radio lists are kept in static fields; the recent and favorites
            // lists go straight into the main form.
            channelList = splashForm.ChannelList;
            radioList = splashForm.RadioList;

            //Since Recent and Favorites List are two SPECIAL cases, 
            //I will grab them here and pass them to the constructor
            //of the Main Form
            FrmMain mainFrm = new FrmMain(splashForm.RecentList, splashForm.FavoritesList);
            mainFrm.Visible = false;

            try
            {
                // Blocks until the main form closes. An exception that escapes the message loop is
                // shown in a message box, and then the program ends.
                Application.Run(mainFrm);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

        }
    }
}
