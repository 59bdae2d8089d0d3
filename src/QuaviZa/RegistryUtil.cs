/*
 * Reads a channel version string from a per-user registry key, seeding it when the key is absent.
 * GetMainRegistryItems writes "1" through WriteChannelVersion if the key is missing, then reopens
 * the key and copies channelVer into Program.CHANNEL_VER. Both methods return false on any
 * exception instead of throwing.
 */
using System;
using Microsoft.Win32;


namespace QuaviZa
{
    public enum RegCodeResponse
    {
        OK = 1,
        NOTOK = 2,
        ERROR = 3,
    }

    public enum ServerInfoOptions
    {
        ChannelVersion = 0,
        UpdateUrl = 1
    }
    class RegistryUtil
    {
        public static String baseReg = "Software\\QuaviZa\\V1653";


        public static bool GetMainRegistryItems()
        {
            RegistryKey rkBase = Registry.CurrentUser.OpenSubKey(baseReg);
            if (rkBase == null)
            {
                // The default is written only when the whole key is missing, so an existing key
                // keeps whatever value it holds.
                WriteChannelVersion("1");
            }
            else
                rkBase.Close();
            try
            {
                rkBase = Registry.CurrentUser.OpenSubKey(baseReg);
                // If channelVer is absent, GetValue returns null and ToString throws, so the catch
                // returns false.
                Program.CHANNEL_VER = rkBase.GetValue("channelVer").ToString();
                rkBase.Close();
                if (Program.CHANNEL_VER == "")
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        public static bool WriteChannelVersion(string channelVer)
        {
            try
            {
                // Returns null when the key does not exist yet, which sends control to the
                // create-then-reopen path.
                RegistryKey rkBase = Registry.CurrentUser.OpenSubKey(baseReg, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (rkBase == null)
                {
                    // CreateSubKey's returned key is closed and the key reopened with the same
                    // read-write check.
                    Registry.CurrentUser.CreateSubKey(baseReg).Close();
                    rkBase = Registry.CurrentUser.OpenSubKey(baseReg, RegistryKeyPermissionCheck.ReadWriteSubTree);
                }
                rkBase.SetValue("channelVer", channelVer);
                rkBase.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
