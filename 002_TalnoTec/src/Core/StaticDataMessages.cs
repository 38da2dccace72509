/*
 * A process-wide list of static data progress messages, created lazily on first access;
 * clearMessages empties it without creating it, and addMessage goes through Messages so it never
 * sees null.
 */
using System.Collections.Generic;

namespace SelsaRen.Build.Core
{
    public static class StaticDataMessages
    {
        private static List<string> m_messages;

        public static List<string> Messages
        {
            get
            {
                if (m_messages == null)
                    return m_messages = new List<string>();
                else
                    return m_messages;
            }
        }

        public static void addMessage(string m)
        {
            Messages.Add(m);
        }

        public static void clearMessages()
        {
            if (m_messages != null)
                m_messages.Clear();
        }
    }
}
