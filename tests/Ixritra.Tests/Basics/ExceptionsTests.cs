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
            var ex = new InvalidOperationException("outer", new ArgumentException("inner"));
            ex.Data["key"] = "value";
            UnhandledException.LogException(ex);
            string info = UnhandledException.UnhandledExceptionInfo;
            Assert.Contains("<SystemInvalidOperationException>", info);
            Assert.Contains("<Message>outer</Message>", info);
            Assert.Contains("<key>value</key>", info);
            Assert.Contains("<SystemArgumentException>", info);
            Assert.EndsWith("\r\n\r\n", info);
        }
    }
}
