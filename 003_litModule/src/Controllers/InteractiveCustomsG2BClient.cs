/*
 * Walks a desktop user through signing and exchanging customs documents, using a PKCS#11 token and
 * a client certificate for HTTPS. All state is static and shared: one client, the configuration,
 * the chosen signing and SSL certificates, and a login flag. Init must run first, because
 * SetConfiguration and every later method use the client it creates; SetConfiguration then
 * supplies the URLs and the signer's place data. SetSigningCertificate and SetSSLCertificate open
 * the token through SetCertificateProvider when needed, and dialogs ask the user for the provider,
 * slot, PIN and certificate. The send, receive, upload, list and acknowledge calls then share one
 * connector and return empty results while the SSL certificate or configuration is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using customsg2bclient;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Utils;
using System.Windows.Forms;
using SBX509;
using SBPKCS11Base;


namespace lit.Module.Controllers
{
    public class InteractiveCustomsG2BClient
    {
        public static MemoryStream lastHttpResponseBody;
        public static List<string> lastHttpResponseHeaders;
        /// <summary>
        /// Created by Init; every other method dereferences it, so calling anything before Init
        /// fails on a null client.
        /// </summary>
        static customsg2bclient.Client g2bClient = null;
        /// <summary>
        /// Cached after the first successful choice; the selection methods only search for a
        /// certificate while the matching field is still null.
        /// </summary>
        static TElX509Certificate signingcert = null;
        static TElX509Certificate SSLCert = null;
        static bool storageisOpen = false;
        /// <summary>
        /// Set from the slot's LoggedIn state after a token login; while it is false, each
        /// certificate selection starts the provider and login dialogs again.
        /// </summary>
        static bool loggedin = false;
        public static string ServerStatusCode = "";
        public static string ServerReasonPhrase = "";

        /// <summary>
        /// Set only by SetConfiguration; the network methods skip the request and return an empty
        /// result while it is null.
        /// </summary>
        static CustomsG2BConfigurationData g2bConfnode = null;

        /// <summary>
        /// Must come before SetConfiguration, which writes into the signer of the client created
        /// here.
        /// </summary>
        public static void Init()
        {
            g2bClient = new Client();
            g2bClient.Init();
        }

        public static void SetConfiguration(string ServiceUrl, string SertviceGS1Url, bool TestIndicator)
        {
            g2bConfnode = new CustomsG2BConfigurationData();
            // Both URLs are parsed here, so a malformed or null string throws before any signer
            // setting is touched.
            g2bConfnode.ServiceUrl = new Uri(ServiceUrl);
            g2bConfnode.ServiceGS1Url = new Uri(SertviceGS1Url);
            // Test mode is stored on the signer, not in the configuration object.
            g2bClient.signer.Testmode = TestIndicator;

            try
            {
                // The signature place comes from the current user's company record and is written
                // to the signer before it is checked, so after a validation exception the signer
                // already holds the blank values.
                lit.Module.BusinessObjects.Party Podaci = lit.Module.litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData;
                g2bClient.signer.ProductionPlaceCity = Podaci.CityName;
                // A missing country becomes an empty name instead of a null dereference.
                g2bClient.signer.ProductionPlaceCountryName = (Podaci.Country == null) ? "" : Podaci.Country.Name.Trim();
                g2bClient.signer.ProductionPlacePostalCode = Podaci.PostalZone;

                // City, country name and postal code must each be non-blank; the first blank one
                // ends the method with an exception.
                if (string.IsNullOrWhiteSpace(Podaci.CityName))
                {
                    throw new Exception("Mjesto potpisa je prazno.");
                }

                if (Podaci.Country == null || string.IsNullOrWhiteSpace(Podaci.Country.Name.Trim()))
                {
                    throw new Exception("Država potpisa je prazna.");
                }

                if (string.IsNullOrWhiteSpace(Podaci.PostalZone))
                {
                    throw new Exception("Poštanski broj je prazan.");
                }

            }
            catch (Exception)
            {

                // Exceptions pass to the caller unchanged.
                throw;
            }

        }

        public static void SetSigningCertificate()
        {
            // A failed or cancelled login leaves loggedin false, and then the certificate search
            // below is skipped.
            if (!loggedin)
            {
                SetCertificateProvider();
            }

            if (loggedin && signingcert == null)
            {
                g2bClient.certificateManager.GetStorage();

                string strCertek;
                // Only certificates whose key usage allows non-repudiation count as signing
                // certificates.
                var certscol = g2bClient.certificateManager.GetCertificates().Where(n => n.Extensions.KeyUsage.NonRepudiation);
                switch (certscol.Count())
                {
                    // With no such certificate, signingcert stays null, and SignMessage later
                    // returns null.
                    case 0:
                        signingcert = null; ;
                        break;

                    case 1:
                        signingcert = certscol.First();
                        break;

                    default:
                        // With several candidates the user picks from a combo box. Each entry
                        // shows the common name, organization and serial number, with the serial
                        // bytes in hex separated by dashes: bytes 0x0A, 0xFF appear as 0A-FF.
                        XtraInputBoxArgs args = new XtraInputBoxArgs();
                        args.Caption = "Odabir potpisnog certifikata";
                        args.Prompt = "Certifikat";
                        args.DefaultButtonIndex = 0;
                        ComboBoxEdit editor = new ComboBoxEdit();
                        editor.Properties.Items.Clear();
                        foreach (var item in certscol)
                        {
                            strCertek = string.Format("CN={0} O={1} SN={2}", item.SubjectName.CommonName, item.SubjectName.Organization, BitConverter.ToString(item.SerialNumber));
                            editor.Properties.Items.Add(strCertek);
                        }
                        editor.SelectedIndex = 0;
                        args.Editor = editor;
                        var selected = XtraInputBox.Show(args);

                        // A cancelled dialog returns null and leaves no certificate chosen, so the
                        // next call prompts again.
                        if (selected != null)
                        {
                            // The chosen text is matched back by rebuilding each certificate's
                            // label; if two certificates share a label, the last one in the
                            // sequence wins.
                            foreach (var certitem in certscol)
                            {
                                strCertek = string.Format("CN={0} O={1} SN={2}", certitem.SubjectName.CommonName, certitem.SubjectName.Organization, BitConverter.ToString(certitem.SerialNumber));
                                if (selected.ToString() == strCertek)
                                {
                                    signingcert = certitem;
                                }
                            }
                        }
                        break;
                }
            }
        }

        static void SetCertificateProvider()
        {
            // ok gates the session and login at the end; each failure path below sets it to false
            // instead of returning early.
            bool ok = true;
            int activeSlot = 0;
            List<String> installedproviders = g2bClient.FindInstalledProviders();
            String selectedprovider = null;

            // No provider leaves selectedprovider null, which leads to the error message below; a
            // single provider is used without asking.
            switch (installedproviders.Count())
            {
                case 0:
                    break;
                case 1:
                    selectedprovider = installedproviders[0];
                    break;
                default:
                    XtraInputBoxArgs args = new XtraInputBoxArgs();
                    args.Caption = "Odabir čitača certifikata";
                    args.Prompt = "Tip";
                    args.DefaultButtonIndex = 0;
                    ComboBoxEdit editor = new ComboBoxEdit();
                    editor.Properties.Items.AddRange(installedproviders.ToArray());
                    editor.SelectedIndex = 0;
                    args.Editor = editor;
                    var selected = XtraInputBox.Show(args);
                    // Cancelling the provider dialog gives null, which is handled the same as
                    // having no provider.
                    selectedprovider = (selected==null) ? null : selected.ToString();
                    break;
            }

            // The Contains check rejects any text that is not one of the listed provider names.
            if (selectedprovider != null && installedproviders.Contains(selectedprovider))
            {
                // The provider's PKCS#11 library is located and set before the storage is opened.
                // An exception while opening is shown to the user and turns ok false instead of
                // propagating.
                String filename = g2bClient.certificateManager.FindPKCS11Dll(selectedprovider);
                g2bClient.certificateManager.SetPKCS11Dll(filename);
                try
                {
                    storageisOpen = g2bClient.certificateManager.OpenPKCS11Storage();
                }
                catch (Exception)
                {
                    XtraMessageBox.Show(CaptionHelper.GetLocalizedText(@"Messages", @"OpenPKCS11StorageFailed"),"", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    ok = false;
                }
            }
            else
            {
                XtraMessageBox.Show(CaptionHelper.GetLocalizedText(@"Messages", @"NoCertificateProvider"),"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ok = false;
            }

            // Slots are listed only once a storage is open.
            if (storageisOpen)
            {
                string[] slotz = (from sl in g2bClient.certificateManager.GetSlotListEx() select sl).ToArray();

                int sl_num = slotz.Length;

                // A single slot is selected without asking. SetActiveSlot gets 1 here and nslot +
                // 1 below, while activeSlot keeps the zero-based index that is later used with
                // GetSlots.
                if (sl_num == 1)
                {
                    g2bClient.certificateManager.SetActiveSlot(1);
                }
                else if (sl_num == 0)
                {
                    XtraMessageBox.Show(CaptionHelper.GetLocalizedText(@"Messages", @"NoSlots"),"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ok = false;
                }
                else
                {
                    XtraInputBoxArgs args = new XtraInputBoxArgs();
                    args.Caption = "Odabir mjesta s certifikatima";
                    args.Prompt = "Mjesto";
                    args.DefaultButtonIndex = 0;
                    ComboBoxEdit editor = new ComboBoxEdit();
                    editor.Properties.Items.AddRange(slotz);
                    editor.SelectedIndex = 0;
                    args.Editor = editor;
                    var result = XtraInputBox.Show(args);

                    if (result != null)
                    {
                        // The slot is found by substring match on the chosen text. Picking the
                        // second of three entries gives nslot 1, SetActiveSlot(2), and
                        // GetSlots()[1] for the PIN check.
                        int nslot = Array.FindIndex(slotz, row => row.Contains(result.ToString()));
                        g2bClient.certificateManager.SetActiveSlot(nslot + 1);
                        activeSlot = nslot;
                    }
                    else
                    {
                        // Cancelling the slot dialog ends the flow without logging in.
                        ok = false;
                    }
                }
            }
            else
            {
                ok = false;
            }

            // ok turns false when no provider, storage or slot is available, or the slot dialog
            // was cancelled.
            if (ok)
            {
                // A session is opened on the active slot before the login state is checked.
                g2bClient.certificateManager.OpenSession();
                if (!g2bClient.certificateManager.IsLoggedIn())
                {
                    // PIN need and login state are read from the slot that was made active.
                    int slot_no = activeSlot;
                    TElPKCS11SlotInfo SlotInfo = g2bClient.certificateManager.GetSlots()[slot_no];
                    bool pug = SlotInfo.PinNeeded();
                    // At most two login attempts are made. The second runs only when the first
                    // failed with the PKCS#11 PIN-length error while no PIN had been asked for,
                    // and that attempt prompts for one.
                    for (int i = 0; i < 2; i++)
                    {
                        if (pug == true)
                        {
                            string strpin = XtraInputBox.Show("Enter PIN", "PIN for certificate", "");
                            // An empty PIN is reported, but login is still attempted without
                            // setting a PIN.
                            if (!string.IsNullOrEmpty(strpin))
                            {
                                g2bClient.certificateManager.SetPin(strpin);
                            }
                            else
                            {
                                XtraMessageBox.Show(CaptionHelper.GetLocalizedText(@"Messages", @"NoPin") + Environment.NewLine,"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        try
                        {
                            g2bClient.certificateManager.LoginToCertStorage();
                            // loggedin mirrors the slot's LoggedIn state after the call, so a
                            // login that returns without error can still leave it false.
                            loggedin = SlotInfo.LoggedIn;
                        }
                        catch (Exception excep)
                        {
                            if (excep.Message.Contains("CKR_PIN_LEN_RANGE"))
                            {
                                if (pug != true)
                                {
                                    pug = true;
                                    continue;
                                }
                            }
                            // Any other error, or the PIN-length error after a PIN was already
                            // asked for, is shown and then rethrown to the caller.
                            XtraMessageBox.Show(CaptionHelper.GetLocalizedText(@"Messages", @"NoCertificateProvider") + Environment.NewLine + "(" + excep.Message + ")", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            throw excep;
                        }
                        // Reached after a login that did not throw, so the loop ends after one
                        // pass unless the retry above ran.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no signing certificate has been chosen. Otherwise the input is rewound
        /// so the signer reads the whole document, and the signer's output is cast to MemoryStream.
        /// </summary>
        public static MemoryStream SignMessage(MemoryStream mess)
        {
            MemoryStream SignedMessage = null;
            if (signingcert != null)
            {
                Signer signer = g2bClient.signer;
                signer.Signingcert = signingcert;
                mess.Seek(0, SeekOrigin.Begin);
                SignedMessage =  (MemoryStream)signer.Signg2bDocument(mess);
            }
            return SignedMessage;
        }

        public static bool ValidateMessageSign(MemoryStream mess)
        {
            Signer signer = g2bClient.signer;
            // The stream is rewound first, so the check covers the whole stream wherever the
            // caller left its position.
            mess.Seek(0, SeekOrigin.Begin);
            return signer.ValidateSignature(mess);
        }

        public static void SetSSLCertificate()
        {
            if (!loggedin)
            {
                SetCertificateProvider();
            }

            // Works like the signing selection, but candidates are certificates whose key usage
            // allows key encipherment, and the choice is handed to the connector for HTTPS calls.
            if (loggedin && SSLCert == null && loggedin)
            {
                g2bClient.certificateManager.GetStorage();

                string strCertek;
                var certscol = g2bClient.certificateManager.GetCertificates().Where(n => n.Extensions.KeyUsage.KeyEncipherment);

                switch (certscol.Count())
                {
                    case 0:
                        break;
                    case 1:
                        SSLCert = certscol.First();
                        break;
                    default:
                        XtraInputBoxArgs args = new XtraInputBoxArgs();
                        args.Caption = "Odabir pristupnog certifikata";
                        args.Prompt = "Certifikat";
                        args.DefaultButtonIndex = 0;
                        ComboBoxEdit editor = new ComboBoxEdit();
                        editor.Properties.Items.Clear();
                        foreach (var item in certscol)
                        {
                            strCertek = string.Format("CN={0} O={1} SN={2}", item.SubjectName.CommonName, item.SubjectName.Organization, BitConverter.ToString(item.SerialNumber));
                            editor.Properties.Items.Add(strCertek);
                        }
                        editor.SelectedIndex = 0;
                        args.Editor = editor;
                        var selected = XtraInputBox.Show(args);

                        if (selected != null)
                        {
                            foreach (var certitem in certscol)
                            {
                                strCertek = string.Format("CN={0} O={1} SN={2}", certitem.SubjectName.CommonName, certitem.SubjectName.Organization, BitConverter.ToString(certitem.SerialNumber));
                                if (selected.ToString() == strCertek)
                                {
                                    SSLCert = certitem;
                                }

                            }
                        }

                        break;
                }
            }

        }

        /// <summary>
        /// Returns a result with all fields null when no SSL certificate or configuration is set;
        /// otherwise it posts the signed document.
        /// </summary>
        public static CustomsG2BResult SendMessage(MemoryStream signedmess, CustomsG2BAuthenticationdata g2bAuthData)
        {
            CustomsG2BResult response = new CustomsG2BResult();

            if (SSLCert != null)
            {
                customsg2bclient.Connector con = g2bClient.connector;
                con.SSLCert = SSLCert;
                if (g2bConfnode != null)
                {
                    // The service URL is split into scheme, host, port text and path; for an https
                    // URL with no explicit port, Uri.Port is 443, so "443" is passed.
                    con.doSetServiceData(g2bConfnode.ServiceUrl.Scheme, g2bConfnode.ServiceUrl.Host, g2bConfnode.ServiceUrl.Port.ToString(), g2bConfnode.ServiceUrl.AbsolutePath);
                    // Trader data goes in the order TraderId, CustomsAppId, TraderAppId;
                    // DelegatorId is not passed.
                    con.doSetTraderData(g2bAuthData.TraderId, g2bAuthData.CustomsAppId, g2bAuthData.TraderAppId);
                    // Rewound so the connector sends the document from its start.
                    signedmess.Seek(0, SeekOrigin.Begin);
                    con.dosendDocument(signedmess);
                    // Status, headers and bodies are read back from the shared connector right
                    // after the call.
                    response.ServerStatusCode = con.getServerStatusCode();
                    response.ServerReasonPhrase = con.getServerReasonPhrase();
                    response.RequestBody = con.RequestBody;
                    response.RequestHeaders = con.RequestHeaders;
                    response.ResponseHeaders = con.ResponseHeaders;
                    response.ResponseBody = con.ResponseBody;
                } 
            }
            return response;
        }


        /// <summary>
        /// Fetches one document by its id, passed as the GUID's default hyphenated text, with the
        /// same preconditions and result shape as SendMessage.
        /// </summary>
        public static CustomsG2BResult ReceiveMessage(Guid DocUuid, CustomsG2BAuthenticationdata g2bAuthData)
        {
            CustomsG2BResult response = new CustomsG2BResult();

            if (SSLCert != null)
            {
                customsg2bclient.Connector con = g2bClient.connector;
                con.SSLCert = SSLCert;
                if (g2bConfnode != null)
                {
                    con.doSetServiceData(g2bConfnode.ServiceUrl.Scheme, g2bConfnode.ServiceUrl.Host, g2bConfnode.ServiceUrl.Port.ToString(), g2bConfnode.ServiceUrl.AbsolutePath);
                    con.doSetTraderData(g2bAuthData.TraderId, g2bAuthData.CustomsAppId, g2bAuthData.TraderAppId);
                    con.dogetDocument(DocUuid.ToString());
                    response.ServerStatusCode = con.getServerStatusCode();
                    response.ServerReasonPhrase = con.getServerReasonPhrase();
                    response.RequestBody = con.RequestBody;
                    response.RequestHeaders = con.RequestHeaders;
                    response.ResponseHeaders = con.ResponseHeaders;
                    response.ResponseBody = con.ResponseBody;
                }
            }
            return response;
        }


        /// <summary>
        /// Unlike SendMessage, this also configures the GS1 URL and hands the caller's header
        /// dictionary to the connector before uploading.
        /// </summary>
        public static CustomsG2BResult UploadMessage(MemoryStream signedmess, CustomsG2BAuthenticationdata g2bAuthData, Dictionary<string, string> hdr)
        {
            CustomsG2BResult response = new CustomsG2BResult();

            if (SSLCert != null)
            {
                customsg2bclient.Connector con = g2bClient.connector;
                con.SSLCert = SSLCert;
                if (g2bConfnode != null)
                {
                    con.doSetServiceData(g2bConfnode.ServiceUrl.Scheme, g2bConfnode.ServiceUrl.Host, g2bConfnode.ServiceUrl.Port.ToString(), g2bConfnode.ServiceUrl.AbsolutePath);
                    con.doSetServiceGS1Data(g2bConfnode.ServiceGS1Url.Scheme, g2bConfnode.ServiceGS1Url.Host, g2bConfnode.ServiceGS1Url.Port.ToString(), g2bConfnode.ServiceGS1Url.AbsolutePath);
                    con.doSetTraderData(g2bAuthData.TraderId, g2bAuthData.CustomsAppId, g2bAuthData.TraderAppId);
                    signedmess.Seek(0, SeekOrigin.Begin);
                    // The header dictionary is set after the stream is rewound and before the
                    // upload call.
                    con.doSetGS1MsgHeaderData(hdr);
                    con.douploadDocument(signedmess);
                    response.ServerStatusCode = con.getServerStatusCode();
                    response.ServerReasonPhrase = con.getServerReasonPhrase();
                    response.RequestBody = con.RequestBody;
                    response.RequestHeaders = con.RequestHeaders;
                    response.ResponseHeaders = con.ResponseHeaders;
                    response.ResponseBody = con.ResponseBody;
                }
            }
            return response;
        }

        /// <summary>
        /// Lists new incoming messages by passing an empty id to the string overload.
        /// </summary>
        public static List<InteractiveXafCustomsG2BClient.MsgInfo> listIncomingMessages(CustomsG2BAuthenticationdata g2bAuthData)
        {
            return listIncomingMessages("", g2bAuthData);
        }

        /// <summary>
        /// Lists by one document id, formatted with Guid.ToString.
        /// </summary>
        static internal List<InteractiveXafCustomsG2BClient.MsgInfo> listIncomingMessages(Guid DocUuid, CustomsG2BAuthenticationdata g2bAuthData)
        {
            return listIncomingMessages(DocUuid.ToString(), g2bAuthData);
        }

        /// <summary>
        /// A non-blank id is sent with "A", otherwise an empty id with "N". Only a 200 response in
        /// MTOM or multipart form fills the list; every other outcome returns it empty.
        /// </summary>
        static internal List<InteractiveXafCustomsG2BClient.MsgInfo> listIncomingMessages(string DocUuid, CustomsG2BAuthenticationdata g2bAuthData)
        {
            List<InteractiveXafCustomsG2BClient.MsgInfo> MsgList = new List<InteractiveXafCustomsG2BClient.MsgInfo>();

            if (SSLCert != null)
            {
                customsg2bclient.Connector con = g2bClient.connector;
                con.SSLCert = SSLCert;
                if (g2bConfnode != null)
                {
                    con.doSetServiceData(g2bConfnode.ServiceUrl.Scheme, g2bConfnode.ServiceUrl.Host, g2bConfnode.ServiceUrl.Port.ToString(), g2bConfnode.ServiceUrl.AbsolutePath);
                    con.doSetTraderData(g2bAuthData.TraderId, g2bAuthData.CustomsAppId, g2bAuthData.TraderAppId);
                    if (!String.IsNullOrWhiteSpace(DocUuid))
                    {
                        con.dolistMsgBox(DocUuid, "A");
                    }
                    else
                    {
                        con.dolistMsgBox("", "N");
                    }
                    // The status is compared as text, so only exactly "200" counts.
                    if (con.getServerStatusCode() == "200")
                    {

                        using (var ms = new MemoryStream())
                        {
                            //read the body
                            //first read the soap headers
                            string[] headerelements = con.ResponseHeaders.Where(x => x.Contains(":")).ToArray();

                            // Header lines containing a colon are rejoined with CRLF, and the raw
                            // body is appended after them, so the MIME helpers can read headers
                            // and body from one stream.
                            StringBuilder sb = new StringBuilder();

                            foreach (string hdr in headerelements)
                            {
                                if (hdr.Contains(":"))
                                {
                                    sb.Append(hdr).Append("\r\n");
                                }
                            }

                            byte[] msg = Encoding.UTF8.GetBytes(sb.ToString());
                            ms.Write(msg, 0, msg.Length);
                            //then the body
                            msg = con.ResponseBody.ToArray();
                            ms.Write(msg, 0, msg.Length);

                            // MTOM is checked before plain multipart, and the decoded XML is
                            // parsed for message entries; a decoding exception propagates to the
                            // caller.
                            if (utils.MIME.GetIsMTOM(headerelements))
                            {
                                try
                                {
                                    ms.Seek(0, SeekOrigin.Begin);
                                    // Rewound because writing left the position at the end of the
                                    // stream.
                                    MsgList = GetIncomingMessagesUuid(utils.MIME.DecodeMTOM(ms));
                                }
                                catch (Exception excep)
                                {
                                    throw excep;
                                }                            
                            }
                            else if (utils.MIME.GetIsMultipart(headerelements))
                            {
                                //get the first (message) part of the response

                                MsgList = GetIncomingMessagesUuid(utils.MIME.GetFirstMessage(ms, headerelements));
                            }
                            else
                            {
                                //this might be a stand-alone (nonMTOM) message
                                string response = Encoding.UTF8.GetString(utils.MIME.GetMessageBody(ms).ToArray());                       
                            }



                        }

                    }
                    else
                    {
                        string requq = Encoding.UTF8.GetString(con.RequestBody.ToArray());
                        string res = Encoding.UTF8.GetString(con.ResponseBody.ToArray());
                    } 
                }
            }
            return MsgList;
        }

        /// <summary>
        /// Acknowledges one message when the id is non-blank; the connector writes its status text
        /// into infostatus. The returned list is created empty, and nothing here adds to it.
        /// </summary>
        static internal List<InteractiveXafCustomsG2BClient.MsgInfo> AcknowledgeMessage(string DocUuid, CustomsG2BAuthenticationdata g2bAuthData)
        {
            string infostatus = "";
            List<InteractiveXafCustomsG2BClient.MsgInfo> MsgList = new List<InteractiveXafCustomsG2BClient.MsgInfo>();
            if (SSLCert != null)
            {
                customsg2bclient.Connector con = g2bClient.connector;
                con.SSLCert = SSLCert;
                if (g2bConfnode != null)
                {
                    con.doSetServiceData(g2bConfnode.ServiceUrl.Scheme, g2bConfnode.ServiceUrl.Host, g2bConfnode.ServiceUrl.Port.ToString(), g2bConfnode.ServiceUrl.AbsolutePath);
                    con.doSetTraderData(g2bAuthData.TraderId, g2bAuthData.CustomsAppId, g2bAuthData.TraderAppId);
                    if (!String.IsNullOrWhiteSpace(DocUuid))
                        {
                            con.doacknowledge(DocUuid, ref infostatus);

                        }
                }
            }
            return MsgList;
        }

        /// <summary>
        /// Encodes the XML text as UTF-8 and parses it with the stream overload.
        /// </summary>
        public static List<InteractiveXafCustomsG2BClient.MsgInfo> GetIncomingMessagesUuid (string mess)
        {
           return GetIncomingMessagesUuid (new MemoryStream(Encoding.UTF8.GetBytes(mess)));
        }

        /// <summary>
        /// Reads a list-messages SOAP response forward-only. It enters the envelope, skips to the
        /// body and the response element, then expects AppId, TraderId and TraderAppId as
        /// consecutive elements before MsgList.
        /// </summary>
        public static List<InteractiveXafCustomsG2BClient.MsgInfo> GetIncomingMessagesUuid(MemoryStream ms)
        {
            List<InteractiveXafCustomsG2BClient.MsgInfo> MsgList = new List<InteractiveXafCustomsG2BClient.MsgInfo>();

            try
            {
                ms.Seek(0, SeekOrigin.Begin);

                // Namespaces of the SOAP 1.2 envelope and of the service's response element.
                string SOAP = "http://www.w3.org/2003/05/soap-envelope";
                string Mrb = "http://www.carina.hr/B2GService/types/v1.0.0#";

                //Create variables to hold data while we process
                InteractiveXafCustomsG2BClient.MsgInfo newMsg = null;


                //Allows us to ignore comments and white space
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                settings.IgnoreWhitespace = true;

                using (XmlReader tr = XmlReader.Create(ms, settings))
                {


                    tr.MoveToContent();
                    // ReadStartElement requires the root to be a SOAP 1.2 Envelope; anything else
                    // throws and ends in the catch below.
                    tr.ReadStartElement("Envelope", SOAP);
                    tr.ReadToFollowing("Body", SOAP);
                    tr.ReadToFollowing("listMsgBoxResponse", Mrb);

                    tr.ReadToFollowing("AppId", "");
                    // ReadElementContentAsString moves past the element it reads, so the three ids
                    // must appear in exactly this order.
                    var AppIdpom = tr.ReadElementContentAsString("AppId", "");
                    var TraderIdpom = tr.ReadElementContentAsString("TraderId", "");
                    var TraderAppIdpom = tr.ReadElementContentAsString("TraderAppId", "");


                    tr.ReadStartElement("MsgList");


                    // Entries are read only if the reader now stands on a non-empty MsgInfo
                    // element.
                    if (!tr.IsEmptyElement)
                    {
                        if (tr.LocalName == "MsgInfo")
                        {
                            do
                            {
                                tr.ReadStartElement("MsgInfo");

                                newMsg = new InteractiveXafCustomsG2BClient.MsgInfo();
                                // Each entry needs DocUuid, CorId, DocType and ReceiveTimestamp in
                                // that order; Guid.Parse throws on text that is not a GUID.
                                newMsg.DocUuid = Guid.Parse(tr.ReadElementContentAsString("DocUuid", ""));
                                newMsg.CorId = Guid.Parse(tr.ReadElementContentAsString("CorId", ""));
                                newMsg.DocType = tr.ReadElementContentAsString("DocType", "");
                                newMsg.ReceiveTimestamp = tr.ReadElementContentAsDateTime("ReceiveTimestamp", "");
                                // ReadToFollowing then jumps to the next MsgInfo anywhere later in
                                // the document, and the loop ends when none is left.
                                MsgList.Add(newMsg);

                            } while (tr.ReadToFollowing("MsgInfo"));
                        }
                    }
                            
                        
                }

            }
            catch (Exception excep)
            {
                // Any parse error is logged, and the entries read before it are returned, so a
                // malformed response yields a partial or empty list instead of an exception.
                DevExpress.Persistent.Base.Tracing.Tracer.LogError (string.Format("GetIncomingMessagesUuid {0}", excep));
            } 
            return MsgList;
        }

    }
}
