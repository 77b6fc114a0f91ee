/*
 * Lets the user send, receive and view customs transit messages for declaration headers, and look
 * up TARIC measures for a consignment item. Each send path serializes the message, checks it
 * against its schema and shows the XML as a tree. The message is sent only if the user confirms
 * the preview. Amendments (IE013) and initial declarations (IE015) go straight through this path,
 * while invalidation (IE014) and non-arrival (IE141) first open a modal detail view whose
 * DialogController Accepting handler runs it. Received messages are applied one by one to the
 * header's CustomsStatus through a priority table. Stored replies can be opened as a report
 * preview or as a PDF. Most methods create their own object spaces and read company identifiers
 * from litModule.CurrentUserBusinessEnvironmentObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.CloneObject;
using DevExpress.ExpressApp.Utils;
using DevExpress.Data.Filtering;
using lit.Module.BusinessObjects;
using lit.Module.Controllers;
using lit.Module.Win.Forms;
using DevExpress.ExpressApp.Editors;
using lit.Module.Processors;
using DevExpress.ExpressApp.Win.Editors;
using lit.Module.Win.Utils;
using lit.Module.BusinessObjects.NCTS.TRA;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using lit.Module.BusinessObjects.NCTS;
using DevExpress.XtraEditors;
using lit.Module.Generators.NCTS;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using CC029AVisualiser;

namespace lit.Module.Win.Controllers.NCTS
{
  public partial class WinNCTSTRAController : ViewController
  {
    /// <summary>
    /// InitializeComponent creates the four actions and attaches their Execute handlers, so it must
    /// run before the controller is registered with a frame.
    /// </summary>
    public WinNCTSTRAController()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }
    /// <summary>
    /// The three lifecycle overrides only call the base class, so no view-specific setup or event
    /// subscription happens here.
    /// </summary>
    protected override void OnActivated()
    {
      base.OnActivated();
    }
    protected override void OnViewControlsCreated()
    {
      base.OnViewControlsCreated();
    }
    protected override void OnDeactivated()
    {
      base.OnDeactivated();
    }

    /// <summary>
    /// Builds and sends a CC013C amendment. It refuses when the declaration has no MRN yet, because
    /// an amendment only applies to a declaration customs has already registered. It returns false
    /// on a missing MRN or schema errors. It returns true once the preview closes, whether or not
    /// the user chose Send.
    /// </summary>
    private bool send_IE013(NCTSIE013_015Data data)
    {
      if (string.IsNullOrWhiteSpace(data.declaration.MRN))
      {
        XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
        return false;
      }
      CurrentUserBusinessEnvironment curenv = litModule.CurrentUserBusinessEnvironmentObject;
      string DelegatorId = "";
      string MessageType = "CC013C";
      string Recipient = DelegatorId;

      // The declaration Oid is passed as the correlation identifier. ApplyMessage later uses this
      // id to find the header from a reply's stored request.
      using (MemoryStream cc013 = InteractiveXafCustomsG2BClient.serialize_msg(MessageType, DelegatorId, data.declaration.Oid.ToString(), data, NCTSMessageGenerator.SerializeToCC015_013))
      {
        NCTSMessageShemaValidator nCTSMessageShemaValidator = new NCTSMessageShemaValidator();
        string res = nCTSMessageShemaValidator.check(MessageType, cc013);
        // The validator returns its findings as text. Anything other than null or whitespace
        // counts as errors, so they are shown and nothing is sent.
        if ((res != null) && (res.Trim().Length > 0))
        {
          ShowXmlValidationResults sh = new ShowXmlValidationResults(res);
          sh.ShowDialog();
          return false;
        }
        // The validator was given this same stream, so it is rewound before the tree loader reads
        // the XML from the start.
        cc013.Seek(0, SeekOrigin.Begin);
        var sendG2bPreviewForm = new SendG2bPreviewForm();
        treeView_Load(sendG2bPreviewForm.treeView1, cc013);
        sendG2bPreviewForm.treeView1.ExpandAll();
        sendG2bPreviewForm.ShowDialog();
        switch (sendG2bPreviewForm.Action)
        {
          case SendG2bPreviewFormActions.None:
            break;
          case SendG2bPreviewFormActions.Send:
            // send_msg receives the data object and the serializer rather than this stream, so the
            // message that goes out is serialized again from the same data.
            InteractiveXafCustomsG2BClient.send_msg(MessageType, "NTA", curenv.Company.BasicData.EORI, DelegatorId, "", data.declaration.Oid, View, Application, data, NCTSMessageGenerator.SerializeToCC015_013);
            break;
        }
      }

      return true;
    }

    /// <summary>
    /// Builds and sends a CC015C declaration. This is the reverse of send_IE013: it refuses when an
    /// MRN is already present, so a declaration that customs has registered cannot be submitted
    /// twice. The return values follow the same rules.
    /// </summary>
    private bool send_IE015(NCTSIE013_015Data data)
    {
      if (!string.IsNullOrWhiteSpace(data.declaration.MRN))
      {
        XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNAssigned"));
        return false;
      }
      CurrentUserBusinessEnvironment curenv = litModule.CurrentUserBusinessEnvironmentObject;
      string DelegatorId = "";
      string MessageType = "CC015C";
      string Recipient = DelegatorId;

      using (MemoryStream rms = InteractiveXafCustomsG2BClient.serialize_msg(MessageType, DelegatorId, data.declaration.Oid.ToString(), data, NCTSMessageGenerator.SerializeToCC015_013))
      {
        NCTSMessageShemaValidator nCTSMessageShemaValidator = new NCTSMessageShemaValidator();
        string res = nCTSMessageShemaValidator.check(MessageType, rms);
        if ((res != null) && (res.Trim().Length > 0))
        {
          ShowXmlValidationResults sh = new ShowXmlValidationResults(res);
          sh.ShowDialog();
          return false;
        }
        rms.Seek(0, SeekOrigin.Begin);
        var sendG2bPreviewForm = new SendG2bPreviewForm();
        treeView_Load(sendG2bPreviewForm.treeView1, rms);
        sendG2bPreviewForm.treeView1.ExpandAll();
        sendG2bPreviewForm.ShowDialog();
        switch (sendG2bPreviewForm.Action)
        {
          case SendG2bPreviewFormActions.None:
            break;
          case SendG2bPreviewFormActions.Send:
            InteractiveXafCustomsG2BClient.send_msg(MessageType, "NTA", curenv.Company.BasicData.EORI, DelegatorId, "", data.declaration.Oid, View, Application, data, NCTSMessageGenerator.SerializeToCC015_013);
            break;
        }
      }

      return true;
    }

    /// <summary>
    /// The dialog's object space is committed first, so the user's edits are saved before the
    /// message is serialized from the data object.
    /// </summary>
    private void ie013dlg_Accepting(object sender, DevExpress.ExpressApp.SystemModule.DialogControllerAcceptingEventArgs e)
    {
      ((DialogController)sender).Frame.View.ObjectSpace.CommitChanges();
      var iedata = (NCTSIE013_015Data)e.AcceptActionArgs.CurrentObject;
      iedlg_Accepting_func(iedata, "CC013C", NCTSMessageGenerator.SerializeToCC015_013);
    }

    /// <summary>
    /// Prepares an IE013 amendment in a popup. It creates and commits an NCTSIE013_015Data record
    /// in a fresh object space, then shows it in a modal detail view whose Accept button runs
    /// ie013dlg_Accepting.
    /// </summary>
    private void send_ie013dlg(SingleChoiceActionExecuteEventArgs e, NCTSTRAHeader data)
    {
      var curenv = litModule.CurrentUserBusinessEnvironmentObject;
      {
        if (string.IsNullOrWhiteSpace(data.MRN))
        {
          XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
          return;
        }
      }
  
      // A separate object space keeps the dialog's edits apart from the list view's object space
      // until the dialog commits them.
      IObjectSpace ios = Application.CreateObjectSpace(typeof(NCTSIE013_015Data));
      NCTSIE013_015Data iedata = ios.CreateObject<NCTSIE013_015Data>();
      // GetObject is needed because the header belongs to another object space and cannot be
      // referenced directly from the new one.
      iedata.declaration = ios.GetObject(data);
      iedata.MessageSender = curenv.Company.BasicData.NatId;
      ios.CommitChanges();

      e.ShowViewParameters.CreatedView = Application.CreateDetailView(ios, iedata);
      e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
      e.ShowViewParameters.Context = TemplateContext.PopupWindow;
      var dc = Application.CreateController<DevExpress.ExpressApp.SystemModule.DialogController>();
      dc.Accepting += ie013dlg_Accepting;
      e.ShowViewParameters.Controllers.Add(dc);
    }

    /// <summary>
    /// Saves the invalidation request entered in the dialog and sends it as CC014C with the
    /// IE014-specific serializer.
    /// </summary>
    private void ie014dlg_Accepting(object sender, DevExpress.ExpressApp.SystemModule.DialogControllerAcceptingEventArgs e)
    {
      ((DialogController)sender).Frame.View.ObjectSpace.CommitChanges();
      var iedata = (NCTSIE014Data)e.AcceptActionArgs.CurrentObject;

      iedlg_Accepting_IE014(iedata, "CC014C", NCTSMessageGenerator.SerializeToCC014);
    }
    /// <summary>
    /// Saves the non-arrival information entered in the dialog and sends it as CC141C.
    /// </summary>
    private void ie141dlg_Accepting(object sender, DevExpress.ExpressApp.SystemModule.DialogControllerAcceptingEventArgs e)
    {
      ((DialogController)sender).Frame.View.ObjectSpace.CommitChanges();
      var iedata = (NCTSIE141Data)e.AcceptActionArgs.CurrentObject;

      iedlg_Accepting_IE141(iedata, "CC141C", NCTSMessageGenerator.SerializeToCC141);
    }

    /// <summary>
    /// Opens the IE014 invalidation dialog. It requires an MRN and prefills the request time with
    /// the local current time, an empty justification and a user-initiated flag.
    /// </summary>
    private void send_ie014dlg(SingleChoiceActionExecuteEventArgs e, NCTSTRAHeader declaration)
    {
      if (string.IsNullOrWhiteSpace(declaration.MRN))
      {
        XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
        return;
      }
      IObjectSpace ios = Application.CreateObjectSpace(typeof(NCTSIE014Data));
      NCTSIE014Data iedata = ios.CreateObject<NCTSIE014Data>();
      iedata.RequestDateAndTime = DateTime.Now;
      iedata.Justification = "";
      iedata.InitiatedByCustoms = false;
      iedata.declaration = ios.GetObject(declaration);

      ios.CommitChanges();

      e.ShowViewParameters.CreatedView = Application.CreateDetailView(ios, iedata);
      e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
      e.ShowViewParameters.Context = TemplateContext.PopupWindow;
      var dc = Application.CreateController<DevExpress.ExpressApp.SystemModule.DialogController>();
      dc.Accepting += ie014dlg_Accepting;
      e.ShowViewParameters.Controllers.Add(dc);
    }

    /// <summary>
    /// Opens the IE141 dialog, prefilled from the declaration. The actual destination office starts
    /// as the declared one, and the enquiry office is looked up by a fixed reference number. The
    /// consignee, holder and MRN are copied over. The declaration must have a Consignment, because
    /// its Consignee is read without a null check.
    /// </summary>
    private void send_ie141dlg(SingleChoiceActionExecuteEventArgs e, NCTSTRAHeader declaration)
    {
      if (string.IsNullOrWhiteSpace(declaration.MRN))
      {
        XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
        return;
      }
      IObjectSpace ios = Application.CreateObjectSpace(typeof(NCTSIE141Data));
      NCTSIE141Data iedata = ios.CreateObject<NCTSIE141Data>();
      iedata.declaration = ios.GetObject(declaration);
      iedata.CustomsOfficeOfDestinationActual = ios.GetObject(declaration.CustomsOfficeOfDestinationDeclared);
      // FirstOrDefault leaves this field null when no customs office with that reference number
      // exists.
      iedata.CustomsOfficeOfEnquiryAtDeparture = ios.FirstOrDefault<CustomsOffice>(x => x.ReferenceNumber == "HR012351");
      iedata.ConsigneeActual = ios.GetObject(declaration.Consignment.Consignee);
      iedata.HolderOfTheTransitProcedure = ios.GetObject(declaration.HolderOfTheTransitProcedure);
      iedata.MRN = declaration.MRN;

      ios.CommitChanges();

      e.ShowViewParameters.CreatedView = Application.CreateDetailView(ios, iedata);
      e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
      e.ShowViewParameters.Context = TemplateContext.PopupWindow;
      var dc = Application.CreateController<DevExpress.ExpressApp.SystemModule.DialogController>();
      dc.Accepting += ie141dlg_Accepting;
      e.ShowViewParameters.Controllers.Add(dc);
    }

    /// <summary>
    /// Shared accept pipeline for data types derived from NCTSTRAData. It runs the same serialize,
    /// validate, preview and optional send sequence as send_IE013. The differences are that
    /// MessageSender is set to the company EORI and the shorter send_msg overload is used, which
    /// takes no delegator arguments.
    /// </summary>
    private void iedlg_Accepting_func<T>(T data, string messtype, Func<string, T, string, string, MemoryStream> serializator) where T : NCTSTRAData
    {
      var curenv = litModule.CurrentUserBusinessEnvironmentObject;
      var declaration_references = data.declaration;

      string DelegatorId = "";
      data.MessageSender = curenv.Company.BasicData.EORI;
      using (MemoryStream result_msg = InteractiveXafCustomsG2BClient.serialize_msg(messtype, DelegatorId, data.declaration.Oid.ToString(), data, serializator))
      {
        var nCTSMessageShemaValidator = new NCTSMessageShemaValidator();
        string res = nCTSMessageShemaValidator.check(messtype, result_msg);
        // By the time validation fails, the dialog has already committed the data, so the record
        // stays saved but unsent.
        if ((res != null) && (res.Trim().Length > 0))
        {
          var sh = new ShowXmlValidationResults(res);
          sh.ShowDialog();
          return;
        }
        result_msg.Seek(0, SeekOrigin.Begin);
        var sendG2bPreviewForm = new SendG2bPreviewForm();
        treeView_Load(sendG2bPreviewForm.treeView1, result_msg);
        sendG2bPreviewForm.treeView1.ExpandAll();
        sendG2bPreviewForm.ShowDialog();
        switch (sendG2bPreviewForm.Action)
        {
          case SendG2bPreviewFormActions.None:
            break;
          case SendG2bPreviewFormActions.Send:
            InteractiveXafCustomsG2BClient.send_msg(messtype, "NTA", curenv.Company.BasicData.EORI, data.declaration.Oid, View, Application, data, serializator);
            break;
        }
      }
    }

    /// <summary>
    /// Same pipeline as iedlg_Accepting_func, for NCTSIE014Data. Here MessageSender is set to the
    /// company's NatId instead of its EORI.
    /// </summary>
    private void iedlg_Accepting_IE014(NCTSIE014Data data, string messtype, Func<string, NCTSIE014Data, string, string, MemoryStream> serializator)
    {
      var curenv = litModule.CurrentUserBusinessEnvironmentObject;
      var declaration_references = data.declaration;

      string DelegatorId = "";
      data.MessageSender = curenv.Company.BasicData.NatId;
      using (MemoryStream result_msg = InteractiveXafCustomsG2BClient.serialize_msg(messtype, DelegatorId, data.declaration.Oid.ToString(), data, serializator))
      {
        var nCTSMessageShemaValidator = new NCTSMessageShemaValidator();
        string res = nCTSMessageShemaValidator.check(messtype, result_msg);
        if ((res != null) && (res.Trim().Length > 0))
        {
          ShowXmlValidationResults sh = new ShowXmlValidationResults(res);
          sh.ShowDialog();
          return;
        }

        result_msg.Seek(0, SeekOrigin.Begin);
        var sendG2bPreviewForm = new SendG2bPreviewForm();
        treeView_Load(sendG2bPreviewForm.treeView1, result_msg);
        sendG2bPreviewForm.treeView1.ExpandAll();
        sendG2bPreviewForm.ShowDialog();
        switch (sendG2bPreviewForm.Action)
        {
          case SendG2bPreviewFormActions.None:
            break;
          case SendG2bPreviewFormActions.Send:
            InteractiveXafCustomsG2BClient.send_msg(messtype, "NTA", curenv.Company.BasicData.EORI, data.declaration.Oid, View, Application, data, serializator);
            break;
        }
      }
    }
    /// <summary>
    /// Same pipeline again, for NCTSIE141Data, also setting MessageSender to NatId.
    /// </summary>
    private void iedlg_Accepting_IE141(NCTSIE141Data data, string messtype, Func<string, NCTSIE141Data, string, string, MemoryStream> serializator)
    {
      var curenv = litModule.CurrentUserBusinessEnvironmentObject;
      var declaration_references = data.declaration;

      string DelegatorId = "";
      data.MessageSender = curenv.Company.BasicData.NatId;
      using (MemoryStream result_msg = InteractiveXafCustomsG2BClient.serialize_msg(messtype, DelegatorId, data.declaration.Oid.ToString(), data, serializator))
      {
        var nCTSMessageShemaValidator = new NCTSMessageShemaValidator();
        string res = nCTSMessageShemaValidator.check(messtype, result_msg);
        if ((res != null) && (res.Trim().Length > 0))
        {
          ShowXmlValidationResults sh = new ShowXmlValidationResults(res);
          sh.ShowDialog();
          return;
        }

        result_msg.Seek(0, SeekOrigin.Begin);
        var sendG2bPreviewForm = new SendG2bPreviewForm();
        treeView_Load(sendG2bPreviewForm.treeView1, result_msg);
        sendG2bPreviewForm.treeView1.ExpandAll();
        sendG2bPreviewForm.ShowDialog();
        switch (sendG2bPreviewForm.Action)
        {
          case SendG2bPreviewFormActions.None:
            break;
          case SendG2bPreviewFormActions.Send:
            InteractiveXafCustomsG2BClient.send_msg(messtype, "NTA", curenv.Company.BasicData.EORI, data.declaration.Oid, View, Application, data, serializator);
            break;
        }
      }
    }

    /// <summary>
    /// Picks the identifier to send on behalf of a declarant. It returns "" when there is no
    /// representative, when the declarant's non-blank EORI does not start with "HR", or when the
    /// EORI is in the fixed list. Otherwise, if the declarant's EORI differs from the sender's, it
    /// returns the declarant's NatId or EORI depending on DelegatorIdIsNatId. The result is
    /// trimmed, and null becomes "".
    /// </summary>
    private static string GetDelegatorId(Party Declarant, Party Representative, OurCompany MessageSender)
    {
      string[] hni = new string[] { "HR1111111", "HR2222222", "HR3333333", "HR4444444" };
      string DelegatorId = "";
      try
      {
        // The checks run in order, and the first match decides. For example, a representative is
        // present and the declarant's EORI starts with "HR", is not listed, and differs from the
        // sender's. With DelegatorIdIsNatId true, the method then returns the trimmed NatId.
        if (Representative == null)
        {
          DelegatorId = "";
        }
        else if ((!string.IsNullOrWhiteSpace(Declarant.EORI)) && (Declarant.EORI.Substring(0, 2) != "HR"))
        {
          DelegatorId = "";
        }
        else if ((!string.IsNullOrWhiteSpace(Declarant.EORI)) && (hni.Contains(Declarant.EORI.Trim())))
        {
          DelegatorId = "";
        }
        else if (Declarant.EORI != MessageSender.BasicData.EORI)
        {
          DelegatorId = Declarant.DelegatorIdIsNatId ? Declarant.NatId : Declarant.EORI;
        }
        if (string.IsNullOrEmpty(DelegatorId))
        {
          DelegatorId = "";
        }
        else
        {
          DelegatorId = DelegatorId.Trim();
        }
        return DelegatorId;
      }
      catch (Exception ex)
      {
        string es = string.Format("{0} {1}", "DelegatorId nije moguće kreirati.", ex.Message);
        throw new Exception(es);
      }
    }

    /// <summary>
    /// Rebuilds the TreeView from the XML in the stream. The root tree node is named after the
    /// document element, and its children come from ChildNodes[1]. That index expects the document
    /// to start with an XML declaration, so that the second child is the root element.
    /// </summary>
    private void treeView_Load(TreeView tv, MemoryStream memoryStream)
    {
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.Load(memoryStream);
      XmlNode xmlNode = xmlDocument.ChildNodes[1];
      tv.Nodes.Clear();
      tv.Nodes.Add(new TreeNode(xmlDocument.DocumentElement.Name));
      TreeNode treeNode = tv.Nodes[0];
      AddNode(xmlNode, treeNode);
    }

    /// <summary>
    /// Recursively mirrors XML nodes as tree nodes. Each child node adds a tree node with the
    /// child's Name. A node with no children replaces its tree node's text with its InnerText. For
    /// example, &lt;LRN&gt;ABC&lt;/LRN&gt; becomes a node "LRN" with one child: it starts as
    /// "#text" and then reads "ABC".
    /// </summary>
    private void AddNode(XmlNode inXmlNode, TreeNode inTreeNode)
    {

      if (inXmlNode.HasChildNodes)
      {
        XmlNodeList nodeList = inXmlNode.ChildNodes;
        for (int i = 0; i <= nodeList.Count - 1; i++)
        {
          XmlNode xNode = nodeList[i];
          inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
          // Index i finds the node just added only because inTreeNode is always freshly created
          // and empty when AddNode is entered. Reusing a populated node would misalign the
          // indexes.
          TreeNode tNode = inTreeNode.Nodes[i];
          AddNode(xNode, tNode);
        }
      }
      else
      {
        inTreeNode.Text = inXmlNode.InnerText;
      }
    }
    
    /// <summary>
    /// Handles the Send menu. It requires exactly one selected header, then dispatches on the
    /// chosen item's Id. IE015 and IE013 sub-items send at once. IE014 and IE141 set up a modal
    /// dialog through e.ShowViewParameters, which XAF shows after this handler returns.
    /// </summary>
    private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
    {
      var check = true;
      if (e.SelectedObjects.Count != 1)
      {
        XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
        check = false;
      }
      else if (e.SelectedObjects.Count == 0)
      {
        XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
        check = false;
      }

      NCTSTRAHeader strah;
      NCTSIE013_015Data nCTSIE015_013Data;

      // The selected header is fetched into a fresh object space, so the send paths work on their
      // own copy rather than the list view's object.
      IObjectSpace ios = Application.CreateObjectSpace(typeof(NCTSTRAHeader));
      var curenv = litModule.CurrentUserBusinessEnvironmentObject;
      if (check) switch (e.SelectedChoiceActionItem.Id)
        {
          case "IE015":
            NCTSIE013_015Data data = new NCTSIE013_015Data();
            data.MessageSender = curenv.Company.BasicData.NatId;
            data.declaration = (NCTSTRAHeader)ios.GetObject(e.SelectedObjects[0]);
            check = send_IE015(data);
            break;
          case "IE013_0":
            nCTSIE015_013Data = new NCTSIE013_015Data();
            // AmendmentType 0 is the "Declaration amendment" menu item and 1 is "Guarantee
            // amendment only", as set up in the designer.
            nCTSIE015_013Data.AmendmentType = 0;
            nCTSIE015_013Data.MessageSender = curenv.Company.BasicData.NatId;
            nCTSIE015_013Data.declaration = (NCTSTRAHeader)ios.GetObject(e.SelectedObjects[0]);
            check = send_IE013(nCTSIE015_013Data);
            break;
          case "IE013_1":
            nCTSIE015_013Data = new NCTSIE013_015Data();
            nCTSIE015_013Data.AmendmentType = 1;
            nCTSIE015_013Data.MessageSender = curenv.Company.BasicData.NatId;
            nCTSIE015_013Data.declaration = (NCTSTRAHeader)ios.GetObject(e.SelectedObjects[0]);
            check = send_IE013(nCTSIE015_013Data);
            break;
          case "IE014":
            strah = (NCTSTRAHeader)ios.GetObject(e.SelectedObjects[0]);
            send_ie014dlg(e, strah);
            break;
          case "IE141":
            strah = (NCTSTRAHeader)ios.GetObject(e.SelectedObjects[0]);
            send_ie141dlg(e, strah);
            break;
          // Any Id not handled above, including the IE013 parent item itself, only shows the
          // item's caption and Id.
          default:
            XtraMessageBox.Show($"{e.SelectedChoiceActionItem.Caption} ({e.SelectedChoiceActionItem.Id})");
            break;

        }

    }
    
    /// <summary>
    /// Handles the Receive menu. RECV_SEL fetches messages only for the selected headers' Oids.
    /// RECV_ALL fetches everything available through a progress notifier. Each message is applied
    /// with ApplyMessage, and the list view is then refreshed to show the new statuses.
    /// </summary>
    private void recv_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
    {

      switch (e.SelectedChoiceActionItem.Id)
      {
        case "RECV_SEL":
          Tracer.LogText($"Starting to receive messages");
          if (e.SelectedObjects.Count == 0)
          {
            XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
            return;
          }
          else
          {
            List<Guid> guids = new List<Guid>();
            foreach (var item in e.SelectedObjects)
            {
              var  x = (NCTSTRAHeader)ObjectSpace.GetObject(item);
              guids.Add(x.Oid);
            }
            var ml = InteractiveXafCustomsG2BClient.recv_sel("NTA.HR", guids.ToArray(), View, Application);
            // The selected messages are applied oldest first by PreparedOn, so the priority
            // comparison in ApplyMessage sees them in the order they were prepared. RECV_ALL
            // applies messages in the order recv_all returns them.
            var msglist = ml.OrderBy(x => x.PreparedOn);
            foreach (var msg in msglist)
            {
              ApplyMessage(msg);
            }
            View.RefreshDataSource();
          }
          break;
        case "RECV_ALL":
          var progressNotifier = new ProgressNotifier();
          var ml1 = InteractiveXafCustomsG2BClient.recv_all("NTA.HR", View, Application, progressNotifier);
          foreach (var msg in ml1)
          {
            ApplyMessage(msg);
          }
          View.RefreshDataSource();
          break;
        default:
          XtraMessageBox.Show($"{e.SelectedChoiceActionItem.Caption} ({e.SelectedChoiceActionItem.Id})");
          break;
      }
    }



    /// <summary>
    /// Applies one received message to its declaration header. It follows the reply's CorId to the
    /// stored outgoing message with that DocUuid, then that message's CorId to the header Oid. If
    /// either lookup fails, nothing changes. Only the header object space is committed.
    /// </summary>
    private void ApplyMessage(CustomsG2BMessages rcvdmsg)
    {
      // Status ranks keyed by message type name. A name missing from the table ranks 0.
      Dictionary<string, int> priority = new Dictionary<string, int>()
       {
         { "IE045", 9 }, //Request for new sealing
         { "IE035", 8 }, //Sealing change 
         { "IE141", 5 },
         { "IE140", 5 },
         { "IE055", 5 },//Arrival at the office of Destination
         { "IE051", 5 },//Incident during the transit operation      
         { "IE056", 5 },//Diversion of open consignment
         { "IE009", 5 },//Acceptance of notification of redirection
         { "IE029", 5 },//Control result
         { "IE019", 5 },//Control results         
         { "IE004", 4 },//Arrival at the office of Destination
         { "IE028", 3 },//Release of goods
         { "IE015", 1 },
         { "IE013", 1 },
         { "IE014", 1 },
       };

      string[] targettype = new string[] { "IE015", "IE013", "IE014", "IE141" };

      var customsG2BMessages_os = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
      var nCTSTRAHeader_os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.NCTS.TRA.NCTSTRAHeader));


      CustomsG2BMessages cmsg = null;
      NCTSTRAHeader strah = null;
      string currst = "", newst = "";
      cmsg = (CustomsG2BMessages)customsG2BMessages_os.FindObject(typeof(CustomsG2BMessages), CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
      if (cmsg != null)
      {
        strah = (NCTSTRAHeader)nCTSTRAHeader_os.FindObject(typeof(NCTSTRAHeader), CriteriaOperator.Parse("Oid=?", cmsg.CorId));
      }
      if (strah != null)
      {
        // A header with no CustomsStatus gets one created in its own session, so the status fields
        // below can be set.
        if (strah.CustomsStatus == null)
        {
          strah.CustomsStatus = new CustomsStatus(strah.Session);
        }
        currst = strah.CustomsStatus.StatusCode;
        if (currst == null) currst = "";

        // The message is fetched into the header's object space so it can be assigned to the
        // status references.
        CustomsG2BMessages cm1 = nCTSTRAHeader_os.GetObject(rcvdmsg);
        newst = cm1.Type == null ? "" : cm1.Type.Name;
        // LastMessage always records the newest message, even when the priority rule below keeps
        // the old status code.
        strah.CustomsStatus.LastMessage = cm1;

        int cst = priority.ContainsKey(currst) ? priority[currst] : 0;
        int nst = priority.ContainsKey(newst) ? priority[newst] : 0;
        // A status is replaced by an equal or higher rank. For example, current IE028 (3) and new
        // IE029 (5) gives IE029. Current IE045 (9) and new IE028 (3) keeps IE045. An unknown name
        // (0) replaces only another unknown or empty status.
        if (nst >= cst)
        {
          strah.CustomsStatus.StatusCode = newst;
          strah.CustomsStatus.ActiveMessage = cm1;
          strah.CustomsStatus.StatusTime = cm1.PreparedOn;
        }

        if (cm1.Type != null)
        {
          // A CC028C reply carrying the same LRN supplies the MRN when the header has none yet. In
          // that case the status is set to this message no matter what its rank is.
          if (cm1.Type.DocType == "CC028C-MSG.NCTS")
          {
            NCTSIE028Data nctsie028 = (NCTSIE028Data)NCTSMessageProcessor.processG2BMessage("CC028C-MSG.NCTS", cm1.MessageXml);
            if (strah.LRN == nctsie028.LRN)
            {
              if (String.IsNullOrWhiteSpace(strah.MRN))
              {
                strah.MRN = nctsie028.MRN;
                strah.CustomsStatus.StatusCode = newst;
                strah.CustomsStatus.ActiveMessage = cm1;
                strah.CustomsStatus.StatusTime = cm1.PreparedOn;
              }

            }
          }
        }
        nCTSTRAHeader_os.CommitChanges();
      }
    }

    /// <summary>
    /// Dispatches the view action to the CC029C report or the DM101 PDF viewer. Any other item Id
    /// does nothing.
    /// </summary>
    private void viewCC029C_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
    {
      switch (e.SelectedChoiceActionItem.Id)
      {
        case "IE029":
          ShowCC029C(e);
          break;

        case "DM101":
          ShowDM101(e);
          break;
      }
    }

    /// <summary>
    /// Finds a DM101 reply for the single selected header and shows its embedded document as a PDF.
    /// The search goes two levels deep: first the messages correlated with the header Oid, then the
    /// messages correlated with each of those messages' DocUuid. The first reply with type
    /// DM101C-MSG.NCTS wins.
    /// </summary>
    private void ShowDM101(SingleChoiceActionExecuteEventArgs e)
    {
      var ddos2 = Application.CreateObjectSpace(typeof(NCTSTRAHeader));
      NCTSTRAHeader ndda2 = (NCTSTRAHeader)ddos2.GetObject(e.SelectedObjects[0]);
      var sos2 = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
      byte[] message = null;
      // This buffer caps how many decoded bytes are read from the embedded document.
      byte[] fileArray = new byte[33554432]; //32x1024x1024: 32 Mb
      foreach (CustomsG2BMessages msg1 in sos2.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", ndda2.Oid)))
      {
        foreach (CustomsG2BMessages msg2 in sos2.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", msg1.DocUuid)))
        {
          // The inner break only leaves the inner loop. This check makes every later outer
          // iteration exit at once, so the first match is kept.
          if (message != null) break;
          if (msg2.Type != null && msg2.Type.DocType == "DM101C-MSG.NCTS")
          {
            message = msg2.Message;
            break;
          }
        }
      }
      // If no stored reply is found, a file of that name in the current working directory is used
      // instead, when it exists.
      if (message == null && File.Exists("dm101_g2b_1.xml"))
      {
        message = File.ReadAllBytes("dm101_g2b_1.xml");
      }
      if (message != null)
      {
        var utf = new System.Text.UTF8Encoding(false);
        string str1 = "";
        using (var stream1 = new MemoryStream(message))
        {
          using (XmlReader reader1 = XmlReader.Create(stream1))
          {
            // The first AccompanyingDocument element is treated as base64 content and decoded into
            // fileArray, starting at offset 0.
            reader1.ReadToFollowing("AccompanyingDocument");
            reader1.ReadElementContentAsBase64(fileArray, 0, 1024 * 1024 * 32);
            while (reader1.Read())
            {
              if (reader1.IsStartElement())
                if (reader1.Name.ToString() == "AccompanyingDocument")
                {
                  str1 = reader1.ReadString();
                }
              if (!string.IsNullOrEmpty(str1))
              {
                break;
              }
            }
          }
        }
        if (fileArray != null)
        {
          // The PDF form gets a stream over the whole 32 MiB buffer, so any bytes after the
          // decoded content are zeros.
          using (var msPdf = new MemoryStream(fileArray))
          {
            var pdf_form = new ViewPdfForm(msPdf);
            pdf_form.ShowDialog();
          }
        }
      }
    }

    /// <summary>
    /// Finds the first CC029C reply with the same two-level correlation search as ShowDM101. It
    /// then opens a print preview of the visualisation report, bound to that message's deserialized
    /// content. If no reply is found, nothing is shown.
    /// </summary>
    private void ShowCC029C(SingleChoiceActionExecuteEventArgs e)
    {
      var ddos2 = Application.CreateObjectSpace(typeof(NCTSTRAHeader));
      NCTSTRAHeader ndda2 = (NCTSTRAHeader)ddos2.GetObject(e.SelectedObjects[0]);
      var sos2 = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
      byte[] message = null;
      foreach (CustomsG2BMessages msg1 in sos2.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", ndda2.Oid)))
      {
        foreach (CustomsG2BMessages msg2 in sos2.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", msg1.DocUuid)))
        {
          if (message != null) break;
          if (msg2.Type != null && msg2.Type.DocType == "CC029C-MSG.NCTS")
          {
            message = msg2.Message;
            break;
          }
        }
      }
      if (message != null)
      {
        var X = new CC029AAVisualisation();
        X.DataSource = CreateData(message);
        ReportPrintTool printTool = new ReportPrintTool(X, false);
        printTool.ShowPreview();
      }
    }

    /// <summary>
    /// Decodes the stored bytes as UTF-8 and wraps the single deserialized CC029CType in a list,
    /// which serves as the report's DataSource.
    /// </summary>
    private object CreateData(byte[] data)
    {
      List<CC029CType> dataItems = new List<CC029CType>();
      var utf = new System.Text.UTF8Encoding(false);
      string ss = utf.GetString(data);
      dataItems.Add(dser029(ss));
      return dataItems;
    }

    /// <summary>
    /// Deserializes the XML text into CC029CType with XmlSerializer. Any deserialization error is
    /// rethrown unchanged to the caller.
    /// </summary>
    private CC029CType dser029(string s)
    {
      try
      {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(CC029CType));
        CC029CType result;
        using (System.IO.Stream stream = GenerateStreamFromString(s))
        {
          var ee1 = (CC029CType)xmlSerializer.Deserialize(stream);
          result = ee1;
        }
        var cin = result.correlationIdentifier;
        return result;
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Writes the string into a new MemoryStream with StreamWriter's default UTF-8 encoding and
    /// rewinds it for reading. The writer is not disposed, because disposing it would also close
    /// the returned stream. The caller's using block disposes the stream.
    /// </summary>
    Stream GenerateStreamFromString(string s)
    {
      var stream = new MemoryStream();
      var writer = new StreamWriter(stream);
      writer.Write(s);
      writer.Flush();
      stream.Position = 0;
      return stream;
    }

    /// <summary>
    /// TARIC MEASURES
    /// </summary>
    private void showTARICMeasures_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
      // CurrentObject is the consignment item in the view, or null when none is focused. In that
      // case all lookup inputs are empty and nothing is added afterwards.
      NCTSTRAConsignmentItem item = (NCTSTRAConsignmentItem)View.CurrentObject;
      string gnc = null;
      string cty;
      string pref;
      List<string> taraddcod;
      List<string> nataddcod;
      string quota;
      List<string> cert;
      if (item != null)
      {
        gnc = item.CommodityCode?.CommodityCode ?? "";
        cty = "XS";
        pref = "100";
        taraddcod = new List<string>();
        nataddcod = new List<string>();
        // The certificate codes already on the item are passed to the form as its starting
        // selection. Entries without a Code are skipped.
        cert = item.AdditionalReference.Where(x => x != null && x.Code != null).Select(x => x.Code.Code).ToList();
        quota = "";
      }
      else
      {
        gnc = "";
        cty = "";
        pref = "";
        taraddcod = new List<string>();
        nataddcod = new List<string>();
        cert = new List<string>();
        quota = "";
      }
      string st = "";
      st = st +
          "\n" +
          $" Action: {((ActionBaseEventArgs)e).Action}\n" +
          $" CurrentObject: {e.CurrentObject}\n";
      st = st + " gnc: " + gnc + "\n";
      st = st + " cty: " + cty + "\n";
      st = st + " pref: " + pref + "\n";
      // The form shares this controller's ObjectSpace. It is set to show only control measures for
      // imports valid at the current time. FillData must run after all the inputs are set.
      var tmf = new TARICMeasureForm(ObjectSpace);
      tmf.Text = $"{gnc} / {cty} / {pref}";
      tmf.gnc = gnc;
      tmf.cty = cty;
      tmf.pref = pref;
      tmf.taraddcod = taraddcod;
      tmf.nataddcod = nataddcod;
      tmf.quota = quota;
      tmf.cert = cert;
      tmf.vsd = DateTime.Now;
      tmf.tmc = TradeDirection.Import;
      tmf.OnlyControlMeasures = true;
      tmf.FillData();
      tmf.ShowDialog();
      if (tmf.isSelected && item != null)
      {
        // Lists the additional-reference codes that start with Y or 9. A selected code is added as
        // an item additional reference only if it appears in this list.
        var addrefview = (View.ObjectSpace.CreateDataView(typeof(RDAdditionalReference), "Code",
          CriteriaOperator.Parse("StartsWith([Code], 'Y') OR StartsWith([Code], '9')"), null)) as XafDataView;
        var addreflst = GetAddRefLst(addrefview);
        var certs = tmf.cert;
        // These lists decide where a selected certificate code is stored. Codes in certincaddref
        // become additional references on the item, codes in certincisuppdoc become supporting
        // documents on the item, and codes in certinhcsuppdoc become supporting documents on the
        // house consignment.
        string[] certincisuppdoc = new string[]
        {
        };
        string[] certinhcsuppdoc = new string[]
        {
          "C085", "C640", "C678", "N853", "L100"
        };
        string[] certincaddref = new string[]
        {
          "Y798", "Y799", "Y121", "Y163"
        };
        string[] certhcaddref = new string[]
        {
          "Y797", "Y123"
        };
        // Codes already on the item are collected first, so no reference is added twice.
        var icert = item.AdditionalReference.Select(x => x.Code.Code).ToList();
        foreach (var code in certs.Where(x => !icert.Contains(x) && addreflst.Contains(x) && certincaddref.Contains(x)))
        {
          {
            NCTSTRAAdditionalReference aref = new NCTSTRAAdditionalReference(item.Session);
            // The code is used as the primary key. If no reference record has that key, the new
            // reference is not attached to the item.
            aref.Code = (RDAdditionalReference)item.Session.GetObjectByKey(typeof(RDAdditionalReference), code);
            if (aref.Code != null)
              item.AdditionalReference.Add(aref);
          }
        }
        // The same rules apply to the item's supporting documents. This list contains no codes, so
        // this loop adds nothing.
        var idoccert = item.SupportingDocument.Select(x => x.Type.Code).ToList();
        foreach (var code in certs.Where(x => !idoccert.Contains(x) && certincisuppdoc.Contains(x)))
        {
          {
            NCTSTRASupportingDocument spl = new NCTSTRASupportingDocument(item.Session);
            spl.Type = (RDSupportingDocumentType)item.Session.GetObjectByKey(typeof(RDSupportingDocumentType), code);
            if (spl.Type != null)
              item.SupportingDocument.Add(spl);
          }
        }
        // Selected codes from the house-consignment list become supporting documents on the item's
        // HouseConsignment, which must be non-null. Nothing here is committed, so all these
        // additions stay pending in the item's session.
        idoccert = item.HouseConsignment.SupportingDocument.Select(x => x.Type.Code).ToList();
        foreach (var code in certs.Where(x => !idoccert.Contains(x) && certinhcsuppdoc.Contains(x)))
        {
          {
            NCTSTRASupportingDocument spl = new NCTSTRASupportingDocument(item.Session);
            spl.Type = (RDSupportingDocumentType)item.Session.GetObjectByKey(typeof(RDSupportingDocumentType), code);
            if (spl.Type != null)
              item.HouseConsignment.SupportingDocument.Add(spl);
          }
        }

      }
    }

    /// <summary>
    /// Reads the "Code" column of each data view record into a list of strings, in the order the
    /// view returns the records.
    /// </summary>
    private static List<string> GetAddRefLst(XafDataView addrefview)
    {
      var result = new List<string>();
      foreach (XafDataViewRecord item in addrefview)
      {
        result.Add((string)item["Code"]);
      }
      return result;
    }

  }
}
