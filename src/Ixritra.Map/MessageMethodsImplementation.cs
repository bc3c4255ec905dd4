/*
 * Default MessageMethods backend: forwards the message to IMessage.SendGeneralMessage and turns a
 * non-zero status into UnmanagedException.
 */
using Ixritra.Core;
using Ixritra.Engine.Map.SWIG;
using Ixritra.MapMocking;

namespace Ixritra.Map
{
    internal class MessageMethodsImplementation : NonGuiTranslateClass, IMessageMethods
    {
        public void SendGeneralMessage(string messageClass, string info)
        {
            int result = IMessage.SendGeneralMessage(messageClass, info);
            if (result != 0)
                throw new UnmanagedException(_n("IMessage.SendGeneralMessage"));
        }
    }
}
