/*
 * Drives an Intrastat return through the G2B client against the local customs server that the
 * class constructor starts. Start builds the application over a fresh in-memory database with the
 * G2B model made for server.Port. It creates the two INST message types, the own company (set as
 * the current business environment) and one return, and hands back the return's Oid. Send reloads
 * that return and posts it through InteractiveXafCustomsG2BClient.send_msg with
 * INSTMessageGenerator.SerializeToIR002 as the serializer. The tests then check the stored
 * message, the G2B messages popup of the Intrastat list, and the receive action of
 * WinINSTControler.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using lit.Module;
using lit.Module.Actions;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.INST;
using lit.Module.Controllers;
using lit.Module.Generators.INST;
using lit.Module.Win.Controllers;
using Xunit;

namespace lit.Tests
{
    /// <summary>
    /// INST-SEND / INST-RECV: an Intrastat return sent through the G2B client and its reply applied.
    /// </summary>
    public partial class CustomsG2BInteractiveTests
    {
        /// <summary>
        /// One value serves as VAT ID and EORI of every party and as the message sender; NatId is
        /// the same value without its first two characters.
        /// </summary>
        const string EORI = "HR12345678901";

        /// <summary>
        /// The application with the modules, the local server as the active configuration, the
        /// signing certificate as the PKCS#11 slot named in App.config (a PKCS#12 file without
        /// password), message types, the own company and one Intrastat return.
        /// </summary>
        XafApplication Start(out Guid returnOid)
        {
            string model = TestCertificate.G2BModel(server.Port);
            var app = new XafApplication { ApplicationName = "lit", ModelDifferencesFile = model, ObjectSpaceProvider = NewDatabase() };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            app.Setup();

            IObjectSpace os = app.CreateObjectSpace(typeof(Intrastat));
            // Code and Name are the first 6 and 5 characters, e.g. IR001A-MSG.INST gives IR001A
            // and IR001.
            foreach (string docType in new[] { "IR001A-MSG.INST", "IR905A-MSG.INST" })
            {
                var type = os.CreateObject<CustomsG2BMessageTypes>();
                type.DocType = docType;
                type.Code = docType.Substring(0, 6);
                type.Name = docType.Substring(0, 5);
            }
            var company = os.CreateObject<OurCompany>();
            company.BasicData = Party(os, "Tvrtka d.o.o.");
            os.CommitChanges();
            // A static property, so this company stays the current one for every application in
            // the process.
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company };

            var flow = os.CreateObject<IntrastatFlowOfGoods>();
            flow.Code = "1";
            var reportType = os.CreateObject<IntrastatReportType>();
            reportType.Code = "0";
            var inst = os.CreateObject<Intrastat>();
            inst.LookupFlowOfGoods = flow;
            inst.ReportType = reportType;
            inst.PSI = Party(os, "PSI d.o.o.");
            inst.ReferencePeriodYear = 2026;
            inst.ReferencePeriodMonth = 11;
            // A second commit stores the return, its lookups and the PSI party after the company
            // and types.
            os.CommitChanges();
            returnOid = inst.Oid;
            return app;
        }

        static Party Party(IObjectSpace os, string name)
        {
            var party = os.CreateObject<Party>();
            party.Name = name;
            party.VATID = EORI;
            party.EORI = EORI;
            party.NatId = EORI.Substring(2);
            party.StreetName = "Ulica";
            party.BuildingNumber = "1";
            party.CityName = "Zagreb";
            party.PostalZone = "10000";
            // Each call creates a new Country, so no two parties share one.
            party.Country = os.CreateObject<Country>();
            party.Country.Name = "Hrvatska";
            party.Country.a2Code = "HR";
            party.Country.n3Code = "191";
            return party;
        }

        static CustomsG2BMessages Send(XafApplication app, Guid returnOid)
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(Intrastat));
            // The return is loaded by Oid in a new object space, so the message is built from
            // committed data.
            var data = new IR002Data { declaration = os.GetObjectByKey<Intrastat>(returnOid), MessageSender = EORI };
            // Returns the stored CustomsG2BMessages record for this send.
            return InteractiveXafCustomsG2BClient.send_msg<IR002Data>("IR002A", "ISA", EORI, returnOid, null, app, data, INSTMessageGenerator.SerializeToIR002);
        }

        [Fact]
        public void IntrastatReturnIsSentAndListedAmongItsG2BMessages()
        {
            Guid returnOid;
            XafApplication app = Start(out returnOid);

            CustomsG2BMessages sent = Send(app, returnOid);

            // Accepted status and a non-empty DocUuid come from the server's answer; DeliveredOn
            // within the last five minutes shows it was set by this send.
            Assert.Equal(AcceptanceStatus.Accepted, sent.Status);
            Assert.NotEqual(Guid.Empty, sent.DocUuid);
            Assert.True(sent.DeliveredOn > DateTime.Now.AddMinutes(-5));
            Assert.Equal("IR001A-MSG.INST", sent.Type.DocType);
            ListView list = app.CreateListView(typeof(Intrastat), true);
            list.CurrentObject = list.ObjectSpace.GetObjectByKey<Intrastat>(returnOid);
            // The popup is filled as the ViewG2bMessages action fills it, with the return as the
            // list's current object.
            var popup = new CustomizePopupWindowParamsEventArgs(app, null);
            ViewG2bMessages.CustomizePopupWindowParams<Intrastat>(app, list, popup);
            var job = (CustomsG2BMessagesExchangeJobs)((DetailView)popup.View).CurrentObject;
            // Single: exactly one message is linked to the return, and it is the one just sent.
            Assert.Equal(sent.Oid, job.Messages.Single().Message.Oid);
        }

        [Fact]
        public void ReceivingTheReplyRegistersTheIntrastatReturn()
        {
            Guid returnOid;
            XafApplication app = Start(out returnOid);
            Send(app, returnOid);
            // A real window with the list view set on it makes the controller and its actions
            // available.
            Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            ListView list = app.CreateListView(typeof(Intrastat), true);
            window.SetView(list);
            list.CurrentObject = list.ObjectSpace.GetObjectByKey<Intrastat>(returnOid);

            var recv = (SingleChoiceAction)window.GetController<WinINSTControler>().Actions.First(a => a.Id == "recvINSTmsg");
            // The RECV_SEL item receives replies for the selected return.
            recv.DoExecute(recv.Items.First(i => i.Id == "RECV_SEL"));

            // A new object space reads the return as stored, so the checks see what the action
            // committed.
            Intrastat inst = app.CreateObjectSpace(typeof(Intrastat)).GetObjectByKey<Intrastat>(returnOid);
            Assert.False(string.IsNullOrWhiteSpace(inst.Registration?.RegistrationNumber));
            // The status code matches the IR905A reply type that follows an accepted IR001A.
            Assert.Equal("IR905", inst.CustomsStatus.StatusCode);
        }
    }
}
