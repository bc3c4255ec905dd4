/*
 * Tests the error paths of the Core facades: exception messages with and without a registered
 * engine error, console error output, a facade with no implementation, opening a voxel file that
 * is missing or has an empty name, the dummy values, and a missing setting. Tests that swap a
 * `Mocking` interface or `Console.Error` restore a default in a `finally` block, so later tests in
 * the "Core facades" collection see a working facade.
 */
using System;
using System.IO;
using Ixritra.Core;
using Ixritra.CoreMocking;
using Xunit;
using Assert = Xunit.Assert;

namespace Ixritra.Tests.Core
{
    [Collection("Core facades")]
    public class CoreErrorPathTests
    {
        /// <summary>
        /// Returns one fixed value for both the double dummy and the float dummy.
        /// </summary>
        class FixedDummies : IDataMethods
        {
            private readonly double value;
            public FixedDummies(double value) { this.value = value; }
            public double GetDoubleDummy() { return value; }
            public float GetFloatDummy() { return (float)value; }
        }

        [Fact]
        public void UnmanagedExceptionWithoutEngineErrorsSaysSo()
        {
            var e = new UnmanagedException("IGRID.sStatistics");
            // The message is the method name followed by " method failed."
            Assert.Equal("IGRID.sStatistics method failed.", e.Message);
            // With no engine error registered, a fixed fallback text is returned.
            Assert.Equal("No error has been registered for this exception.", ExceptionMethods.GetExceptionMessage(e));
        }

        [Fact]
        public void ManagedExceptionMessageCarriesTheExceptionText()
        {
            string text = ExceptionMethods.GetExceptionMessage(new InvalidOperationException("boom"));
            Assert.StartsWith("Unhandled Exception\r\n", text);
            Assert.Contains("boom", text);
        }

        [Fact]
        public void ConsoleMessageGoesToStandardError()
        {
            // The saved writer is put back in `finally`, so later output still goes to the real
            // stderr.
            TextWriter saved = Console.Error;
            var captured = new StringWriter();
            Console.SetError(captured);
            try
            {
                ExceptionMethods.ConsoleMessageException("Could not open", "Grid", new IOException("locked"));
            }
            finally
            {
                Console.SetError(saved);
            }
            // The format is "Exception {category}: {message}" followed by CRLF.
            Assert.StartsWith("Exception Grid: Could not open\r\n", captured.ToString());
        }

        [Fact]
        public void FacadeWithoutImplementationThrows()
        {
            // Setting the interface to `null` makes the facade throw instead of calling into the
            // engine.
            Mocking.SetInterface((IGridMethods)null);
            try
            {
                var e = Assert.Throws<InvalidOperationException>(() => Grid.OpenReadOnly("elevation.grd"));
                Assert.Equal("IGridMethods interface not implemented", e.Message);
            }
            finally
            {
                Mocking.SetInterface(new GridMethodsImplementation());
            }
        }

        [Fact]
        public void VoxelOpenRefusesMissingFileBeforeTheEngine()
        {
            // A missing file gives `FileNotFoundException`, and an empty name gives
            // `ArgumentNullException`.
            Assert.Throws<FileNotFoundException>(() => Voxel.Open(Path.Combine(Path.GetTempPath(), "no-such.vox")));
            Assert.Throws<ArgumentNullException>(() => Voxel.Open(""));
        }

        [Fact]
        public void DummiesAreReadOnceAndRecognised()
        {
            // The dummy is read once and kept, so replacing the interface with one that returns
            // 5.0 does not change it.
            Mocking.SetInterface(new FixedDummies(-1.0E32));
            double dummy = Data.DoubleDummy;
            Mocking.SetInterface(new FixedDummies(5.0));
            try
            {
                // the first read is kept: a later interface does not change the dummy
                Assert.Equal(dummy, Data.DoubleDummy);
                Assert.True(dummy.IsDummy());
                Assert.False(1.5.IsDummy());
                Assert.Equal(-2147483647, Data.IntDummy);
            }
            finally
            {
                Mocking.SetInterface(new DataMethodsImplementation());
            }
        }

        [Fact]
        public void MissingSettingThrowsKeyNotFound()
        {
            using (var ini = Ixritra.Engine.Core.SWIG.IINI.ipCreate())
            using (ISettings settings = Ixritra.Core.Settings.Create(ini))
            {
                ((SettingsImplementation)settings).GetStringHandler = (group, param, buffer) => false;
                // A handler that returns false means the key is absent: `ContainsKey` is false and
                // the indexer throws.
                Assert.False(settings.ContainsKey("SURVEY.NAME"));
                Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => settings["SURVEY.NAME"]);
            }
        }
    }
}
