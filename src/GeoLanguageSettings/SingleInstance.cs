/*
 * Keeps one running copy per key using a named system mutex requested at construction.
 * IsSingleInstance reports whether this process got ownership. Dispose or the finalizer releases
 * the mutex only when it is owned, then closes it. ShowOtherInstance does not use the mutex and
 * brings forward another process with the same process name.
 */
#region Using

using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;

#endregion

namespace LanguageSettings
{
	internal sealed class SingleInstance : Ixritra.GX.Controls.Helpers.NoTranslateClass, IDisposable
	{
		private readonly Mutex _Mutex;
		private readonly bool _OwnsMutex;
		private bool _Disposed;

		public SingleInstance(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentException(_n("SingleInstance.Constructor : Key cannot be null or empty."));
			}           

			// The out flag is true only when this process gained ownership, so a second process
			// using the same key gets false.
			_Mutex = new Mutex(true, key, out _OwnsMutex);
		}

		[DllImport("user32.dll")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern bool IsIconic(IntPtr hWnd);

		private const int SW_RESTORE = 9;

		public static bool ShowOtherInstance()
		{
			using (Process currentProcess = Process.GetCurrentProcess())
			{
				// Stops at the first other process: it is restored if minimized, brought to the
				// foreground and true is returned; false means no other process has this name.
				foreach (Process otherProcess in Process.GetProcessesByName(currentProcess.ProcessName))
				{
					if (currentProcess.Id != otherProcess.Id)
					{
						if (IsIconic(otherProcess.MainWindowHandle))
						{
							ShowWindowAsync(otherProcess.MainWindowHandle, SW_RESTORE);
						}						
						SetForegroundWindow(otherProcess.MainWindowHandle);
						return true;
					}  
				}

				return false;
			}
		}

		public bool IsSingleInstance
		{
			get
			{
				if (_Disposed)
				{
					throw new ObjectDisposedException(_n("IsSingleInstance : Object disposed."));
				}
				return _OwnsMutex;
			}
		}

		public void Dispose()
		{
			if (!_Disposed)
			{
				_Disposed = true;

				if (_OwnsMutex)
				{
					_Mutex.ReleaseMutex();       
				}

				_Mutex.Close();
			}
			
			GC.SuppressFinalize(this);   
		}

		~SingleInstance()
		{
			Dispose();
		}
	}
}
