/*
 * Attaches each loaded tag to its channel. Each tag looks in the radio list or the TV list
 * depending on its channel type, and is linked to the first channel whose name matches exactly. A
 * tag with no matching channel is skipped. When two tags name the same channel, the later one
 * replaces the earlier. TagsList and the list that gets searched must already be set, since none
 * of them is checked for null.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ChannelLibrary;
using TVCenter;

namespace TVOnDesktop
{
    static class Utils
    {
        /// <summary>
        /// This function will associate the Tags with their respected channel in the ChannelList
        /// </summary>
        public static void AssociateTags()
        {
            List<XMLChannel> tempChanList;
            foreach (XmlTag tag in Program.TagsList)
            {
                if (tag.TagChannelType == ChannelType.Radio)
                    tempChanList = Program.RadioList;
                else
                    tempChanList = Program.ChannelList;
                foreach (XMLChannel chan in tempChanList)
                {
                    // A plain string equality test, so the match is case-sensitive. The break
                    // means that only the first of several channels sharing a name receives the
                    // tag.
                    if (chan.Name == tag.TagChannelName)
                    {
                        chan.Tag = tag;
                        break;
                    }
                }
            }
        }
    }
}
