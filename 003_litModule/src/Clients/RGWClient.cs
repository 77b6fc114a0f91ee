/*
 * Uploads a message file over SFTP to either a production or a test server, chosen per call by a
 * flag. The connection settings are static fields, read from appSettings when the class is first
 * used, with built-in fallbacks. GetConnectionInfo loads the private key and builds key-based
 * connection info for the chosen server. UploadMessage then connects, moves into to_APMT and then
 * MFT, writes the bytes under the given name and disconnects, and every error goes back to the
 * caller.
 */
using System;
using System.IO;
using Renci.SshNet;
using Renci.SshNet.Common;
using DevExpress.Persistent.Base;
using System.Linq;
using System.Reflection;
using System.Configuration;

namespace lit.Module.Clients {
	class RGWClient {
		// Production SFTP settings
		// Host, port, user and key (an embedded resource or a key file) can be set in appSettings.
		 internal static string host_prod = ConfigurationManager.AppSettings["RGWHost"] ?? "sftp.edi.terminal.example";
		 internal static string username_prod = ConfigurationManager.AppSettings["RGWUser"] ?? "sftp.user.prod";
		 /// <summary>
		 /// int.Parse runs in the static initializer, so a non-numeric RGWPort makes the first use
		 /// of the class fail with a TypeInitializationException.
		 /// </summary>
		 internal static int port_prod = int.Parse(ConfigurationManager.AppSettings["RGWPort"] ?? "1152");
		/// <summary>
		/// This name is tried first as a manifest resource name and then as a file path, as
		/// GetConnectionInfo shows.
		/// </summary>
		internal static string privateKeyPath_prod = ConfigurationManager.AppSettings["RGWKey"] ?? "lit.Module.Resources.rgw.rgw.key";
		private static string uploadPath_prod = "to_APMT/MFT/";
		// TEST SFTP settings 
		internal static string host_test = ConfigurationManager.AppSettings["RGWTestHost"] ?? "sftp.ediqa.terminal.example";
		internal static string username_test = ConfigurationManager.AppSettings["RGWTestUser"] ?? "sftp.user.test";
		internal static int port_test = int.Parse(ConfigurationManager.AppSettings["RGWTestPort"] ?? "1152");
		internal static string privateKeyPath_test = ConfigurationManager.AppSettings["RGWTestKey"] ?? "lit.Module.Resources.rgw.rgw_test.key";
		private static string uploadPath_test = "to_APMT/MFT/";
		public static void UploadMessage(string fname, byte[] fdata, bool isTestMode) {
			// The key is loaded here, before the try block, so a missing or unreadable key fails
			// before any connection attempt.
			var connectionInfo = GetConnectionInfo(isTestMode);
			try {
				using (var client = new SftpClient(connectionInfo)) {
					Tracer.LogText("Connecting to RGW ({0}):", isTestMode ? "test" : "production");
					client.Connect();
					// If Connect returns without a connection, nothing is uploaded and the method
					// returns normally, with no error for the caller.
					if (client.IsConnected) {   // Check if client is actually connected
						Tracer.LogText("Connected to RGW ({0}):", isTestMode ? "test" : "production");
						var currentDirectory = client.WorkingDirectory;
						Tracer.LogText($"Working directory: {currentDirectory}");
						Tracer.LogText($"Change directory to : { "to_APMT" }");
						// The directories are entered one level at a time, relative to the login
						// directory. If either one is missing, SSH.NET throws
						// SftpPathNotFoundException and it reaches the caller.
						client.ChangeDirectory("to_APMT");
						currentDirectory = client.WorkingDirectory;
						Tracer.LogText($"Working directory: {currentDirectory}");
						Tracer.LogText($"Change directory to : { "MFT" }");
						client.ChangeDirectory("MFT");
						currentDirectory = client.WorkingDirectory;
						Tracer.LogText($"Working directory: {currentDirectory}");
						// MemoryStream wraps fdata without copying it, and disposing the stream
						// leaves the array as it was.
						using (var ms = new MemoryStream(fdata)) {
							Tracer.LogText($"Uploading file: { fname }");
							client.UploadFile(ms, fname);
							Tracer.LogText($"Uploaded file: { fname }");
						}
						Tracer.LogText("Disconnecting from RGW ({0}):", isTestMode ? "test" : "production");
						// The explicit disconnect runs before the using block disposes the client,
						// and only on the connected path.
						client.Disconnect();
						Tracer.LogText("Disconnected from RGW ({0}):", isTestMode ? "test" : "production");
					}
				}
			} catch (SshAuthenticationException ae) {
				// Handle authentication failure
				throw (ae);
			} catch (SshConnectionException ce) {
				// Handle connection failure
				throw (ce);
			} catch (SftpPermissionDeniedException de) {
				// Handle permission issue
				throw (de);
			} catch (SftpPathNotFoundException pe) {
				// Handle path not found
				throw (pe);
			} catch (System.IO.IOException ioe) {
				throw (ioe);
			} catch (Exception) {
				throw;
			}
		}
		/// <summary>
		/// The key is read from a resource embedded in this assembly, or else from the key file of that
		/// name.
		/// </summary>
		private static PrivateKeyConnectionInfo GetConnectionInfo(bool isTestMode) {
			PrivateKeyConnectionInfo connectionInfoKeyFile = null;
			var assembly = Assembly.GetExecutingAssembly();

			PrivateKeyFile privateKey; 
			// Both branches load the key the same way; only the key name, host, port and user
			// differ.
			if (isTestMode) {
				// GetManifestResourceStream returns null when no embedded resource has that name,
				// and the same string is then opened as a file. If neither exists, File.OpenRead
				// throws.
				using (var privateKeyStream = assembly.GetManifestResourceStream(privateKeyPath_test) ?? File.OpenRead(privateKeyPath_test)) {
					// PrivateKeyFile parses the key when it is constructed, so the stream can be
					// closed as soon as the using block ends.
					privateKey = new PrivateKeyFile (privateKeyStream);
				};
				connectionInfoKeyFile = new PrivateKeyConnectionInfo(host_test, port_test, username_test, privateKey);
			} else {
				using (var privateKeyStream = assembly.GetManifestResourceStream(privateKeyPath_prod) ?? File.OpenRead(privateKeyPath_prod)) {
					privateKey = new PrivateKeyFile (privateKeyStream);
				};
				connectionInfoKeyFile = new PrivateKeyConnectionInfo(host_prod, port_prod, username_prod, privateKey);
			}
			return connectionInfoKeyFile;
		}
	}
}
