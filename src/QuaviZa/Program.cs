/*
 * Starts the Windows Forms app. It records the executable's folder and loads registry settings. A
 * splash dialog then supplies the TV and radio channel lists and the recent and favorites lists,
 * after which saved tags are loaded, linked to channels, and the main form runs. The static lists
 * stay null until Main assigns them, so code that reads them through the properties must run after
 * the splash step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using ChannelLibrary;

namespace QuaviZa
{
    static class Program
    {
        public static XMLChannelComparer chanComp = new XMLChannelComparer();

        public static XmlTagComparer tagComp = new XmlTagComparer();

        public const string CHANNEL_VERSION_URL = "http://www.updates.example/channels/version.txt";
        public const string UPDATE_URL = "http://www.updates.example/channels/";

        public const string LAST_COUNTRY = "LastCountry";


        public static string CHANNEL_VER;
        /// <summary>
        /// Holds 7 until the RecentListDays setter assigns another value.
        /// </summary>
        private static int recentListDays = 7;
        private static string appPath;
        private static string languagePath;

        public static bool WRITETOLOG = false;

        /// <summary>
        /// Set once from the splash dialog; Utils.AssociateTags attaches tags to its items in
        /// place.
        /// </summary>
        private static List<XMLChannel> channelList;
        private static List<XMLChannel> radioList;
        /// <summary>
        /// These public flags are shared state for other code; nothing here sets or reads them.
        /// </summary>
        public static bool modChannelList = false;
        public static bool modRadioList = false;
        public static bool modOrbatelList = false;

        private static List<XMLChannel> myTVList;
        private static List<XMLChannel> myRadioList;

        private static List<XmlTag> tagsList;

        public static string LanguagePath
        {
            get { return Program.languagePath; }
            set { Program.languagePath = value; }
        }

        public static int RecentListDays
        {
            get { return recentListDays; }
            set { recentListDays = value; }
        }

        public static string ApplicationPath
        {
            get { return appPath; }
        }

        public static List<XMLChannel> ChannelList
        {
            get { return channelList; }
        }

        public static List<XMLChannel> RadioList
        {
            get { return radioList; }
        }

        public static List<XMLChannel> MyTVList
        {
            get { return myTVList; }
        }

        public static List<XMLChannel> MyRadioList
        {
            get { return myRadioList; }
        }

        public static List<XmlTag> TagsList
        {
            get { return tagsList; }
            set { tagsList = value; }
        }

        /// <summary>
        /// Returns an empty list when the file does not exist. Returns null when the file cannot be
        /// read, when XMLUtils.DecryptString rejects its bytes, or when XmlTag.GetTagsFromFile
        /// cannot parse the text, so Main can tell an absent file from an unreadable one.
        /// </summary>
        static List<XmlTag> ReadTags(string fName)
        {
            if (!File.Exists(fName))
                return new List<XmlTag>();

            byte[] decBuff;
            string buff;

            try
            {
                FileStream fs = new FileStream(fName, FileMode.Open);
                decBuff = new byte[fs.Length];
                fs.Read(decBuff, 0, decBuff.Length);
                fs.Close();
            }
            catch
            {
                return null;
            }
            try
            {
                buff = XMLUtils.DecryptString(decBuff);
            }
            catch
            {
                return null;
            }


            StringReader sr = new StringReader(buff);

            try
            {
                return XmlTag.GetTagsFromFile(sr);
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

            appPath = Path.GetDirectoryName(Application.ExecutablePath);

            RegistryUtil.GetMainRegistryItems();

            

            FrmSplash splash = new FrmSplash();
            // Abort ends the app before any list is assigned, so no tags are loaded and no main
            // form is created.
            if (splash.ShowDialog() == DialogResult.Abort)
                return;

            channelList = splash.ChannelList;
            radioList = splash.RadioList;

            tagsList = ReadTags(appPath + @"\tags.list");
            // A null result means the file exists but cannot be used, so it is replaced by an
            // empty tag list written through XMLUtils.WriteXMLFile. A missing file yields an empty
            // list and nothing is written.
            if (tagsList == null)
            {
                tagsList = new List<XmlTag>();
                XMLUtils.WriteXMLFile(appPath + @"\tags.list", tagsList, false);
            }

            // Runs only after channelList, radioList and tagsList are all assigned, because
            // AssociateTags walks all three.
            Utils.AssociateTags();



            FrmMain main = new FrmMain(splash.RecentList, splash.FavoritesList);
            main.Visible = false;
            // An exception escaping the message loop is shown as a message box, and Main then
            // returns.
            try
            {
                Application.Run(main);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }

        }
    }
}
