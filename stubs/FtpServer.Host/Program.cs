// Starts the FTP server on loopback: mono FtpServer.Host.exe ROOTFOLDER USER PASSWORD [port, 2121 by default:
// the port of the editor's sample workflow]
using System;
using System.Threading;

namespace FtpServer.Host
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int iPort = args.Length > 3 ? int.Parse(args[3]) : 2121;
            using (var oServer = new FtpServerHost(args[0], args[1], args[2], iPort))
            {
                Console.WriteLine("FTP server listening on " + oServer.Url + ", certificate " + oServer.Certificate.Thumbprint);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
