/*
 * Links saved tags to channels and fetches channel data from the update server. GetChannelUpdates
 * downloads a TV or radio list into a ".down" file while reporting progress to a BackgroundWorker.
 * It then moves the old list into a backup folder and renames the download into place. The version
 * helpers read a plain number from the server and either compare it with Program.CHANNEL_VER or
 * store it in the registry and that field. Network failures become return codes or error text
 * rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net;
using System.Threading;
using ChannelLibrary;

namespace QuaviZa
{
    static class Utils
    {
        /// <summary>
        /// For each tag, searches the radio list for Radio tags and the TV list otherwise, then
        /// sets Tag on the first channel whose Name equals TagChannelName. A tag with no matching
        /// name stays unattached, and when names repeat only the first channel gets the tag.
        /// </summary>
        public static void AssociateTags()
        {
            foreach (XmlTag tag in Program.TagsList)
            {
                List<XMLChannel> clist;
                if (tag.TagChannelType == ChannelType.Radio)
                    clist = Program.RadioList;
                else
                    clist = Program.ChannelList;

                foreach (XMLChannel chan in clist)
                {
                    if (chan.Name == tag.TagChannelName)
                    {
                        chan.Tag = tag;
                        break;
                    }
                }
            }
        }
    }

    public class WebUtils
    {
        /// <summary>
        /// Returns 0 on success, -1 if the request cannot be created, -2 if no response arrives, -3
        /// if the download or file swap throws, and -4 if the worker is cancelled. For Radio, it
        /// uses radio.list, radio.list.down and backup\radio.list under the application folder.
        /// </summary>
        public static int GetChannelUpdates(ChannelType type, BackgroundWorker thread)
        {
            string url = Program.UPDATE_URL;
            string fname = "";

            switch (type)
            {
                case ChannelType.Radio:
                    fname = "radio";
                    break;

                case ChannelType.TV:
                    fname = "tv";
                    break;
                default:
                    break;
            }

            string fileNameDown = String.Format("{0}\\{1}.list.down", Program.ApplicationPath, fname);
            string fileName = String.Format("{0}\\{1}.list", Program.ApplicationPath, fname);
            string backupDir = String.Format("{0}\\backup\\{1}.list", Program.ApplicationPath, fname);

            url = String.Format("{0}/{1}.list", url, fname);

            //specify the URL
            System.Net.WebRequest webRequest;
            try
            {
                webRequest = System.Net.WebRequest.Create(url);
            }
            catch (Exception ex)
            {
                WriteToLog.WriteError("WebUtils", "GetChannelUpdates", "Request error", ex);
                return -1;
            }

            System.Net.HttpWebResponse m_Response;

            try
            {
                m_Response = (System.Net.HttpWebResponse)webRequest.GetResponse();
            }
            catch (Exception ex)
            {
                WriteToLog.WriteError("WebUtils", "GetChannelUpdates", "Get error", ex);
                return -2;
            }

            FileStream fileStream = null;
            try
            {
                int bufferSize = 32565;

                // The total size is taken from the Content-Length header and serves as the divisor
                // for the progress percentage.
                int length = int.Parse(m_Response.GetResponseHeader("Content-Length"));

                Stream stream = m_Response.GetResponseStream();

                fileStream = new FileStream(fileNameDown, System.IO.FileMode.Create);
                byte[] buffer = new byte[bufferSize];
                int sum = 0;
                int bytes = 1;

                int progress;

                while (bytes > 0)
                {
                    bytes = stream.Read(buffer, 0, bufferSize);
                    fileStream.Write(buffer, 0, bytes);
                    sum += bytes;

                    // Integer percent of bytes received; for example, 16000 of 64000 bytes gives
                    // 16000*100/64000 = 25.
                    progress = sum * 100 / length;

                    thread.ReportProgress(progress);

                    // Cancellation is checked after every chunk. The partial .down file is
                    // deleted, and the existing list and backup are left untouched.
                    if (thread.CancellationPending)
                    {
                        fileStream.Close();
                        stream.Close();
                        File.Delete(fileNameDown);
                        m_Response.Close();
                        return -4;
                    }
                    Thread.Sleep(10);
                }
                fileStream.Close();

                // backupDir is the backup file's full path. Its folder is created if missing, and
                // any older backup is deleted so that the Move below does not hit an existing
                // target.
                if (!Directory.Exists(Path.GetDirectoryName(backupDir)))
                    Directory.CreateDirectory(Path.GetDirectoryName(backupDir));
                if (File.Exists(backupDir))
                    File.Delete(backupDir);

                // The current list becomes the backup before the downloaded file takes over its
                // name.
                if (File.Exists(fileName))
                    File.Move(fileName, backupDir);
                File.Move(fileNameDown, fileName);
                File.Delete(fileNameDown);

                stream.Close();

            }
            catch (Exception ex)
            {
                WriteToLog.WriteError("WebUtils", "GetServerConfigInfo", "Read Response Error", ex);
                if (fileStream != null)
                    fileStream.Close();
                m_Response.Close();
                return -3;
            }

            m_Response.Close();

            return 0;
        }
        /// <summary>
        /// Builds "address?k1=v1&amp;k2=v2" by appending each pair with a trailing ampersand and
        /// then removing the last character. With an empty dictionary, that removal drops the "?"
        /// instead. Values are inserted as given, without encoding. The reply is read with one Read
        /// of at most 256 bytes, decoded as ASCII, and on failure fixed error text is returned in
        /// place of a value.
        /// </summary>
        private static string GetSimpleValueFromServer(string address, Dictionary<string, string> param)
        {
            StringBuilder addrBuilder = new StringBuilder(address + "?");

            foreach (KeyValuePair<string, string> pair in param)
                addrBuilder.AppendFormat("{0}={1}&", pair.Key, pair.Value);

            addrBuilder.Remove(addrBuilder.Length - 1, 1);

            //specify the URL
            System.Net.WebRequest webRequest;
            try
            {
                webRequest = System.Net.WebRequest.Create(addrBuilder.ToString());
            }
            catch
            {
                return "Error Creating Request";
            }

            string returnV;
            try
            {
                System.Net.HttpWebResponse m_Response = (System.Net.HttpWebResponse)webRequest.GetResponse();

                Stream stream = m_Response.GetResponseStream();


                byte[] buffer = new byte[256];
                stream.Read(buffer, 0, 256);

                stream.Close();

                string s = System.Text.Encoding.ASCII.GetString(buffer);

                // The buffer starts zero-filled, so unfilled bytes decode as NUL. The string is
                // cut at the first NUL found after index 0.
                if (s.IndexOf("\0") > 0)
                    s = s.Remove(s.IndexOf("\0"));

                returnV = s;
            }
            catch
            {
                returnV = "Error Receiving Response from server .Please try again";
            }

            return returnV;
        }
        /// <summary>
        /// Reads ContentLength bytes of the reply as ASCII and trims '?' characters from both ends.
        /// Failures return fixed error text rather than throwing.
        /// </summary>
        private static string GetSimpleValueFromServer(string address)
        {
            //specify the URL

            System.Net.WebRequest webRequest;
            try
            {
                webRequest = System.Net.WebRequest.Create(address);
            }
            catch
            {
                return "Error Creating Request";
            }

            try
            {

                System.Net.HttpWebResponse m_Response = (System.Net.HttpWebResponse)webRequest.GetResponse();


                Stream stream = m_Response.GetResponseStream();


                byte[] responseBuffer = new byte[m_Response.ContentLength];
                stream.Read(responseBuffer, 0, (int)m_Response.ContentLength);

                stream.Close();


                string thisString = System.Text.Encoding.ASCII.GetString(responseBuffer);

                return thisString.Trim(new char[] { '?' });
            }
            catch
            {
                return "Error Receiving Response from server .Please try again";
            }
        }

        /// <summary>
        /// Any reply that does not parse as an integer becomes 0, including the error text from
        /// GetSimpleValueFromServer.
        /// </summary>
        private static int GetServerChannelVersion()
        {
            string serverV = GetSimpleValueFromServer(Program.CHANNEL_VERSION_URL);

            return int.TryParse(serverV, out int result) ? result : 0;
        }

        /// <summary>
        /// A result of 0 is treated as a failed fetch, so neither the registry nor CHANNEL_VER
        /// changes.
        /// </summary>
        public static void UpdateChannelsVersion()
        {
            int serverV = GetServerChannelVersion();
            if (serverV == 0) return;

            RegistryUtil.WriteChannelVersion(serverV.ToString());
            Program.CHANNEL_VER = serverV.ToString();
        }


        /// <summary>
        /// True only when the server number is strictly greater than CHANNEL_VER; a failed fetch
        /// gives 0. CHANNEL_VER must hold an integer string, or int.Parse throws.
        /// </summary>
        public static bool IsUpdateAvailable()
        {
            int serverV = GetServerChannelVersion();

            return serverV > int.Parse(Program.CHANNEL_VER);
        }



    }
}
