// Runs the FTP server package FubarDev.FtpServer (NuGet) on 127.0.0.1 over a folder, with one
// user name and password and explicit TLS (FTPUtil's FTP client asks for AUTH TLS): the FTP server
// that the editor's FTP folders point at. Its certificate is a self-signed one for
// 127.0.0.1, made at start-up (BouncyCastle); a client trusts it by its thumbprint.
using System;
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using FubarDev.FtpServer;
using FubarDev.FtpServer.AccountManagement;
using FubarDev.FtpServer.Authentication;
using FubarDev.FtpServer.FileSystem.DotNet;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Microsoft.Extensions.DependencyInjection;

namespace FtpServer.Host
{
    public class FtpServerHost : IDisposable
    {
        private readonly IServiceProvider m_oServices;
        private readonly IFtpServerHost m_oHost;

        /// <summary>The server's address, "ftp://127.0.0.1:port".</summary>
        public string Url { get; private set; }

        /// <summary>The server's TLS certificate.</summary>
        public X509Certificate2 Certificate { get; private set; }

        public FtpServerHost(string strRoot, string strUser, string strPassword, int iPort)
        {
            // Port 0 asks for a free loopback port by briefly opening a listener, so Url always
            // carries an actual port number.
            if (iPort == 0)
            {
                var oListener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                oListener.Start();
                iPort = ((System.Net.IPEndPoint)oListener.LocalEndpoint).Port;
                oListener.Stop();
            }
            Certificate = LoopbackCertificate();
            var oServices = new ServiceCollection();
            oServices.Configure<AuthTlsOptions>(o => o.ServerCertificate = Certificate);
            oServices.Configure<DotNetFileSystemOptions>(o => o.RootPath = strRoot);
            oServices.Configure<FtpServerOptions>(o => { o.ServerAddress = "127.0.0.1"; o.Port = iPort; });
            oServices.AddFtpServer(b => b.UseDotNetFileSystem());
            oServices.AddSingleton<IMembershipProvider>(new OneUser(strUser, strPassword));
            m_oServices = oServices.BuildServiceProvider();
            m_oHost = m_oServices.GetRequiredService<IFtpServerHost>();
            m_oHost.StartAsync(CancellationToken.None).Wait();
            Url = "ftp://127.0.0.1:" + iPort;
        }

        /// <summary>A self-signed certificate for 127.0.0.1 with its private key.</summary>
        private static X509Certificate2 LoopbackCertificate()
        {
            var oKeys = new RsaKeyPairGenerator();
            oKeys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair oPair = oKeys.GenerateKeyPair();
            var oName = new X509Name("CN=127.0.0.1");
            var oGenerator = new X509V3CertificateGenerator();
            oGenerator.SetSerialNumber(Org.BouncyCastle.Math.BigInteger.One);
            oGenerator.SetIssuerDN(oName);
            oGenerator.SetSubjectDN(oName);
            oGenerator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            oGenerator.SetNotAfter(DateTime.UtcNow.AddYears(1));
            oGenerator.SetPublicKey(oPair.Public);
            var oCertificate = oGenerator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", oPair.Private));
            var oStore = new Pkcs12StoreBuilder().Build();
            oStore.SetKeyEntry("loopback", new AsymmetricKeyEntry(oPair.Private), new[] { new X509CertificateEntry(oCertificate) });
            using (var oStream = new System.IO.MemoryStream())
            {
                oStore.Save(oStream, new char[0], new SecureRandom());
                return new X509Certificate2(oStream.ToArray(), string.Empty, X509KeyStorageFlags.Exportable);
            }
        }

        public void Dispose()
        {
            m_oHost.StopAsync(CancellationToken.None).Wait();
            ((IDisposable)m_oServices).Dispose();
        }

        private class OneUser : IMembershipProvider
        {
            private readonly string m_strUser;
            private readonly string m_strPassword;

            public OneUser(string strUser, string strPassword)
            {
                m_strUser = strUser;
                m_strPassword = strPassword;
            }

            /// <summary>
            /// Only this one name and password pair signs in, compared case-sensitively. Any other
            /// pair gets InvalidLogin.
            /// </summary>
            public Task<MemberValidationResult> ValidateUserAsync(string username, string password)
            {
                if (username != m_strUser || password != m_strPassword)
                    return Task.FromResult(new MemberValidationResult(MemberValidationStatus.InvalidLogin));
                var oIdentity = new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, username) }, "ftp");
                return Task.FromResult(new MemberValidationResult(MemberValidationStatus.AuthenticatedUser, new ClaimsPrincipal(oIdentity)));
            }
        }
    }
}
