/*
 * Holds one piece of text as event data; the constructor sets it and the Text property lets a
 * handler read or replace it.
 */
using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Client.Library;

namespace Ixritra.MetaDataEditor
{
	class TextTranslateArgs
	{
		protected string m_strText = string.Empty;
		public string Text
		{
			get { return m_strText; }
			set { m_strText = value; }
		}

		public TextTranslateArgs(string strText)
		{
			m_strText = strText;
		}
	}
}
