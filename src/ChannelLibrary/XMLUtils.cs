using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace ChannelLibrary
{
    /// <summary>
    /// The list files' format: the list as XML, encrypted with AES under the library's key.
    /// </summary>
    public static class XMLUtils
    {
        private static readonly byte[] key = Encoding.ASCII.GetBytes("ChannelLibrary.ListFileKey.0001!");
        private static readonly byte[] iv = Encoding.ASCII.GetBytes("ChannelListIV.01");

        public static string DecryptString(byte[] data)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(key, iv))
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Writes a channel list (channelList true) or a tag list (false) in the list files' format.
        /// </summary>
        public static void WriteXMLFile(string fileName, object list, bool channelList)
        {
            XmlSerializer serializer = new XmlSerializer(channelList ? typeof(List<XMLChannel>) : typeof(List<XmlTag>));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, list);
            byte[] plain = Encoding.UTF8.GetBytes(writer.ToString());
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(key, iv))
            {
                File.WriteAllBytes(fileName, encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }
    }
}
