/*
 * Adds a two-item G2B action to views of GSIRequestShipment objects. The action either submits the
 * selected shipment to the GSI service or writes it to an XML file. Both paths load the one
 * selected shipment into a fresh object space, generate its XML into memory and run schema
 * validation on it. Sending first shows a tree preview and, when the service reports no errors,
 * stores the returned request id as GSIReferenceNumber and commits it. After that the action's
 * target criteria make it unavailable for that shipment, because the action applies only where the
 * reference number is empty.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Xpo;
using DevExpress.LookAndFeel;
using DevExpress.ExpressApp.Utils;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.GSI;
using lit.Module.Clients;
using lit.Module.Generators;
using lit.Module.Win.Forms;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Schema;
using lit.Module.Processors.GSI;

namespace lit.Module.Win.Controllers.GSI;
public class GSIController : ViewController
{
    private IContainer components;
    private SingleChoiceAction g2b;

    public GSIController() => InitializeComponent();

    protected override void OnActivated() => base.OnActivated();

    protected override void OnViewControlsCreated() => base.OnViewControlsCreated();

    protected override void OnDeactivated() => base.OnDeactivated();

    /// <summary>
    /// The Id of the item the user picked chooses the branch; any other Id only shows the item's
    /// caption and Id in a message.
    /// </summary>
    private void g2b_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
    {
        // Unsaved edits would be missing from the fresh object space used below, so the user must
        // save first.
        if (View.ObjectSpace.IsModified)
        {
            XtraMessageBox.Show(UserLookAndFeel.Default, "Snimite promijene prije nastavka!");
            return;
        }

        // When the selection is not exactly one object, a message is shown and the switch is
        // skipped, but the object space below is still created.
        var checkSelectedObjectCount = true;
        if (e.SelectedObjects.Count != 1)
        {
            XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
            checkSelectedObjectCount = false;
        }
        else if (e.SelectedObjects.Count == 0)
        {
            XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
            checkSelectedObjectCount = false;
        }

        GSIRequestShipment gsiRequestShipment;
        // A separate object space keeps the reference-number commit apart from the view's own
        // object space.
        var GSIRequestShipmentObjectSpace = this.Application.CreateObjectSpace(typeof(GSIRequestShipment));

        var company = litModule.CurrentUserBusinessEnvironmentObject;

        if (checkSelectedObjectCount)
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "SEND":

                    gsiRequestShipment = (GSIRequestShipment)GSIRequestShipmentObjectSpace.GetObject(e.SelectedObjects[0]);

                    GSIClient client = new();
                    SendG2bPreviewAndSendForm sendPreview = new();
                    using (MemoryStream ms = new())
                    {
                        GSIRequestGenerator.GenXml(gsiRequestShipment, ms);
                        // Generating the XML leaves the position at the end of the stream, so it
                        // is rewound before validation and again before the preview reads it.
                        ms.Position = 0;
                        // The validator returns blank text when the XML passes; any other text is
                        // the list of failures, which is shown in a dialog, and nothing is sent.
                        var testFails = new GSIMessageShemaValidator().check("", ms);
                        if (!string.IsNullOrWhiteSpace(testFails))
                        {
                            ShowXmlValidationResults showXmlValidationResults = new(testFails);
                            showXmlValidationResults.ShowDialog();
                            return;
                        }
                        ms.Position = 0;
                        SendG2bPreviewAndSendForm.treeView_Load(sendPreview.treeView1, ms);
                        sendPreview.treeView1.ExpandAll();
                        sendPreview.ShowDialog();
                        // Closing the preview without choosing Send leaves Action at None, and
                        // nothing is sent.
                        switch (sendPreview.Action)
                        {
                            case SendG2bPreviewAndSendFormActions.None: break;
                            case SendG2bPreviewAndSendFormActions.Send:
                                // The user name, password and test-mode flag come from the current
                                // user's company G2B data.
                                var response = client.SendGSIRequest(this.Application, ms, company.Company.G2BData.GSIUser, company.Company.G2BData.GSIPwd, company.Company.G2BData.GSIModeIsTest);
                                if (response is not null) {
                                    // On success the returned request id becomes the reference
                                    // number; once it is committed, the target criteria exclude
                                    // this shipment, so it cannot be sent a second time.
                                    if (!response.PredajZahtjevZaInspekcijskiNadzorResult.ImaGreske) {
                                        gsiRequestShipment.GSIReferenceNumber = response.PredajZahtjevZaInspekcijskiNadzorResult.IdZahtjeva.ToString();
                                        gsiRequestShipment.Save();
                                        GSIRequestShipmentObjectSpace.CommitChanges();
                                    }
                                    else {
                                        // Each error line is the error code padded to three digits
                                        // followed by its description; for example, code 7 is
                                        // shown as "007".
                                        XtraMessageBox.Show(
                                          string.Join(Environment.NewLine, response.PredajZahtjevZaInspekcijskiNadzorResult.ListaGresaka.Select(x => $"{x.KodGreske:000} {x.OpisGreske}").ToArray()),
                                          CaptionHelper.GetLocalizedText("Messages", "Errors in document") + Environment.NewLine,
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                                    }
                                }
                                break;
                        }
                    }
                    // Reloads the view so that it shows the newly stored reference number.
                    View.RefreshDataSource();
                    View.Refresh();
                    break;

                case "EXPORT":
                    string toFile = "";
                    using (XtraSaveFileDialog redXtraFileDialog = new())
                    {
                        redXtraFileDialog.CheckPathExists = true;
                        redXtraFileDialog.OverwritePrompt = true;
                        redXtraFileDialog.AddExtension = true;
                        redXtraFileDialog.DefaultExt = "xml";
                        var dialogResult = redXtraFileDialog.ShowDialog();
                        if (dialogResult == DialogResult.OK)
                        {
                            toFile = redXtraFileDialog.FileName;
                        }
                    }

                    // Cancelling the dialog leaves toFile empty, and the export ends here.
                    if (string.IsNullOrWhiteSpace(toFile))
                        return;

                    gsiRequestShipment = (GSIRequestShipment)GSIRequestShipmentObjectSpace.GetObject(e.SelectedObjects[0]);

                    client = new();
                    // The target file is created, replacing any existing file, before the XML is
                    // generated.
                    using (FileStream fileStream = new(toFile, FileMode.Create))
                    {
                        using (MemoryStream ms = new())
                        {
                            GSIRequestGenerator.GenXml(gsiRequestShipment, ms);
                            ms.Position = 0;

                            var testFails = new GSIMessageShemaValidator().check("", ms);
                            // Unlike SEND, validation failures are only displayed here; the XML is
                            // still written to the file afterwards.
                            if (!string.IsNullOrWhiteSpace(testFails))
                            {
                                ShowXmlValidationResults showXmlValidationResults = new (testFails);
                                showXmlValidationResults.ShowDialog();
                            }

                            ms.Position = 0;
                            ms.CopyTo(fileStream);
                        }
                    }

                    break;
                default:
                    XtraMessageBox.Show(string.Format("{0} ({1})",e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                    break;
            }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The item Ids "SEND" and "EXPORT" must match the cases in g2b_Execute. The criteria, checked
    /// in TrueForAll mode, make the action available only for shipments whose GSIReferenceNumber is
    /// empty, and the action needs exactly one selected object.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ChoiceActionItem sendItem = new ChoiceActionItem();
        ChoiceActionItem exportItem = new ChoiceActionItem();
        this.g2b = new SingleChoiceAction(this.components);
        // 
        // g2b
        // 
        this.g2b.ActionMeaning = ActionMeaning.Accept;
        this.g2b.Caption = "G2B";
        this.g2b.Category = "G2B";
        this.g2b.ConfirmationMessage = "Da li ste sigurni ?";
        this.g2b.Id = "fc857c40-8078-4617-a716-d1cb7d0a4d31";
        this.g2b.ImageName = "";
        sendItem.Caption = "Pošalji zahtjev";
        sendItem.Id = "SEND";
        sendItem.ImageName = "G2B_send-mail_plane";
        sendItem.Shortcut = null;
        sendItem.ToolTip = null;
        exportItem.Caption = "Izvezi u XML datoteku";
        exportItem.Id = "EXPORT";
        exportItem.ImageName = "Action_Export_ToXML";
        exportItem.Shortcut = null;
        exportItem.ToolTip = null;
        this.g2b.Items.Add(sendItem);
        this.g2b.Items.Add(exportItem);
        this.g2b.ItemType = SingleChoiceActionItemType.ItemIsOperation;
        this.g2b.PaintStyle = ActionItemPaintStyle.CaptionAndImage;
        this.g2b.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
        this.g2b.TargetObjectsCriteria = "IsNullOrEmpty(GSIReferenceNumber)";
        this.g2b.TargetObjectsCriteriaMode = TargetObjectsCriteriaMode.TrueForAll;
        this.g2b.ToolTip = "Slanje ili izvoz podataka u GSI";
        this.g2b.Execute += new SingleChoiceActionExecuteEventHandler(this.g2b_Execute);
        // 
        // GSIController
        // 
        this.Actions.Add(this.g2b);
        this.TargetObjectType = typeof(GSIRequestShipment);
    }
}
