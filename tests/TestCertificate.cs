using System;
using System.Diagnostics;
using System.IO;

namespace lit.Tests
{
    /// <summary>Makes a self-signed signing certificate as a PKCS#12 file (openssl), once per run.</summary>
    public static class TestCertificate
    {
        public const string Password = "test";
        static string path;

        public static string PfxPath
        {
            get
            {
                if (path != null) return path;
                var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lit-tests-cert");
                Directory.CreateDirectory(dir);
                var pfx = Path.Combine(dir, "signer.p12");
                if (!File.Exists(pfx))
                {
                    Run("req -x509 -newkey rsa:2048 -nodes -days 3650 -subj \"/CN=Test Signer/O=lit/C=HR\" -keyout key.pem -out cert.pem", dir);
                    Run("pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -inkey key.pem -in cert.pem -out signer.p12 -passout pass:" + Password, dir);
                }
                return path = pfx;
            }
        }

        /// <summary>
        /// A model differences file pointing the customs G2B test configuration at a local server on
        /// the port, with the PIN-less PKCS#12 file (same key) that the tests' PKCS11:Test slot names.
        /// </summary>
        public static string G2BModel(int port)
        {
            string pfx = Path.GetFullPath("lit-tests-g2b.p12");
            if (!File.Exists(pfx))
                Run("pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -inkey key.pem -in cert.pem -out \"" + pfx + "\" -passout pass:", Path.GetDirectoryName(PfxPath));
            string model = Path.GetTempFileName();
            File.WriteAllText(model, string.Format("<Application><Settings><Customsg2b><Configurations><Test ServiceUrl=\"http://127.0.0.1:{0}/g2bservis\" ServiceGS1Url=\"http://127.0.0.1:{0}/g2bupload\" /></Configurations></Customsg2b></Settings></Application>", port));
            return model;
        }

        static void Run(string args, string dir)
        {
            var p = Process.Start(new ProcessStartInfo("openssl", args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true });
            p.StandardError.ReadToEnd();
            p.WaitForExit();
        }
    }
}
