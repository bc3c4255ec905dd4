/*
 * Checks UnhandledException.LogException, which appends an XML rendering of an exception to the
 * static UnhandledExceptionInfo string, covering its message, Data entries, stack frames and inner
 * exception. Each test first resets that string to null, because the state is shared across calls.
 */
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
            // The exception is thrown and caught so that it carries a stack trace with this test
            // method as a frame.
            try { throw new InvalidOperationException("outer", new ArgumentException("inner")); }
            catch (InvalidOperationException e) { ex = e; }
            ex.Data["key"] = "value";
            UnhandledException.LogException(ex);
            string info = UnhandledException.UnhandledExceptionInfo;
            // The element name is the type's full name with its dots removed.
            Assert.Contains("<SystemInvalidOperationException>", info);
            Assert.Contains("<Message>outer</Message>", info);
            Assert.Contains("<key>value</key>", info);
            // a frame keeps its whole text after "at " (Mono writes "  at ", .NET "   at ")
            Assert.Contains("<Frame>Ixritra.Tests.Basics.ExceptionsTests.LogExceptionAppendsXmlOfTheExceptionAndItsInner", info);
            Assert.Contains("<SystemArgumentException>", info);
            // Each logged entry ends with two CRLF pairs.
            Assert.EndsWith("\r\n\r\n", info);
        }

        [Fact]
        public void DataKeysThatAreNoXmlNamesAreLogged()
        {
            UnhandledException.UnhandledExceptionInfo = null;
            var ex = new InvalidOperationException("outer");
            ex.Data["my key"] = "a";
            ex.Data["1st"] = "b";
            ex.Data["ns:key"] = "c";
            UnhandledException.LogException(ex);
            string info = UnhandledException.UnhandledExceptionInfo;
            // Keys that are not valid XML names are encoded character by character: a space
            // becomes _x0020_, a leading digit 1 becomes _x0031_, and a colon becomes _x003A_.
            Assert.Contains("<my_x0020_key>a</my_x0020_key>", info);
            Assert.Contains("<_x0031_st>b</_x0031_st>", info);
            Assert.Contains("<ns_x003A_key>c</ns_x003A_key>", info);
        }
    }
}
