using Ixritra.MapMocking;
using System;

namespace Ixritra.Map
{
    /// <summary>
    /// Manages general messages.
    /// </summary>
    public static class MessageMethods
    {
        /// <summary>
        /// Tests can replace the sender through SetInterface. A null implementation makes every
        /// call throw.
        /// </summary>
        private static IMessageMethods Interface => myInterface ?? throw new InvalidOperationException("IMessageMethods interface not implemented");
        private static IMessageMethods myInterface = new MessageMethodsImplementation();
        internal static void SetInterface(IMessageMethods interfaceObject) => myInterface = interfaceObject;

        /// <summary>
        /// Sends a general message of particular class and with the information string as payload.
        /// </summary>
        /// <param name="messageClass">Class of message</param>
        /// <param name="info">Message data</param>
        /// <remarks>
        /// Messages are listened to by handlers. It is possible for any number of handlers
        /// to listen to the same type of message.
        /// </remarks>
        public static void SendGeneralMessage(string messageClass, string info) => Interface.SendGeneralMessage(messageClass, info);
    }
}
