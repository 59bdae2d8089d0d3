/*
 * Runs the channel update against ChannelServer on a free loopback port, reached through
 * WebRequest.DefaultWebProxy. The constructor starts the server on a background thread, points the
 * proxy at it and switches to a fresh registry key. It then writes old local lists and new served
 * lists with version 5. xUnit builds a new instance for each test, so every test gets its own
 * server, served directory and program directory. Dispose stops the server and puts back the proxy
 * and registry key saved in the fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ChannelLibrary;
using Microsoft.Win32;
using QuaviZa;
using Xunit;

namespace QuaviZa.Tests
{
    /// <summary>
    /// The update job against the channel server stand-in on loopback, reached as the program
    /// reaches it: through a proxy setting.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// The proxy and base key are static, so they are saved here and restored in Dispose.
        /// </summary>
        readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
        readonly string baseReg = RegistryUtil.baseReg;
        readonly string served = Path.Combine(Path.GetTempPath(), "served-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Port 0 lets the system pick a free port, and the chosen endpoint is read back from
        /// LocalEndpoint.
        /// </summary>
        readonly TcpListener server = ChannelServer.ChannelServer.Start(0);
        readonly string dir;

        public UpdateTests()
        {
            Directory.CreateDirectory(served);
            // The thread is a background thread so it cannot keep the test process alive.
            // Exceptions from Serve are ignored, including those that follow server.Stop.
            new Thread(() => { try { ChannelServer.ChannelServer.Serve(server, served); } catch (Exception) { } }) { IsBackground = true }.Start();
            // Every request, whatever its host, goes to this listener as the proxy.
            WebRequest.DefaultWebProxy = new WebProxy("http://" + server.LocalEndpoint);
            RegistryUtil.baseReg = "Software\\QuaviZa\\Test" + Guid.NewGuid().ToString("N");

            List<XMLChannel> old = new List<XMLChannel> { Helpers.Channel("Old", "France", ChannelType.TV) };
            dir = Helpers.SetUpProgram(old, old);
            XMLUtils.WriteXMLFile(dir + "/tv.list", old, true);
            XMLUtils.WriteXMLFile(dir + "/radio.list", old, true);
            File.WriteAllText(served + "/version.txt", "5");
            XMLUtils.WriteXMLFile(served + "/tv.list", new List<XMLChannel> { Helpers.Channel("New", "Spain", ChannelType.TV) }, true);
            XMLUtils.WriteXMLFile(served + "/radio.list", new List<XMLChannel> { Helpers.Channel("New", "Spain", ChannelType.Radio) }, true);
        }

        public void Dispose()
        {
            server.Stop();
            WebRequest.DefaultWebProxy = proxy;
            // The key exists only if the test wrote to it.
            if (Registry.CurrentUser.OpenSubKey(RegistryUtil.baseReg) != null)
                Registry.CurrentUser.DeleteSubKeyTree(RegistryUtil.baseReg);
            RegistryUtil.baseReg = baseReg;
        }

        /// <summary>
        /// Polls up to 200 times, 50 ms apart, for about 10 seconds in all. DoEvents lets the
        /// update's status changes reach the label. The last text is returned so a failed assertion
        /// shows it.
        /// </summary>
        static string WaitForStatus(FrmMain main, string text)
        {
            Label status = Helpers.Get<Label>(main, "toolStatus");
            for (int i = 0; i < 200 && status.Text != text; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return status.Text;
        }

        [Fact]
        public void UpdateDownloadsBothListsKeepsTheOldOnesAndStoresTheVersion()
        {
            byte[] oldTv = File.ReadAllBytes(dir + "/tv.list");
            // Answers Yes to the update prompt, which appears once the window is created and
            // starts its update check.
            Helpers.AnswerMessageBox(DialogResult.Yes);
            FrmMain main = new FrmMain(new List<XMLChannel>(), new List<XMLChannel>());

            Assert.Equal("Finished...", WaitForStatus(main, "Finished..."));
            Assert.Equal(File.ReadAllBytes(served + "/tv.list"), File.ReadAllBytes(dir + "/tv.list"));
            Assert.Equal(File.ReadAllBytes(served + "/radio.list"), File.ReadAllBytes(dir + "/radio.list"));
            // The previous tv.list is kept under backup.
            Assert.Equal(oldTv, File.ReadAllBytes(dir + "/backup/tv.list"));
            Assert.Equal("5", Program.CHANNEL_VER);
            Assert.Equal("5", Registry.CurrentUser.OpenSubKey(RegistryUtil.baseReg).GetValue("channelVer"));

            // After the update, version 5 is stored, so a second check reports that the channels
            // are up to date.
            Helpers.Call(main, "btnUpdate_Click", null, null);
            Assert.Equal("Channels are up to date", Helpers.Get<Label>(main, "toolStatus").Text);
            main.Dispose();
        }

        [Fact]
        public void ServerGoneAfterTheCheckIsReportedOffline()
        {
            byte[] oldTv = File.ReadAllBytes(dir + "/tv.list");
            // The server is stopped while the prompt is open, so the check has already passed but
            // the downloads fail. The list and version stay at "1".
            Helpers.WhenShown("MessageBoxForm", box => { server.Stop(); box.DialogResult = DialogResult.Yes; });
            FrmMain main = new FrmMain(new List<XMLChannel>(), new List<XMLChannel>());

            Assert.Equal("Update server is offline", WaitForStatus(main, "Update server is offline"));
            Assert.Equal(oldTv, File.ReadAllBytes(dir + "/tv.list"));
            Assert.Equal("1", Program.CHANNEL_VER);
            main.Dispose();
        }

        [Fact]
        public void MissingFileAndCancelLeaveTheListInPlace()
        {
            byte[] oldRadio = File.ReadAllBytes(dir + "/radio.list");
            File.Delete(served + "/radio.list");
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            // A file missing on the server gives -2 and leaves the local radio list untouched.
            Assert.Equal(-2, WebUtils.GetChannelUpdates(ChannelType.Radio, worker));

            // With a cancellation pending, the TV update returns -4. No .down file is left behind
            // and the old TV list stays in place.
            worker.CancelAsync();
            Assert.Equal(-4, WebUtils.GetChannelUpdates(ChannelType.TV, worker));
            Assert.False(File.Exists(dir + "/tv.list.down"));
            Assert.Equal(oldRadio, File.ReadAllBytes(dir + "/radio.list"));
            Assert.NotEqual(File.ReadAllBytes(served + "/tv.list"), File.ReadAllBytes(dir + "/tv.list"));
        }

        [Fact]
        public void UpdateInstallsAListThatIsNotThereYet()
        {
            File.Delete(dir + "/tv.list");
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
            // A local list that does not exist yet is not an error: the result is 0 and the served
            // list is installed.
            Assert.Equal(0, WebUtils.GetChannelUpdates(ChannelType.TV, worker));
            Assert.Equal(File.ReadAllBytes(served + "/tv.list"), File.ReadAllBytes(dir + "/tv.list"));
        }
    }
}
