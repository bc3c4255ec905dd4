using System;
using Ixritra.Exceptions;
using Xunit;

namespace Ixritra.Tests.Basics
{
    public class ExceptionsTests
    {
        [Fact]
        public void LogExceptionAppendsXmlOfTheExceptionAndItsInner()
        {
            UnhandledException.UnhandledExceptionInfo = null;
            Exception ex;
            try { throw new InvalidOperationException("outer", new ArgumentException("inner")); }
            catch (InvalidOperationException e) { ex = e; }
            ex.Data["key"] = "value";
            UnhandledException.LogException(ex);
            string info = UnhandledException.UnhandledExceptionInfo;
            Assert.Contains("<SystemInvalidOperationException>", info);
            Assert.Contains("<Message>outer</Message>", info);
            Assert.Contains("<key>value</key>", info);
            // a frame keeps its whole text after "at " (Mono writes "  at ", .NET "   at ")
            Assert.Contains("<Frame>Ixritra.Tests.Basics.ExceptionsTests.LogExceptionAppendsXmlOfTheExceptionAndItsInner", info);
            Assert.Contains("<SystemArgumentException>", info);
            Assert.EndsWith("\r\n\r\n", info);
        }
    }
}
