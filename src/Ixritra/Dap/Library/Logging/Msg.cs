/*
 * Pairs a message text, which may hold %1-style placeholders filled by Log.Write, with its level.
 */
namespace Ixritra.Dap.Library.Logging
{
    public class Msg
    {
        #region PublicMembers
        public Level m_eLevel;
        public string m_strMsg;
        #endregion PublicMembers

        #region PublicMethods
        public Msg(Level eLevel, string strMsg)
        {
            m_eLevel = eLevel;
            m_strMsg = strMsg;
        }
        #endregion
    }
}
