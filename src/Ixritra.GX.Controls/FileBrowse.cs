/*
 * Declares a delegate type taking no arguments and returning nothing.
 */
namespace Ixritra.GX.Controls
{
	public delegate void FileBrowse();
}
