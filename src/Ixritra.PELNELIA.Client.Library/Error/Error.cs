using System;
using System.Collections.Generic;
using System.Threading;

namespace Ixritra.PELNELIA.Client.Library.Error
{
	/// <summary>
	/// An object holding the current error stack
	/// </summary>
	public class Error : IDisposable
	{
		/// <summary>
		/// A structure to hold the error message and stack
		/// </summary>
		public struct ErrorEntry
		{
			/// <summary>
			/// Error message
			/// </summary>
			public string strMessage;

			/// <summary>
			/// Stack 
			/// </summary>
			public string strStack;
		}

		#region Object and Class Data
		/// <summary>
		/// The Error singleton
		/// </summary>
		private static Error m_oInstance = new Error();
		/// <summary>
		/// Identifier for the global error stack
		/// </summary>
		private int m_iGlobalThreadId;
		/// <summary>
		/// Sorted list of error messages.  Each thread registers its own error stack in the sorted list. The current thread Id is used to retrieve the error stack.
		/// When GetErrors() is called the error stack that corresponds to the current thread Id is returned to the caller.  If there is no stack for the current
		/// thread Id then an empty list is returned.
		/// 
		/// This means that if an error is written by a child thread then the child thread is the only one that can collect that error through the GetErrors() method.
		/// </summary>
		private SortedList<int, IList<ErrorEntry>> m_oErrorStack;

		/// <summary>
		/// Gets instance.
		/// </summary>
		public static Error Instance
		{
			// The singleton is built by the static initializer, so the thread that first touches
			// Error owns the global stack.
			get { return m_oInstance; }
		}

