using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using lit.Module.Clients;
using Renci.SshNet.Common;
using Xunit;

namespace lit.Tests
{
    /// <summary>Debian's openssh-server on a free port of 127.0.0.1, standing in for the Rijeka Gateway SFTP host;
    /// its host key, user key and config live in a temp dir and its SFTP sessions start in Root.</summary>
    sealed class LocalSshd : IDisposable
    {
        readonly Process process;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "lit-sshd-" + Guid.NewGuid().ToString("N"));
        public string Root => Path.Combine(Dir, "root");
        public string UserKey => Path.Combine(Dir, "user");
        public readonly int Port = lit.Servers.LocalServer.FreePort();

        public LocalSshd()
        {
            Directory.CreateDirectory(Root);
            KeyGen("host"); KeyGen("user");
            File.Copy(UserKey + ".pub", Path.Combine(Dir, "authorized_keys"));
            if (Environment.UserName == "root") Directory.CreateDirectory("/run/sshd");
            File.WriteAllText(Path.Combine(Dir, "sshd_config"), string.Join("\n",
                "ListenAddress 127.0.0.1", "Port " + Port, "HostKey " + Dir + "/host", "PidFile " + Dir + "/pid",
                "AuthorizedKeysFile " + Dir + "/authorized_keys", "StrictModes no", "UsePAM no", "PasswordAuthentication no",
                "PermitRootLogin prohibit-password", "Subsystem sftp internal-sftp -d " + Root, ""));
            process = Process.Start(new ProcessStartInfo("/usr/sbin/sshd", "-D -e -f " + Dir + "/sshd_config") { UseShellExecute = false, RedirectStandardError = true });
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            for (int i = 0; i < 100; i++)
            {
                try { using (new System.Net.Sockets.TcpClient("127.0.0.1", Port)) return; }
                catch (System.Net.Sockets.SocketException) { System.Threading.Thread.Sleep(100); }
            }
            throw new InvalidOperationException("sshd did not start");
        }

        void KeyGen(string name) =>
            Process.Start(new ProcessStartInfo("ssh-keygen", "-q -t ed25519 -N \"\" -f " + Path.Combine(Dir, name)) { UseShellExecute = false }).WaitForExit();

        public void Dispose()
        {
            try { process.Kill(); process.WaitForExit(); } catch (InvalidOperationException) { }
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>The common jobs: forwarding a customs decision to the Rijeka Gateway.</summary>
    public class CommonJobsTests
    {
        static void PointRGWAt(LocalSshd sshd)
        {
            RGWClient.host_prod = "127.0.0.1";
            RGWClient.port_prod = sshd.Port;
            RGWClient.username_prod = Environment.UserName;
            RGWClient.privateKeyPath_prod = sshd.UserKey;
        }

        [Fact]
        public void RGWUploadsTheMessageIntoToAPMTMFT()
        {
            using (var sshd = new LocalSshd())
            {
                Directory.CreateDirectory(Path.Combine(sshd.Root, "to_APMT", "MFT"));
                PointRGWAt(sshd);
                byte[] xml = Encoding.UTF8.GetBytes("<CC529C><ExportOperation><MRN>26HR0001</MRN></ExportOperation></CC529C>");
                RGWClient.UploadMessage("IE529_26HR0001.txt", xml, false);
                Assert.Equal(xml, File.ReadAllBytes(Path.Combine(sshd.Root, "to_APMT", "MFT", "IE529_26HR0001.txt")));
            }
        }

        [Fact]
        public void RGWFailsWhenTheGatewayLacksItsMFTFolder()
        {
            using (var sshd = new LocalSshd())
            {
                Directory.CreateDirectory(Path.Combine(sshd.Root, "to_APMT"));
                PointRGWAt(sshd);
                Assert.Throws<SftpPathNotFoundException>(() => RGWClient.UploadMessage("IE029_X.txt", new byte[] { 1 }, false));
                Assert.Empty(Directory.GetFiles(sshd.Root, "*", SearchOption.AllDirectories));
            }
        }
    }
}
