using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ChannelLibrary;
using QuaviZa;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaviZa.Tests
{
    /// <summary>
    /// Reaches the program's private state and answers its modal dialogs, as a user would.
    /// </summary>
    static class Helpers
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return (T)type.GetField(name, All).GetValue(target is Type ? null : target);
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(name, All).SetValue(target is Type ? null : target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(name, All).Invoke(target is Type ? null : target, args);
        }

        public static XMLChannel Channel(string name, string country, ChannelType type, ChannelPlayMode mode = ChannelPlayMode.player)
        {
            return new XMLChannel { Name = name, Country = country, Type = type, Mode = mode, URL = "http://tv.example.com/" + name.Replace(" ", "") };
        }

        /// <summary>
        /// A fresh program folder with the given lists, set as Program's own state, and the
        /// Windows Forms context in place of the runner's, as the program runs on.
        /// </summary>
        public static string SetUpProgram(List<XMLChannel> tv, List<XMLChannel> radio)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string dir = Path.Combine(Path.GetTempPath(), "quaviza-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Set(typeof(Program), "appPath", dir);
            Set(typeof(Program), "channelList", tv);
            Set(typeof(Program), "radioList", radio);
            Program.TagsList = new List<XmlTag>();
            Program.CHANNEL_VER = "1";
            Program.modChannelList = false;
            Program.modRadioList = false;
            return dir;
        }

        /// <summary>
        /// The main window on two TV channels in France and Germany and one radio channel in Spain.
        /// </summary>
        public static FrmMain MainWindow(List<XMLChannel> recent = null, List<XMLChannel> favorites = null)
        {
            SetUpProgram(
                new List<XMLChannel> { Channel("TV B", "Germany", ChannelType.TV), Channel("TV A", "France", ChannelType.TV, ChannelPlayMode.browser) },
                new List<XMLChannel> { Channel("Radio A", "Spain", ChannelType.Radio) });
            return new FrmMain(recent ?? new List<XMLChannel>(), favorites ?? new List<XMLChannel>());
        }

        public static ListView Select(FrmMain main, string list, int index)
        {
            ListView view = Get<ListView>(main, list);
            view.Items[index].Selected = true;
            return view;
        }

        /// <summary>
        /// Runs answer on the next form whose type is named typeName once it shows, while the
        /// caller's modal dialog runs; a message box (Mono's MessageBoxForm) takes a DialogResult.
        /// </summary>
        public static void WhenShown(string typeName, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                    if (form.GetType().Name == typeName && form.Visible)
                    {
                        timer.Stop();
                        answer(form);
                        return;
                    }
            };
            timer.Start();
        }

        public static void AnswerMessageBox(DialogResult result)
        {
            WhenShown("MessageBoxForm", form => form.DialogResult = result);
        }
    }
}
