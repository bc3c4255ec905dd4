using System;
using System.Collections.Generic;

using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// <see cref="Progress"/> Factory and Executor
    /// <para>
    /// This static class will either return an implementation of <see cref="IProgress"/>, <see cref="IPercentageProgress"/> or <see cref="ISequenceProgress"/>
    /// or, it will execute a list of <see cref="Action"/> delegates keeping track of the progress for you.
    /// </para>
    /// If the user stops the Progress before the progee compleates, a <see cref="Progress.UserCancelledException"/> is thrown
    /// </summary>
    public static class Progress
    {
        /// <summary>
        /// Created eagerly so the factory methods work without any setup; SetInterface can replace
        /// it, and a null replacement makes every call throw InvalidOperationException.
        /// </summary>
        static IProgressMethods myInterface = new ProgressMethodsImplementation();
        static IProgressMethods _Interface
        {
            get
            {
                if (myInterface == null)
                    throw new InvalidOperationException("IProgressMethods interface not implemented");

                return myInterface;
            }
        }

        /// <summary>
        /// Do Not Use, for internal Ixritra use only.
        /// </summary>
        /// <param name="interfaceObject"></param>
        static internal void SetInterface(IProgressMethods interfaceObject)
        {
            // Swaps the implementation for all later calls, including for objects created
            // afterwards; progress objects already created keep the implementation that made them.
            myInterface = interfaceObject;
        }

        public delegate void Action();

        public class UserCancelledException : Exception
        {
            public UserCancelledException(String message)
                : base(message)
            {
            }
        }
    
    
    
        /// <summary>
        /// Creates a basic yes/no <see cref="IProgress"/>
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static IProgress Create(String processName)
        {
            return _Interface.Create(processName);
        }

        /// <summary>
        /// Creates a percentage <see cref="IProgress"/>
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static IPercentageProgress CreatePercentage(String processName)
        {
            return _Interface.CreatePercentage(processName);
        }

        /// <summary>
        /// Creates a sequence <see cref="IProgress"/> the myInterface to step through a preset number of calculations.
        /// </summary>
        /// <param name="processName"></param>
        /// <param name="sequenceCount">The number of sequences.</param>
        /// <returns></returns>
        public static ISequenceProgress CreateSequence(String processName, Int32 sequenceCount)
        {
            return _Interface.CreateSequence(processName, sequenceCount);
        }

        /// <summary>
        /// Given a processName and a list of <see cref="Action"/> delegates
        /// this method will keep track of the <see cref="IProgress"/> for you by executing the action.
        /// </summary>
        /// <param name="processName">A description or name of the overarching process.</param>
        /// <param name="actions">A list of <see cref="Action"/> delegates.</param>
        public static void ExecuteActions(String processName, List<Action> actions)
        {
            _Interface.ExecuteActions(processName, actions);
        }
    }

    /// <summary>
    /// The default implementation for <see cref="IProgress"/>, used by <see cref="Progress"/>
    /// </summary>
    internal class ProgressImplementation : NonGuiTranslateClass, IProgress
    {
        protected Int32 stack;
        protected IntPtr ap;
        /// <summary>
        /// Starts in yes/no mode; the percentage and sequence subclasses switch to percent mode
        /// through ResetBar before the name is first shown.
        /// </summary>
        ISys.SYS_PROG mode = ISys.SYS_PROG.PROG_YESNO;
        String processName;

        /// <summary>
        /// Construct a <see cref="IProgress"/>
        /// </summary>
        /// <param name="processName"></param>
        public ProgressImplementation(String processName)
        {
            // The debug stack handle taken here must be handed back through ExternDebugUnStack in
            // Dispose, so every instance has to be disposed.
            stack = ISys.lExternDebugStack();
            ap = ISys.ipCreateAP(String.Empty, String.Empty);
            // Records whether a progress display was already on, so a nested progress does not
            // switch off its parent's display when it is disposed.
            previousState = ISys.bProgressState(ap);

            if (previousState == false)
                ISys.Progress(ap, true);

            if (GetType() == typeof(ProgressImplementation))
                Name = processName;
        }

        /// <summary>
        /// Reset the progress bar back to 0 and change the name
        /// </summary>
        /// <param name="name"></param>
        protected void ResetBar(String name)
        {
            // Mode has to be set before Name, because the Name setter passes the current mode to
            // ProgName.
            mode = ISys.SYS_PROG.PROG_PERCENT;
            Name = name;
        }


        /// <summary>
        /// Indicates if the user hit the 'Stop' button.
        /// </summary>
        public Boolean ShouldStop
        {
            // Asks the native side each time it is read; nothing is cached, so a stop seen once is
            // not remembered here.
            get { return ISys.bCheckStop(ap, stack); }
        }

        /// <summary>
        /// Throws a <see cref="Progress.UserCancelledException"/> if the user hit the 'Stop' button.
        /// </summary>
        public void CheckStop()
        {
            if (ShouldStop == true)
                throw new Progress.UserCancelledException(String.Format(_("The user cancelled {0}"), Name));
        }


        /// <summary>
        /// The Name of the process to be shown in the user interface (to be updated).
        /// </summary>
        public String Name
        {
            get { return processName; }
            set
            {
                // Null or empty names are rejected before the native call, so the bar always has a
                // label.
                if (String.IsNullOrEmpty(value))
                    throw new ArgumentNullException(_("ProcessName cannot be null or empty."));

                processName = value;
                ISys.ProgName(ap, stack, processName, mode);
            }
        }

        /// <summary>
        /// Called when you are done using this <see cref="IProgress"/> implementation
        /// </summary>
        public void Dispose()
        {
            // Only switches the display off if this instance switched it on, which keeps the
            // enclosing progress visible.
            if (previousState == false)
                ISys.Progress(ap, false);

            // Unstacks before destroying the handle, the reverse of the order in the constructor.
            ISys.ExternDebugUnStack(stack);
            ISys.DestroyAP(ap);
        }
        /// <summary>
        /// False means this instance turned the native progress on and has to turn it off again.
        /// </summary>
        private Boolean previousState;
    }

    /// <summary>
    /// A <see cref="IPercentageProgress"/> implementation for use in Ixritra Interface
    /// </summary>
    internal class PercentageProgressImplementation : ProgressImplementation, IPercentageProgress
    {
        Int32 percentage;

        /// <summary>
        /// Instantiate a percentage <see cref="IPercentageProgress"/>
        /// </summary>
        /// <param name="processName"></param>
        public PercentageProgressImplementation(String processName)
            : base(processName)
        {
            // Puts the bar into percent mode and shows the name before the first update at zero.
            ResetBar(processName);
            Percentage = 0;
        }

        /// <summary>
        /// The percentage portion of the <see cref="IProgress"/>
        /// </summary>
        public Int32 Percentage
        {
            get { return percentage; }
            set
            {
                // Values from 0 to 100 inclusive are accepted; anything else throws and leaves the
                // bar unchanged. The cast to Int16 cannot overflow inside this range.
                if (value < 0 || value > 100)
                    throw new ArgumentOutOfRangeException(_("Percentage must be between 0 and 100"));

                percentage = value;
                ISys.ProgUpdate(ap, stack, (Int16)percentage);
            }
        }
    }

    /// <summary>
    /// A <see cref="ISequenceProgress"/> implementation for use in Ixritra Interface
    /// </summary>
    internal class SequenceProgressImplementation : ProgressImplementation, ISequenceProgress
    {
        Int32 sequence;
        Int32 sequenceTotal;

        /// <summary>
        /// Instantiate a percentage <see cref="IPercentageProgress"/>
        /// </summary>
        /// <param name="processName"></param>
        /// <param name="sequenceTotal"></param>
        public SequenceProgressImplementation(String processName, Int32 sequenceTotal)
            : base(processName)
        {
            ResetBar(processName);
            // The total must be assigned before Sequence, because the Sequence setter checks
            // against it. With a total of 0 the only allowed value is 0.
            this.sequenceTotal = sequenceTotal;
            Sequence = 0;
        }

        /// <summary>
        /// The progress Sequence portion of the <see cref="IProgress"/>
        /// </summary>
        public Int32 Sequence
        {
            get { return sequence; }
            set
            {
                // The bound is inclusive, so a total of 4 accepts values 0 through 4, and 4 marks
                // completion.
                if (value < 0 || value > sequenceTotal)
                    throw new ArgumentOutOfRangeException(_("Sequence must be between 0 and sequenceTotal"));

                sequence = value;
                ISys.ProgUpdateL(ap, stack, sequence, sequenceTotal);
            }
        }
    }

    /// <summary>
    /// The default implementation of <see cref="IProgressMethods"/>
    /// </summary>
    internal class ProgressMethodsImplementation : IProgressMethods
    {
        public IProgress Create(String processName)
        {
            return new ProgressImplementation(processName);
        }

        public IPercentageProgress CreatePercentage(String processName)
        {
            return new PercentageProgressImplementation(processName);
        }

        public ISequenceProgress CreateSequence(String processName, Int32 sequenceCount)
        {
            return new SequenceProgressImplementation(processName, sequenceCount);
        }

        public void ExecuteActions(String processName, List<Progress.Action> actions)
        {
            // Disposed by using, so the native progress state is restored even when an action
            // throws or the user cancels.
            using (SequenceProgressImplementation progress = new SequenceProgressImplementation(processName, actions.Count))
            {
                Int32 i = 0;
                foreach (Progress.Action action in actions)
                {
                    // The stop check runs after each action has finished, so an action is never
                    // interrupted part way. A stop during the last action still throws after that
                    // action has completed.
                    action();
                    i++;
                    progress.CheckStop();
                    // Reports the count of completed actions; after 3 of 5 actions the bar shows
                    // 3/5. An empty list shows no steps and returns straight away.
                    progress.Sequence = i;
                }
            }
        }
    }
}
