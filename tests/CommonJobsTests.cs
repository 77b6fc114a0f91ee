using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using lit.Module.BusinessObjects;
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
        /// <summary>
        /// A GUID in "N" form makes the directory unique per instance, so servers never share keys,
        /// config or SFTP root.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "lit-sshd-" + Guid.NewGuid().ToString("N"));
        public string Root => Path.Combine(Dir, "root");
        public string UserKey => Path.Combine(Dir, "user");
        /// <summary>
        /// Chosen once per instance; the sshd_config written below and PointRGWAt both read this
        /// same value.
        /// </summary>
        public readonly int Port = lit.Servers.LocalServer.FreePort();

        public LocalSshd()
        {
            Directory.CreateDirectory(Root);
            // ssh-keygen writes name and name.pub with an empty passphrase, so sshd and the client
            // can load the keys without a password.
            KeyGen("host"); KeyGen("user");
            // The user's public key becomes the only authorized key, so only the holder of UserKey
            // can log in.
            File.Copy(UserKey + ".pub", Path.Combine(Dir, "authorized_keys"));
            // Only when running as root: sshd started by root needs its privilege separation
            // directory /run/sshd to exist.
            if (Environment.UserName == "root") Directory.CreateDirectory("/run/sshd");
            // StrictModes no accepts the temp dir's files whatever their modes; internal-sftp -d
            // Root starts every SFTP session in Root, so relative paths land under it.
            File.WriteAllText(Path.Combine(Dir, "sshd_config"), string.Join("\n",
                "ListenAddress 127.0.0.1", "Port " + Port, "HostKey " + Dir + "/host", "PidFile " + Dir + "/pid",
                "AuthorizedKeysFile " + Dir + "/authorized_keys", "StrictModes no", "UsePAM no", "PasswordAuthentication no",
                "PermitRootLogin prohibit-password", "Subsystem sftp internal-sftp -d " + Root, ""));
            // -D keeps sshd in the foreground, so this process is the daemon itself and Kill stops
            // it; -e sends its log to the redirected stderr.
            process = Process.Start(new ProcessStartInfo("/usr/sbin/sshd", "-D -e -f " + Dir + "/sshd_config") { UseShellExecute = false, RedirectStandardError = true });
            // The stderr lines are read and discarded, which keeps the redirected pipe from
            // filling.
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            // Up to 100 tries at 100 ms, about ten seconds; the first successful connect returns
            // from the constructor.
            for (int i = 0; i < 100; i++)
            {
                try { using (new System.Net.Sockets.TcpClient("127.0.0.1", Port)) return; }
                catch (System.Net.Sockets.SocketException) { System.Threading.Thread.Sleep(100); }
            }
            throw new InvalidOperationException("sshd did not start");
        }

        /// <summary>
        /// WaitForExit makes sure the key files exist before the constructor copies or names them.
        /// </summary>
        void KeyGen(string name) =>
            Process.Start(new ProcessStartInfo("ssh-keygen", "-q -t ed25519 -N \"\" -f " + Path.Combine(Dir, name)) { UseShellExecute = false }).WaitForExit();

        public void Dispose()
        {
            // Kill throws InvalidOperationException when the process has already exited; that is
            // swallowed so the directory is still deleted.
            try { process.Kill(); process.WaitForExit(); } catch (InvalidOperationException) { }
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>The common jobs: the TARIC lookup and forwarding a customs decision to the Rijeka Gateway.</summary>
    [Collection("G2B client")] // the user's business environment and the G2B client are process-wide
    public partial class CommonJobsTests
    {
        /// <summary>
        /// Each call gets its own in-memory store, named by a new GUID, so tests share no data.
        /// </summary>
        static XafApplication CreateApplication()
        {
            var app = new XafApplication { ApplicationName = "lit" };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            var store = XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;Name=" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema);
            app.ObjectSpaceProvider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(), store));
            app.Setup();
            return app;
        }

        /// <summary>
        /// Depth-first: each child is returned if it is a matching T, otherwise the first match in
        /// its subtree is used; null when nothing matches.
        /// </summary>
        static T Find<T>(Control root, Func<T, bool> match) where T : Control =>
            root.Controls.Cast<Control>().Select(c => c is T t && match(t) ? t : Find(c, match)).FirstOrDefault(c => c != null);

        /// <summary>COM-TARIC-LOOKUP: the "T" button of a CommodityCode editor opens the nomenclature picker; the code
        /// typed there narrows the grid and the chosen row fills the field.</summary>
        [Fact]
        public void TARICButtonFillsTheCommodityCodeFromThePicker()
        {
            var app = CreateApplication();
            IObjectSpace os = app.CreateObjectSpace();
            // CommodityCode is the first 8 digits of each 10-digit code; only the second row
            // starts with the 8471 typed later, so the filter leaves just that row.
            foreach (var (sid, code) in new[] { ("1", "0101210000"), ("2", "8471300000") })
            {
                var n = os.CreateObject<TARICGoodsNomenclature>();
                n.SID = sid; n.goodsNomenclatureCode = code; n.CommodityCode = code.Substring(0, 8); n.productLineSuffix = "80";
            }
            var entry = os.CreateObject<GoodsNamesLibrary>();
            entry.Name = "Laptop";
            os.CommitChanges();

            var window = app.CreateMainWindow();
            var view = app.CreateDetailView(os, entry);
            window.SetView(view);
            view.CreateControls();
            var tButton = Find<Button>((Control)view.Control, b => b.Text == "T");
            // Each 50 ms tick looks for an open picker and does nothing until one exists.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var picker = Application.OpenForms.OfType<lit.Module.Win.Editors.TARICGoodsNomenclatureForm>().FirstOrDefault();
                if (picker == null) return;
                // Stopped first, so a later tick cannot fill and confirm the picker a second time.
                timer.Stop();
                Find<DevExpress.XtraEditors.TextEdit>(picker, t => true).EditValue = "8471";
                Find<DevExpress.XtraEditors.SimpleButton>(picker, b => b.Text == "Odaberi").PerformClick();
            };
            timer.Start();
            // OnClick is protected, so it is invoked by reflection; this raises the button's Click
            // without the form being shown.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tButton, new object[] { EventArgs.Empty });
            Application.DoEvents();
            // The ?. makes an unset CommodityCode compare as null and fail the assertion instead
            // of throwing.
            Assert.Equal("8471300000", entry.CommodityCode?.goodsNomenclatureCode);
        }

        /// <summary>
        /// Logs in as the current OS user with the key pair that LocalSshd authorized.
        /// </summary>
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
                // The file must arrive under to_APMT/MFT with the given name and identical bytes.
                RGWClient.UploadMessage("IE529_26HR0001.txt", xml, false);
                Assert.Equal(xml, File.ReadAllBytes(Path.Combine(sshd.Root, "to_APMT", "MFT", "IE529_26HR0001.txt")));
            }
        }

        [Fact]
        public void RGWFailsWhenTheGatewayLacksItsMFTFolder()
        {
            using (var sshd = new LocalSshd())
            {
                // Only to_APMT exists; with MFT absent the upload fails with
                // SftpPathNotFoundException.
                Directory.CreateDirectory(Path.Combine(sshd.Root, "to_APMT"));
                PointRGWAt(sshd);
                Assert.Throws<SftpPathNotFoundException>(() => RGWClient.UploadMessage("IE029_X.txt", new byte[] { 1 }, false));
                // No file anywhere under Root: the failed upload leaves nothing behind.
                Assert.Empty(Directory.GetFiles(sshd.Root, "*", SearchOption.AllDirectories));
            }
        }
    }
}
