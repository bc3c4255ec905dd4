using System;

namespace Ixritra.Core
{
	/// <summary>
    /// The progress of something that has a name and whether or not you should stop it while it's running.
	/// </summary>
	public interface IProgress : IDisposable
	{
        /// <summary>
        /// Whether or not you should cancel the current action.
        /// </summary>
		bool ShouldStop { get; }

        /// <summary>
        /// You shold stop reading from the database/udb if this returns true.
        /// </summary>
		void CheckStop();

        /// <summary>
        /// The name of the thing that's running.
        /// </summary>
		string Name { get; set; }
	}
}
