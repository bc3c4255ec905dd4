/*
 * Declares one method that sends a general message as a class string with info text.
 */
namespace Ixritra.MapMocking
{
	public interface IMessageMethods
	{
		void SendGeneralMessage(string messageClass, string info);
	}
}
