using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using lit.Module.Base;
using lit.Module.BusinessObjects;
using lit.Module.Settings;

namespace lit.Module.Controllers
{
    /// <summary>
    /// The customs G2B exchange as the controllers use it, over InteractiveCustomsG2BClient: the
    /// service addresses come from the active model configuration, every message sent or received
    /// is stored as CustomsG2BMessages. A sent message's CorId is the declaration's Oid, a reply's
    /// CorId is the DocUuid of the message it answers.
    /// </summary>
    public static partial class InteractiveXafCustomsG2BClient
    {
        static bool initialized;

        /// <summary>
        /// Builds the message; the serializer takes the message type, data, delegator id and trader
        /// message id.
        /// </summary>
        public static MemoryStream serialize_msg<T>(string msgType, string delegatorId, string traderMsgId, T data, Func<string, T, string, string, MemoryStream> serializer)
        {
            return serializer(msgType, data, delegatorId, traderMsgId);
        }

        public static CustomsG2BMessages send_msg<T>(string msgType, string appId, string traderId, Guid corId, View view, XafApplication application, T data, Func<string, T, string, string, MemoryStream> serializer)
        {
            return send_msg(msgType, appId, traderId, "", "", corId, view, application, data, serializer);
        }

        /// <summary>
        /// Serializes, signs and sends the message, and stores it with the service's answer. An
        /// empty trader message id gets a new one.
        /// </summary>
        public static CustomsG2BMessages send_msg<T>(string msgType, string appId, string traderId, string delegatorId, string traderMsgId, Guid corId, View view, XafApplication application, T data, Func<string, T, string, string, MemoryStream> serializer)
        {
            if (string.IsNullOrWhiteSpace(traderMsgId))
                traderMsgId = Guid.NewGuid().ToString();
            using (MemoryStream msg = serialize_msg(msgType, delegatorId, traderMsgId, data, serializer))
            {
                CustomsG2BAuthenticationdata auth = Connect(application, appId, traderId, delegatorId);
                MemoryStream signed = InteractiveCustomsG2BClient.SignMessage(msg);
                CustomsG2BResult result = signed == null ? new CustomsG2BResult() : InteractiveCustomsG2BClient.SendMessage(signed, auth);
                return Store(application, result, corId, (signed ?? msg).ToArray());
            }
        }

        /// <summary>
        /// Uploads the message to the GS1 address with the given X-CURH-G2B-* headers; document
        /// receives the bytes uploaded (signed when sign is set).
        /// </summary>
        public static CustomsG2BMessages upload_msg<T>(string msgType, string appId, string traderId, string delegatorId, string traderMsgId, Guid corId, Dictionary<string, string> headers, View view, XafApplication application, T data, Func<string, T, string, string, MemoryStream> serializer, out byte[] document, bool sign)
        {
            using (MemoryStream msg = serialize_msg(msgType, delegatorId, traderMsgId, data, serializer))
            {
                CustomsG2BAuthenticationdata auth = Connect(application, appId, traderId, delegatorId);
                MemoryStream upload = (sign ? InteractiveCustomsG2BClient.SignMessage(msg) : null) ?? msg;
                document = upload.ToArray();
                return Store(application, InteractiveCustomsG2BClient.UploadMessage(upload, auth, headers), corId, document);
            }
        }

        /// <summary>
        /// Receives the replies to the messages sent for the given declarations (CorId of the sent
        /// message).
        /// </summary>
        public static List<CustomsG2BMessages> recv_sel(string appId, Guid[] corIds, View view, XafApplication application)
        {
            CustomsG2BAuthenticationdata auth = Connect(application, appId, TraderId(), "");
            IObjectSpace os = application.CreateObjectSpace(typeof(CustomsG2BMessages));
            var sent = os.GetObjects<CustomsG2BMessages>(new InOperator("CorId", corIds)).Where(m => m.DocUuid != Guid.Empty && m.DocUuid != m.CorId).Select(m => m.DocUuid).ToList();
            return Receive(os, auth, sent.SelectMany(d => InteractiveCustomsG2BClient.listIncomingMessages(d, auth)).ToList(), null);
        }

        /// <summary>
        /// Receives the replies to one sent message.
        /// </summary>
        public static List<CustomsG2BMessages> recv_sel<T>(string appId, Guid docUuid, View view, XafApplication application)
        {
            CustomsG2BAuthenticationdata auth = Connect(application, appId, TraderId(), "");
            return Receive(application.CreateObjectSpace(typeof(CustomsG2BMessages)), auth, InteractiveCustomsG2BClient.listIncomingMessages(docUuid, auth), null);
        }