		/// <summary>
		/// Get the number of items on the error stack
		/// </summary>
		public static int Count
		{
			get
			{
				// Locks the outer list so a concurrent Write cannot add a thread's entry while
				// this lookup runs.
				lock (m_oInstance.m_oErrorStack)
				{
					int iManagedThreadId = Thread.CurrentThread.ManagedThreadId;

					IList<ErrorEntry> oErrors;
					if (m_oInstance.m_oErrorStack.TryGetValue(iManagedThreadId, out oErrors))
						return oErrors.Count;
				}

				// A thread that has never written an error has no stack and reports zero.
				return 0;
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Private constructor for singleton
		/// </summary>
		private Error()
		{
			m_oErrorStack = new SortedList<int, IList<ErrorEntry>>();
			// Records the creating thread so ClearGlobalErrors can find this stack later, even if
			// the id is reused by another thread.
			m_iGlobalThreadId = Thread.CurrentThread.ManagedThreadId;
			// Pre-registers the global stack so it exists before any error is written.
			m_oErrorStack.Add(m_iGlobalThreadId, new List<ErrorEntry>());
		}
		#endregion

		#region Error Handling
		/// <summary>
		/// Clear all the errors from the error stack
		/// </summary>
		public static void Clear()
		{
			int iManagedThreadId = Thread.CurrentThread.ManagedThreadId;

			lock (m_oInstance.m_oErrorStack)
			{
				IList<ErrorEntry> oErrors;
				if (m_oInstance.m_oErrorStack.TryGetValue(iManagedThreadId, out oErrors) && oErrors != null)
				{
					// The per-thread list is locked as well, because WriteInternal adds to it
					// after releasing the outer lock.
					lock (oErrors)
						oErrors.Clear();
				}
			}
		}

		/// <summary>
		/// Clear a specified number of errors from the stack
		/// </summary>
		/// <param name="iCount">The number of errors to remove from the stack</param>
		public static void Clear(int iCount)
		{
			int iManagedThreadId = Thread.CurrentThread.ManagedThreadId;

			lock (m_oInstance.m_oErrorStack)
			{
				IList<ErrorEntry> oErrors;
				if (m_oInstance.m_oErrorStack.TryGetValue(iManagedThreadId, out oErrors) && oErrors != null)
				{
					lock (oErrors)
					{
						// Removes the newest iCount errors; an iCount at or above Count removes
						// all of them.
						for (int iIndex = 0; iIndex < iCount && oErrors.Count > 0; iIndex++)
							oErrors.RemoveAt(oErrors.Count - 1);
					}
				}
			}
		}

		/// <summary>
		/// Clear all errors from all stacks
		/// </summary>
		public static void ClearAll()
		{
			lock (m_oInstance.m_oErrorStack)
			{
				// Drops every thread's list, including the global one; a later Write recreates a
				// list for its thread, but the global stack is not re-registered.
				m_oInstance.m_oErrorStack.Clear();
			}
		}

		/// <summary>
		/// Clear any unclaimed errors
		/// </summary>
		public static void ClearGlobalErrors()
		{
			lock (m_oInstance.m_oErrorStack)
			{
				IList<ErrorEntry> oErrors;
				// Clears the stack of the thread that created the singleton, whichever thread
				// calls this.
				if (m_oInstance.m_oErrorStack.TryGetValue(m_oInstance.m_iGlobalThreadId, out oErrors) && oErrors != null)
				{
					lock (oErrors)
						oErrors.Clear();
				}
			}
		}

		/// <summary>
		/// Write an error to the error stack
		/// </summary>
		/// <param name="strMessage">The message to write</param>
		public static void Write(string strMessage)
		{
			m_oInstance.WriteInternal(null, strMessage, null);
		}

		/// <summary>
		/// Write an error to the error stack
		/// </summary>
		/// <param name="strMessage">The format string to use</param>
		/// <param name="oParams">The parameters to insert into the format string</param>
		public static void Write(string strMessage, params object[] oParams)
		{
			m_oInstance.WriteInternal(null, strMessage, oParams);
		}

		/// <summary>
		/// Write an error to the error stack, specifying a stack identifier 
		/// </summary>
		/// <param name="strStack">The stack identifier</param>
		/// <param name="strMessage">The format for the message</param>
		/// <param name="oParams">The parameters for the format</param>
		public static void Write(string strStack, string strMessage, object[] oParams)
		{
			m_oInstance.WriteInternal(strStack, strMessage, oParams);
		}

		/// <summary>
		/// Write an error to the error stack
		/// </summary>
		private void WriteInternal(string strStack, string strMsg, params object[] oParams)
		{
			ErrorEntry oEntry = new ErrorEntry();
			oEntry.strStack = strStack;

			// Without parameters the message is stored verbatim, so braces in it are never parsed
			// as format items.
			if (oParams == null)
				oEntry.strMessage = strMsg;
			else
			{
				try
				{
					oEntry.strMessage = string.Format(strMsg, oParams);
				}
				catch
				{
					// A bad format string or argument mismatch keeps the raw text rather than
					// losing the error.
					oEntry.strMessage = strMsg;
				}
			}

			int iManagedThreadId = Thread.CurrentThread.ManagedThreadId;

			IList<ErrorEntry> oErrors;

			// Only the lookup or creation happens under the outer lock; the add is done under the
			// list's own lock so writers to different threads do not serialize on the append.
			lock (m_oErrorStack)
			{
				if (m_oErrorStack.ContainsKey(iManagedThreadId))
					oErrors = m_oErrorStack[iManagedThreadId];
				else
				{
					oErrors = new List<ErrorEntry>();
					m_oErrorStack.Add(iManagedThreadId, oErrors);
				}
			}

			// Another thread can reach this list only through Clear or GetErrors on the same
			// thread id, which take the same lock.
			lock (oErrors)
				oErrors.Add(oEntry);
		}

		/// <summary>
		/// Retrieve the error stack
		/// </summary>
		/// <returns>The error stack</returns>
		public static IList<ErrorEntry> GetErrors()
		{
			lock (m_oInstance.m_oErrorStack)
			{
				int iManagedThreadId = Thread.CurrentThread.ManagedThreadId;

				IList<ErrorEntry> oErrors;
				if (m_oInstance.m_oErrorStack.TryGetValue(iManagedThreadId, out oErrors))
				{
					if (oErrors == null)
						return new List<ErrorEntry>();

					// Copies and then clears under one lock, so each error is returned once and no
					// write lands between the copy and the clear.
					lock (oErrors)
					{
						IList<ErrorEntry> oReturn = new List<ErrorEntry>(oErrors);
						oErrors.Clear();
						return oReturn;
					}
				}

				return new List<ErrorEntry>();
			}
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Clear the error stack
		/// </summary>
		public void Dispose()
		{
			// Empties all stacks, like ClearAll, but leaves the singleton usable.
			lock (m_oErrorStack)
				m_oErrorStack.Clear();
		}
		#endregion
	}
}
