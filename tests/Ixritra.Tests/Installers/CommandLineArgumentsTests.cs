/*
 * Checks CommandLineArguments: -, -- and / prefixes, name=value or a following value, a bare
 * switch reading "true", stripped single quotes, case-insensitive names where the first value
 * wins, numbered unnamed arguments, and null for anything absent.
 */
using Ixritra.Installer;
using Xunit;

namespace Ixritra.Tests.Installers
{
    public class CommandLineArgumentsTests
    {
        [Fact]
        public void ParsesThePostInstallerCommandLine()
        {
            var args = new CommandLineArguments(new[] { "-update", "-installdirectory=/opt/ixritra", "-productname=Ixritra Demo", "-regname=Demo", "-core_installed=1" });
            Assert.Equal("true", args["update"]);
            Assert.Equal("/opt/ixritra", args["installdirectory"]);
            Assert.Equal("Ixritra Demo", args["productname"]);
            Assert.Equal("1", args["core_installed"]);
            Assert.Null(args["edu_installed"]);
        }

        [Fact]
        public void ValuesFirstWinsQuotesAndUnnamedArguments()
        {
            // "--log out.txt" takes the next word as its value; "-a=other" loses to the earlier
            // "/A=b:c", whose colon stays in the value.
            var args = new CommandLineArguments(new[] { "first", "--log", "out.txt", "/A=b:c", "-a=other", "-q='quoted'", "second", "-last" });
            Assert.Equal("out.txt", args["LOG"]);
            Assert.Equal("b:c", args["a"]);
            Assert.Equal("quoted", args["q"]);
            Assert.Equal("true", args["last"]);
            Assert.Equal("first", args[0]);
            Assert.Equal("second", args[1]);
            Assert.Null(args[2]);
        }
    }
}