        /// <summary>
        /// Receives every new message of the message box.
        /// </summary>
        public static List<CustomsG2BMessages> recv_all(string appId, View view, XafApplication application, ICustomsRecvG2BMessagesProgress progress)
        {
            CustomsG2BAuthenticationdata auth = Connect(application, appId, TraderId(), "");
            List<MsgInfo> list = InteractiveCustomsG2BClient.listIncomingMessages(auth);
            progress.NumberOfMessagesToProcess = list.Count;
            progress.NumberOfMessagesProcessed = 0;
            progress.Start();
            try
            {
                return Receive(application.CreateObjectSpace(typeof(CustomsG2BMessages)), auth, list, progress);
            }
            finally
            {
                progress.Stop();
            }
        }

        /// <summary>
        /// Marks a received message as read in the message box and in the stored message.
        /// </summary>
        public static void acknowledge_msg(CustomsG2BMessages msg, XafApplication application)
        {
            CustomsG2BAuthenticationdata auth = Connect(application, msg.Subsystem?.Code, TraderId(), "");
            InteractiveCustomsG2BClient.AcknowledgeMessage(msg.DocUuid.ToString(), auth);
            msg.AcknowledgeStatus = true;
        }

        /// <summary>
        /// Fetches and stores each listed message not stored yet; returns all listed messages.
        /// </summary>
        static List<CustomsG2BMessages> Receive(IObjectSpace os, CustomsG2BAuthenticationdata auth, List<MsgInfo> list, ICustomsRecvG2BMessagesProgress progress)
        {
            var received = new List<CustomsG2BMessages>();
            foreach (MsgInfo info in list)
            {
                CustomsG2BMessages msg = os.FindObject<CustomsG2BMessages>(new BinaryOperator("DocUuid", info.DocUuid));
                if (msg == null)
                {
                    msg = os.CreateObject<CustomsG2BMessages>();
                    msg.DocUuid = info.DocUuid;
                    msg.PreparedOn = info.ReceiveTimestamp.ToUniversalTime();
                    Fill(msg, InteractiveCustomsG2BClient.ReceiveMessage(info.DocUuid, auth), info.CorId, null);
                }
                received.Add(msg);
                if (progress != null)
                    progress.NumberOfMessagesProcessed++;
            }
            os.CommitChanges();
            return received;
        }

        static CustomsG2BMessages Store(XafApplication application, CustomsG2BResult result, Guid corId, byte[] message)
        {
            IObjectSpace os = application.CreateObjectSpace(typeof(CustomsG2BMessages));
            CustomsG2BMessages msg = os.CreateObject<CustomsG2BMessages>();
            msg.PreparedOn = DateTime.UtcNow;
            Fill(msg, result, corId, message);
            os.CommitChanges();
            if (msg.Status != AcceptanceStatus.Accepted)
                application.ShowViewStrategy.ShowMessage(new MessageOptions { Message = string.Format("G2B: {0} {1} {2}", result.ServerStatusCode, result.ServerReasonPhrase, msg.RejectionReason), Type = InformationType.Error });
            return msg;
        }

        /// <summary>
        /// Keeps the exchange and reads status, ids, type and subsystem from it as Repair does.
        /// </summary>
        static void Fill(CustomsG2BMessages msg, CustomsG2BResult result, Guid corId, byte[] message)
        {
            msg.CorId = corId;
            msg.Message = message;
            msg.Statusmessage = result.ServerReasonPhrase;
            msg.RequestHeaders = result.RequestHeaders == null ? null : string.Join("\r\n", result.RequestHeaders);
            msg.RequestBody = result.RequestBody?.ToArray();
            msg.ResponseHeaders = result.ResponseHeaders == null ? null : string.Join("\r\n", result.ResponseHeaders);
            msg.ResponseBody = result.ResponseBody?.ToArray();
            msg.ProcessResponse();
            msg.ProcessMessage();
        }

        /// <summary>
        /// Sets up the client once, points it at the active configuration of the model and picks
        /// the certificates (prompting where the client does).
        /// </summary>
        static CustomsG2BAuthenticationdata Connect(XafApplication application, string appId, string traderId, string delegatorId)
        {
            if (!initialized)
            {
                InteractiveCustomsG2BClient.Init();
                initialized = true;
            }
            IModelCustomsG2BConfigurationNode conf = ((IModelCustomsG2BExtension)((IModelSettingsExtension)application.Model).Settings).Customsg2b.Configurations.ActiveConfiguration;
            InteractiveCustomsG2BClient.SetConfiguration(conf.ServiceUrl, conf.ServiceGS1Url, conf.TestIndicator);
            InteractiveCustomsG2BClient.SetSigningCertificate();
            InteractiveCustomsG2BClient.SetSSLCertificate();
            return new CustomsG2BAuthenticationdata(application.ApplicationName, appId, traderId, delegatorId);
        }

        static string TraderId()
        {
            return litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.EORI;
        }
    }
}
