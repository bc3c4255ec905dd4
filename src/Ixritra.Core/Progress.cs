using System;
using System.Collections.Generic;
using System.Diagnostics;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// The <c>Progress</c> class creates progress reporting objects and runs lists of
    /// <see cref="Action"/> methods with progress reporting.
    /// </summary>
    public static class Progress
    {
        /// <summary>
        /// Set at type load and replaceable through SetInterface, so every static factory call goes
        /// to whichever implementation was set last.
        /// </summary>
        private static IProgressMethods myInterface = new ProgressMethodsImplementation();


        #region Exceptions

        /// <summary>
        /// Thrown when the user has stopped a process with the progress bar stop
        /// button. 
        /// </summary>
        public class UserCancelledException : Exception
        {
            public UserCancelledException(string message) : base(message)
            {
            }
        }

        #endregion


        #region Properties

        private static IProgressMethods Interface
        {
            get
            {
                // SetInterface accepts null, and this turns a later call into a clear error
                // instead of a NullReferenceException.
                if (myInterface == null)
                {
                    throw new InvalidOperationException("IProgressMethods interface not implemented");
                }

                return myInterface;
            }
        }

        ///<summary>
        /// Set an Interface that implements the <see cref="IProgressMethods"/> interface
        /// </summary>
        internal static void SetInterface(IProgressMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        #endregion


        #region Factory Methods

        public static IProgress Create(string processName)
        {
            return Interface.Create(processName);
        }

        public static IPercentageProgress CreatePercentage(string processName)
        {
            return Interface.CreatePercentage(processName);
        }

        public static ISequenceProgress CreateSequence(string processName, int sequenceCount)
        {
            return Interface.CreateSequence(processName, sequenceCount);
        }

        public delegate void Action();

        /// <summary>
        /// Use to report progress on any number of actions.
        /// </summary> 
        /// <param name="processName">Process name.</param>
        /// <param name="actions">The list of <see cref="Action"/> functions you wish to execute.</param>
        /// <remarks>
        /// <para>
        /// The actions are executed in order. After each action the progress sequence is advanced.
        /// </para>
        /// <para>
        /// Because this method also calls the <see cref="ISequenceProgress.CheckStop"/> method, it can catch the user's request to stop processing.
        /// This call throws an <see cref="UserCancelledException"/>. Before beginning your actions, create your own 
        /// <c>try</c> -<c>catch</c> to trap this exception if you have any cleanup work to do. 
        /// </para>
        /// </remarks>
        public static void ExecuteActions(string processName, List<Action> actions)
        {
            Interface.ExecuteActions(processName, actions);
        }

        #endregion
    }

    #region ProgressImplementation

    internal class ProgressImplementation : NonGuiTranslateClass, IProgress, IDisposable
    {
        #region Constructor / Destructor

        protected int stack;
        protected IntPtr ap;
        private ISys.SYS_PROG mode = ISys.SYS_PROG.sysProgReportOnly;

        /// <summary>
        /// The basic progress shows its name here; the derived classes set it through ResetBar
        /// after this constructor has run.
        /// </summary>
        public ProgressImplementation(string processName)
        {
            // The debug stack entry taken here must be released in Dispose with
            // ExternDebugUnStack.
            stack = ISys.lExternDebugStack();

            ap = ISys.ipCreateAP(String.Empty, String.Empty);
            // Remembers the progress state from before this object existed, so Dispose can put it
            // back; it is turned on only if it was off.
            bReset = ISys.bProgressState(ap);
            if (!bReset)
                ISys.Progress(ap, true);

            if (GetType() == typeof(ProgressImplementation))
                Name = processName;
        }


        /// <summary>
        /// The mode has to be set before Name, because the Name setter passes the current mode to
        /// ProgName.
        /// </summary>
        protected void ResetBar(string name)
        {
            mode = ISys.SYS_PROG.sysProgReset;

            Name = name;
        }


        #endregion


        #region Query 

        public bool ShouldStop
        {
            get { return ISys.bCheckStop(ap, stack); }
        }


        public void CheckStop()
        {
            // Throws rather than returning a flag, so a user stop unwinds out of the whole running
            // task.
            if (ShouldStop)
                throw new Progress.UserCancelledException(String.Format(_("The user cancelled {0}"), Name));
        }

        #endregion


        #region Accessors

        private string processName;

        public string Name
        {
            get { return processName; }
            set
            {
                // Both null and empty are rejected with ArgumentNullException, and then nothing is
                // sent to the engine.
                if (String.IsNullOrEmpty(value))
                    throw new ArgumentNullException(_("ProcessName cannot be null or empty."));

                processName = value;
                ISys.ProgName(ap, stack, processName, mode);
            }
        }


        #endregion


        #region Cleanup

        private bool bReset;

        /// <summary>
        /// Restores the previous progress state and releases the unmanaged resources
        /// </summary>
        public void Dispose()
        {
            // Progress is switched back only if its state has changed since construction, so a
            // state the caller had before is kept.
            if (bReset != ISys.bProgressState(ap))
            {
                ISys.Progress(ap, bReset);
            }

            ISys.ExternDebugUnStack(stack);

            // The AP handle is destroyed last, because the two calls above still use it.
            ISys.DestroyAP(ap);
        }

        #endregion
    }

    #endregion


    #region PercentageProgressImplementation

    /// <summary>
    /// Progress implementation using percentage graph.
    /// </summary>
    internal class PercentageProgressImplementation : ProgressImplementation, IPercentageProgress
    {
        private int percentage;

        public PercentageProgressImplementation(string processName)
            : base(processName)
        {
            ResetBar(processName);
            // Starting at 0 draws an empty bar at once, since the setter always sends an update.
            Percentage = 0;
        }


        #region IProgress Members

        /// <summary>
        /// Gets or sets the current progress state.
        /// </summary>
        public int Percentage
        {
            get { return percentage; }
            set
            {
                if (value < 0 || value > 100)
                    throw new ArgumentOutOfRangeException(_("Percentage must be between 0 and 100"));

                percentage = value;
                // The cast to short cannot lose data because the value was already limited to
                // 0..100.
                ISys.ProgUpdate(ap, stack, (short) percentage);
            }
        }

        #endregion
    }

    #endregion


    #region SequenceProgressImplementation

    /// <summary>
    /// Progress implementation using sequence graph.
    /// </summary>
    internal class SequenceProgressImplementation : ProgressImplementation, ISequenceProgress
    {
        int sequence;
        int sequenceTotal;

        public SequenceProgressImplementation(string processName, int sequenceTotal)
            : base(processName)
        {

            ResetBar(processName);
            // The total has to be stored before Sequence is set, because the setter checks against
            // it.
            this.sequenceTotal = sequenceTotal;
            Sequence = 0;
        }


        #region IProgress Members


        /// <summary>
        /// Gets or sets the current position in the sequence, between 0 and the sequence total.
        /// </summary>
        public int Sequence
        {
            get { return sequence; }
            set
            {
                // A total of zero allows only 0, and a negative total makes the initial Sequence =
                // 0 throw.
                if (value < 0 || value > sequenceTotal)
                    throw new ArgumentOutOfRangeException(_("Sequence must be between 0 and sequenceTotal"));

                sequence = value;
                ISys.ProgUpdateL(ap, stack, sequence, sequenceTotal);
            }
        }

        #endregion
    }

    #endregion

    #region ProgressMethodsImplementation

    internal class ProgressMethodsImplementation : IProgressMethods
    {
        public IProgress Create(string processName)
        {
            return new ProgressImplementation(processName);
        }

        public IPercentageProgress CreatePercentage(string processName)
        {
            return new PercentageProgressImplementation(processName);
        }

        public ISequenceProgress CreateSequence(string processName, int sequenceCount)
        {
            return new SequenceProgressImplementation(processName, sequenceCount);
        }

        public void ExecuteActions(string processName, List<Progress.Action> actions)
        {
            // The action count is the sequence total, so after the last action Sequence equals
            // Count; an empty list runs nothing and just creates and disposes the bar.
            using (SequenceProgressImplementation prog = new SequenceProgressImplementation(processName, actions.Count))
            {
                int i = 0;

                foreach (Progress.Action action in actions)
                {
                    action.Invoke();
                    i++;
                    // The stop check runs after each action, so a stop is seen only between
                    // actions and the action that was running still finishes; the exception leaves
                    // through the using block, which disposes the bar.
                    prog.CheckStop();
                    prog.Sequence = i;
                }
            }
        }

    }

    #endregion
}
