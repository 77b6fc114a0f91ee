/*
 * An end-to-end test runs against the customs message service that Start and Send set up. It reads
 * the mailbox into stored messages, acknowledges the reply to the sent message, and then checks
 * the acknowledgement three ways: in the database, in the list's grid, and in a fresh listing from
 * the service.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.INST;
using lit.Module.Win.Controllers;
using Xunit;

namespace lit.Tests
{
    [Collection("G2B client")]
    public partial class CustomsG2BInteractiveTests
    {
        /// <summary>COM-MSG-READACK: "Read messages" stores the replies of the message box; "Mark as read" acknowledges
        /// one to the customs service, which then no longer lists it; the list's grid shows it read at once.</summary>
        [Fact]
        public void ReadMessagesStoresTheReplyAndMarkAsReadAcknowledgesIt()
        {
            Guid returnOid;
            XafApplication app = Start(out returnOid);
            CustomsG2BMessages sent = Send(app, returnOid);
            IObjectSpace os = app.CreateObjectSpace(typeof(CustomsG2BSubsystems));
            // The subsystem code ISA is created so that reading and the later recv_all call have a
            // subsystem with that code.
            os.CreateObject<CustomsG2BSubsystems>().Code = "ISA";
            os.CommitChanges();
            Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            ListView list = app.CreateListView(typeof(CustomsG2BMessages), true);
            window.SetView(list);
            // Controls are created so that the grid exists for the read-state check at the end.
            list.CreateControls();
            var actions = window.GetController<CustomsG2BControler>();
            var read = (SimpleAction)actions.Actions.First(a => a.Id == "readMessages");

            read.DoExecute();
            // The reply is matched to the sent message through its CorId, which must equal the
            // sent DocUuid.
            CustomsG2BMessages reply = list.ObjectSpace.GetObjects<CustomsG2BMessages>().Single(m => m.CorId == sent.DocUuid);
            Assert.False(reply.AcknowledgeStatus);
            list.CurrentObject = reply;
            ((SimpleAction)actions.Actions.First(a => a.Id == "acknowledge")).DoExecute();

            // A new object space reads from the database, so this proves the acknowledgement was
            // committed.
            Assert.True(app.CreateObjectSpace(typeof(CustomsG2BMessages)).GetObjectByKey<CustomsG2BMessages>(reply.Oid).AcknowledgeStatus);
            var grid = ((System.Windows.Forms.Control)list.Editor.Control).Controls.OfType<System.Windows.Forms.DataGridView>().Single();
            // The grid cell is read without reloading the list, so the row must already show the
            // message as read.
            Assert.Equal(true, grid["AcknowledgeStatus", list.CollectionSource.List.IndexOf(reply)].Value);
            var listed = lit.Module.Controllers.InteractiveXafCustomsG2BClient.recv_all("ISA", list, app, new lit.Module.Win.Utils.ProgressNotifier());
            Assert.DoesNotContain(listed, m => m.DocUuid == reply.DocUuid);
        }
    }
}
