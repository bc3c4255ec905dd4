using System;
using System.Windows.Forms;

namespace Ixritra.PELNELIA.GX.Seeker
{
	/// <summary>
	/// Extension methods to UI controls
	/// </summary>
	public static class ControlExtensions
	{
		/// <summary>
		/// Invokes the <paramref name="updater"/> delegate on the UI thread of the <paramref name="uiElement"/> control.
		/// </summary>
		/// <param name="uiElement">The control on which the <paramref name="updater"/> delegate will be called.</param>
		/// <param name="updater">The delegate that will be called.</param>
		/// <param name="forceSynchronous">if set to <c>true</c> the call will be made synchronously,
		/// otherwise it will be made asynchronously.</param>
		/// <exception cref="ArgumentNullException">Thrown if the <paramref name="uiElement"/> is null.</exception>
		/// <exception cref="ArgumentException">Thrown if the control's handle has not yet been created or
		/// checking the .IsHandleCreated property value is acceptable in order to prevent creation of the handle.
		/// </exception>
		public static void SafeInvoke(this Control uiElement, Action updater, bool forceSynchronous = false)
		{
			if (uiElement == null)
			{
				throw new ArgumentNullException("uiElement");
			}

			// Off the UI thread the call re-enters SafeInvoke through Invoke or BeginInvoke, so
			// the disposed check below runs on the UI thread at the moment the delegate actually
			// executes.
			if (uiElement.InvokeRequired)
			{
				if (forceSynchronous)
				{
					uiElement.Invoke((Action)delegate { uiElement.SafeInvoke(updater, forceSynchronous); });
				}
				else
				{
					uiElement.BeginInvoke((Action)delegate { uiElement.SafeInvoke(updater, forceSynchronous); });
				}
			}
			else
			{
				// A control disposed while an asynchronous call was still queued is skipped here
				// rather than updated.
				if (uiElement.IsDisposed || uiElement.Disposing) // no need to update a disposed control.
				{
					return;
				}

				try
				{
					updater();
				}
#pragma warning disable 168
				catch { }

#pragma warning restore 168
			}
		}
	}
}
