namespace Ixritra.PELNELIA.Client.Library.Logging
{
	/// <summary>
	/// A severity level paired with message text; %1, %2… mark where parameters go.
	/// </summary>
	public class Msg
	{
		public Level  m_eLevel;     // Level of the log
		public string m_strMsg;     // Text to log
		public Msg(Level eLevel, string strMsg)
		{
			m_eLevel = eLevel;
			m_strMsg = strMsg;
		}
	}
}
