/*
 * Fills the popup for viewing exchanged G2B messages. A non-persistent job object is created, and
 * its Messages are nodes for every message sent for the selected declaration, oldest first. Each
 * of those nodes holds nodes for the replies to it. The popup shows a detail view of that job. The
 * tree is only two levels deep: replies to replies are not loaded.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using lit.Module.BusinessObjects;

namespace lit.Module.Actions
{
    /// <summary>
    /// Content of the "View G2b Messages" popups: the messages sent for the selected declaration
    /// (CorId = its Oid), each with the replies to it (CorId = the sent message's DocUuid).
    /// </summary>
    public static class ViewG2bMessages
    {
        public static void CustomizePopupWindowParams<T>(XafApplication application, View view, CustomizePopupWindowParamsEventArgs e)
        {
            // Takes the first selected object and casts it to T, so it throws when nothing is
            // selected or the object is of another type.
            T declaration = (T)view.SelectedObjects[0];
            var os = (NonPersistentObjectSpace)application.CreateObjectSpace(typeof(CustomsG2BMessagesExchangeJobs));
            IObjectSpace messages = application.CreateObjectSpace(typeof(CustomsG2BMessages));
            // Attaching the persistent messages space lets the job's nodes hold
            // CustomsG2BMessages, and committing the job's space also commits this one.
            os.AdditionalObjectSpaces.Add(messages);
            os.AutoCommitAdditionalObjectSpaces = true;
            var job = os.CreateObject<CustomsG2BMessagesExchangeJobs>();
            job.Id = Guid.NewGuid();
            // The declaration's key is read from the view's own object space; the sent messages
            // are matched on it and ordered by PreparedOn.
            foreach (CustomsG2BMessages sent in messages.GetObjects<CustomsG2BMessages>(new BinaryOperator("CorId", view.ObjectSpace.GetKeyValue(declaration))).OrderBy(m => m.PreparedOn))
            {
                CustomsG2BMessagesExchangeJobMessage node = Node(sent, null);
                // Replies are looked up only for a sent message whose DocUuid is not Guid.Empty;
                // otherwise its node has no responses.
                if (sent.DocUuid != Guid.Empty)
                    foreach (CustomsG2BMessages reply in messages.GetObjects<CustomsG2BMessages>(new BinaryOperator("CorId", sent.DocUuid)).OrderBy(m => m.PreparedOn))
                        node.ResponseMessages.Add(Node(reply, node));
                job.Messages.Add(node);
            }
            e.View = application.CreateDetailView(os, job);
        }

        static CustomsG2BMessagesExchangeJobMessage Node(CustomsG2BMessages msg, CustomsG2BMessagesExchangeJobMessage parent)
        {
            // A top-level node gets a null parent. Times are copied from the messages' local-time
            // properties.
            return new CustomsG2BMessagesExchangeJobMessage { Message = msg, Type = msg.Type, AcceptanceStatus = msg.Status, PreparedOn = msg.PreparedOnLocalTime, DeliveredOn = msg.DeliveredOnLocalTime, ParentJobMessage = parent };
        }
    }
}
