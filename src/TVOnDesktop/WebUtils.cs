/*
 * Talks to the channel server through simple HTTP GET requests that differ only in their query
 * string. A private helper fetches one setting and returns its text or "err". GetChannelVersion
 * and GetUpdateUrl cut that text at the first line break, and the version is also parsed as a
 * number. GetChannelUpdates streams a TV or radio list into a temporary file, reports progress
 * through a BackgroundWorker, honours cancellation, and only replaces the live list once the
 * download has finished. Failures are logged through WriteToLog and returned as sentinel values
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using ChannelLibrary;
using TVCenter;

namespace TVOnDesktop
{
    /// <summary>
    /// Utility class for help with the use of network on TV on Desktop 2008
    /// </summary>
    public class WebUtils
    {
        /// <summary>
        /// Gets configuration information from the main server
        /// </summary>
        /// <param name="get">Choose to infor to get<para></para>ChannelVersion : the current channel version<para></para>UpdateUrl : the URL which points to its own mini-update program</param>
        /// <returns>If error is encountered, the function returns err<para></para>Otherwise the function returns the response of the main server.</returns>
        static string GetServerConfigInfo(ServerInfoOptions get)
        {
            // The query parameter added below decides which setting the server answers with.
            string url = "http://channel-server.example/channels/regLTS1.php";
            switch (get)
            {
                case ServerInfoOptions.ChannelVersion:
                    url += "?ver=0";
                    break;
                case ServerInfoOptions.UpdateUrl:
                    url += "?url=0";
                    break;
                // Any other enum value is logged and returns "err", the same literal that callers
                // compare against.
                default:
                    WriteToLog.WriteError("WebUtils", "GetServerConfigInfo", "Select error. Received : " + get.ToString());
                    return "err";
            }

            WebRequest webRequest;
            try
            {
                webRequest = WebRequest.Create(url);
                // GetResponse waits at most 10000 ms before it throws, and that path also returns
                // "err".
                webRequest.Timeout = 10000;
            }
            catch (Exception e)
            {
                WriteToLog.WriteError("WebUtils", "GetServerConfigInfo", "Request error", e);
                return "err";
            }


            HttpWebResponse response = null;
            try
            {
                Stream mystream;

                String stringResponse;
                // The response is read once into a fixed 256-byte buffer, so the returned string
                // holds at most 256 characters. Bytes that the read did not fill stay zero and
                // decode as NUL characters.
                Byte[] byteResponse = new byte[256];
                response = (HttpWebResponse)webRequest.GetResponse();
                mystream = response.GetResponseStream();
                mystream.Read(byteResponse, 0, byteResponse.Length);
                mystream.Close();
                stringResponse = System.Text.Encoding.ASCII.GetString(byteResponse);

                return stringResponse;
            }
            catch (Exception e)
            {
                WriteToLog.WriteError("WebUtils", "GetServerConfigInfo", "Response Error", e);
                // On failure, the response is closed if it had already been obtained before the
                // error.
                if (response != null)
                    response.Close();
                return "err";
            }

        }

        /// <summary>
        /// Downloads the latest list of channels from the server.
        /// </summary>
        /// <param name="type">The type of updated list to get. Accepted is channel and radio</param>
        /// <param name="thread">Background worker that was used to get channel update. Used to add progress output</param>
        /// <returns>0 on success, -1 on request error, -2 on response error, -3 on read error, -4 if cancelled</returns>
        public static int GetChannelUpdates(ChannelType type, BackgroundWorker thread)
        {
            string url = "http://channel-server.example/channels/regLTS1.php";
            string downloadTo;
            string saveTo;
            // Any type other than Radio is treated as TV.
            if (type == ChannelType.Radio)
            {
                url += "?request=radio";
                // The download goes to a separate ".down" file, so the current list stays
                // untouched until the transfer completes.
                downloadTo = Program.ApplicationPath + "\\radio.list.down";
                saveTo = Program.ApplicationPath + "\\radio.list";
            }
            else
            {
                url += "?request=tv";
                downloadTo = Program.ApplicationPath + "\\TV.list.down";
                saveTo = Program.ApplicationPath + "\\TV.list";
            }

            WebRequest webRequest;
            try
            {
                webRequest = WebRequest.Create(url);
            }
            catch (Exception e)
            {
                WriteToLog.WriteError("WebUtils", "GetChannelUpdates", "Request error", e);
                return -1;
            }

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)webRequest.GetResponse();
            }
            catch (Exception e)
            {
                WriteToLog.WriteError("WebUtils", "GetChannelUpdates", "Get error", e);
                return -2;
            }

            FileStream fileSave = null;
            try
            {
                int bufferSize = 4096;
                // The total comes from the Content-Length header. If that header is missing or not
                // a number, int.Parse throws, and the method returns -3.
                int totalSize = int.Parse(response.GetResponseHeader("Content-Length"));
                Stream mystream;
                mystream = response.GetResponseStream();
                fileSave = new FileStream(downloadTo, FileMode.Create);
                Byte[] byteResponse = new byte[bufferSize];
                int getSize = 0;
                // readSize starts at 1 so the loop runs at least once. The loop ends when Read
                // returns 0 at the end of the stream, and that last pass writes nothing but still
                // reports progress and checks for cancellation.
                int readSize = 1;
                while (readSize > 0)
                {
                    readSize = mystream.Read(byteResponse, 0, bufferSize);
                    fileSave.Write(byteResponse, 0, readSize);
                    getSize += readSize;
                    // Progress is an integer percentage: for example, 8192 bytes received out of
                    // 16384 reports 50. A totalSize of 0 throws on the division, which ends in -3.
                    thread.ReportProgress(getSize * 100 / totalSize);
                    // Cancellation is checked after every chunk. It deletes the partial download,
                    // leaves the existing list as it was, and returns -4.
                    if (thread.CancellationPending)
                    {
                        fileSave.Close();
                        mystream.Close();
                        File.Delete(downloadTo);
                        response.Close();
                        return -4;
                    }
                    // Waits 10 ms after every chunk before reading the next one.
                    Thread.Sleep(10);
                }
                fileSave.Close();

                // The old list is removed and the finished download is renamed into its place.
                // File.Delete does not throw when the file is absent, so this works on a first
                // download and on the delete after the move.
                File.Delete(saveTo);
                File.Move(downloadTo, saveTo);
                File.Delete(downloadTo);

                mystream.Close();
            }
            catch (Exception e)
            {
                WriteToLog.WriteError("WebUtils", "GetServerConfigInfo", "Read Response Error", e);
                if (fileSave != null)
                    fileSave.Close();
                response.Close();
                return -3;
            }

            response.Close();
            return 0;
        }

        /// <summary>
        /// Gets the Version of the channel list from the main server
        /// </summary>
        /// <returns>Returns the version of the channel table given from the server if successful, otherwise this function returns -1</returns>
        public static long GetChannelVersion()
        {
            // "err" becomes -1. Otherwise the first line is parsed as a long, so "42\n..." gives
            // 42, while non-numeric text is logged and also gives -1.
            string serverResponse = GetServerConfigInfo(ServerInfoOptions.ChannelVersion);

            if (serverResponse == "err")
            {
                return -1;
            }
            int lineEnd = serverResponse.IndexOf("\n");
            if (lineEnd >= 0)
                serverResponse = serverResponse.Remove(lineEnd);
            long c;
            if (!long.TryParse(serverResponse, out c))
            {
                WriteToLog.WriteError("WebUtils", "GetChannelVersion", "Invalid Response from server. Received :" + serverResponse);
                return -1;
            }
            return c;
        }

        /// <summary>
        /// Gets the update URL from the main server
        /// </summary>
        /// <returns>The update URL. If error, returns err</returns>
        public static string GetUpdateUrl()
        {
            // Gets the same first-line trimming as the version, but the text is returned without
            // any check that it forms a valid address.
            string serverResponse = GetServerConfigInfo(ServerInfoOptions.UpdateUrl);

            if (serverResponse == "err")
            {
                return "err";
            }
            int lineEnd = serverResponse.IndexOf("\n");
            if (lineEnd >= 0)
                serverResponse = serverResponse.Remove(lineEnd);
            return serverResponse;
        }

        /// <summary>
        /// Checks if there is a newer version of the channel table available from the main server.
        /// </summary>
        /// <param name="UpdateValueIfTrue">Not used</param>
        /// <returns>Always returns false</returns>
        public static bool NewerChannelVersion(bool UpdateValueIfTrue)
        {
            return false;
        }

        /// <summary>
        /// Checks the Main Server to make sure this updater is using the latest URL to a Channel Update server.
        /// </summary>
        /// <returns>Always returns false</returns>
        public static bool CheckAndUpdateUpdateURL()
        {
            return false;
        }
    }
}
