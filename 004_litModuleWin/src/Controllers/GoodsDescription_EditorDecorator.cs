/*
 * Decorates the DescriptionOfGoods property editor of detail views. When that editor is a
 * LookupPropertyEditor it gets two extra buttons: a Zoom button (F4) that opens
 * TARICGoodsNomenclatureForm and writes the chosen TARICGoodsNomenclature back into the lookup,
 * and a Link button (Ctrl+U) that shows a message describing the pressed button. Setup runs on
 * activation and again whenever the item is added to the view, and waits for ControlCreated when
 * the control is not built yet. The chosen record is looked up in a cached list and brought into
 * the view's object space.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using lit.Common;
using lit.Module.BusinessObjects;
using lit.Module.Win.Editors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace lit.Module.Win.Controllers
{
    public class GoodsDescription_EditorDecorator : ViewController
    {

        /// <summary>
        /// Id of the view item and property editor this controller decorates; both the lookup in
        /// TrySetupLookUpEditor and the ItemsChanged filter compare against it.
        /// </summary>
        const string editorname = "DescriptionOfGoods";
        public GoodsDescription_EditorDecorator()
        {
            // Restricting the controller to detail views keeps the casts of View to CompositeView
            // and DetailView in this class from failing.
            TargetViewType = ViewType.DetailView;
            TypeOfView = typeof(DevExpress.ExpressApp.DetailView);

        }
        protected override void OnActivated()
        {
            base.OnActivated();
            ((CompositeView)View).ItemsChanged += GoodsDescription_EditorDecorator_ItemsChanged;
            TrySetupLookUpEditor();

        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();

        }
        protected override void OnDeactivated()
        {
            // Unsubscribe from previously subscribed events and release other references and resources.
            base.OnDeactivated();
            ((CompositeView)View).ItemsChanged -= GoodsDescription_EditorDecorator_ItemsChanged;
        }
        void GoodsDescription_EditorDecorator_ItemsChanged(object sender, ViewItemsChangedEventArgs args)
        {
            // Any other kind of change, and the addition of any other item, is ignored.
            if (args.ChangedType == ViewItemsChangedType.Added && args.Item.Id == editorname)
            {
                var propertyEditor = ((DetailView)View).FindItem(args.Item.Id) as PropertyEditor;
                SetupLookUpEditor(propertyEditor);
            }
        }


        /// <summary>
        /// With an existing control, SetButtons runs from both calls below; the second call finds
        /// the buttons already added and leaves the editor as it is.
        /// </summary>
        public void TrySetupLookUpEditor()
        {
            var propertyEditor = ((DetailView)View).FindItem(editorname) as PropertyEditor;
            SetupLookUpEditor(propertyEditor);
            SetupRepositoryItem(propertyEditor);
        }

        public void SetupLookUpEditor(PropertyEditor propertyEditor)
        {
            // A view without the DescriptionOfGoods item yields null here, and nothing happens.
            if (propertyEditor != null)
            {
                if (propertyEditor.Control != null)
                {
                    Setbackground(propertyEditor);
                    SetButtons(propertyEditor);
                }
                else
                {
                    // When the control does not exist yet, setup is deferred. The ControlCreated
                    // handler adds only the buttons, so the text colour is applied only on the
                    // path where the control already exists.
                    propertyEditor.ControlCreated += PropertyEditor_ControlCreated;
                }
            }
        }
        private void propertyEditor_ControlCreated(object sender, EventArgs e)
        {
            Setbackground((PropertyEditor)sender);
            SetButtons((PropertyEditor)sender);

        }

        /// <summary>
        /// Requires the control to be a ButtonEdit, since the cast throws otherwise; the text
        /// colour is RGB 128, 0, 0.
        /// </summary>
        private void Setbackground(PropertyEditor propertyEditor)
        {
            ((ButtonEdit)propertyEditor.Control).ForeColor = Color.FromArgb(128, 0, 0);
        }

        /// <summary>
        /// Adds buttons only, and only when the control is already created; unlike
        /// SetupLookUpEditor it neither colours the text nor waits for ControlCreated.
        /// </summary>
        protected void SetupRepositoryItem(PropertyEditor propertyEditor)
        {
            if (propertyEditor != null)
            {
                if (propertyEditor.Control != null)
                {
                    SetButtons(propertyEditor);
                }
            }
        }
        private void PropertyEditor_ControlCreated(object sender, EventArgs e)
        {
            if (sender != null)SetButtons((PropertyEditor)sender);
        }
        private void SetButtons(PropertyEditor propertyEditor)
        {
            
            // Editors that are not a LookupPropertyEditor are left without buttons.
            var lpropertyEditor = propertyEditor as LookupPropertyEditor;
            if (lpropertyEditor==null) return;
            // Only the Zoom button's tag is checked, and the ButtonClick subscription comes after
            // this test. So both buttons and the click handler are added once per control, however
            // often setup runs.
            if (((RepositoryItemButtonEdit)lpropertyEditor.Control.Properties).Buttons.Cast<EditorButton>().Any(b => Convert.ToString(b.Tag) == "ShowNomenclatureTag")) return;
            EditorButton showButton = new EditorButton(ButtonPredefines.Zoom);
            showButton.Tag = "ShowNomenclatureTag";
            showButton.Enabled = true;
            showButton.Caption = "T";
            showButton.ToolTip = CaptionHelper.GetLocalizedText("Controls/LookupPropertyEditorEx", "ShowNomenclatureToolTip");
            // F4 presses the Zoom button, which opens the nomenclature dialog.
            showButton.Shortcut = new DevExpress.Utils.KeyShortcut(Keys.F4);
            ((RepositoryItemButtonEdit)lpropertyEditor.Control.Properties).Buttons.Add(showButton);
            ((ButtonEdit)lpropertyEditor.Control).ButtonClick += properties_ButtonClick;


            EditorButton showURL = new EditorButton(ButtonPredefines.Link);
            showURL.Tag = "ShowDescriptionTag";
            showURL.Enabled = true;
            showURL.Caption = "T";
            showURL.ToolTip = CaptionHelper.GetLocalizedText("Controls/LookupPropertyEditorEx", "ShowNomenclatureToolTip");
            // Ctrl+U presses the Link button, which shows the button-details message.
            showURL.Shortcut = new DevExpress.Utils.KeyShortcut(Keys.Control | Keys.U);
            ((RepositoryItemButtonEdit)lpropertyEditor.Control.Properties).Buttons.Add(showURL);
        }

        private void ViewController1_ViewControlsCreated(object sender, EventArgs e)
        {
            TrySetupLookUpEditor();
        }

        /// <summary>
        /// Builds a text listing the pressed button's kind, caption, whether it has an image,
        /// shortcut, side, width and index, one item per line, and shows it in a message box.
        /// </summary>
        private void ShowButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var buttonEdit = (ButtonEdit)sender;
            EditorButton eb = e.Button;
            
            string message = "";
            string newline = "\n";
            message = message+" Kind: " + eb.Kind.ToString() + newline;
            message = message + " Caption: "+ eb.Caption + newline;
            message = message + " Image assigned: " + (eb.Image != null).ToString() + newline;
            message = message + " Shortcut: " + eb.Shortcut.ToString() + newline;
            message = message + " IsLeft: " +eb.IsLeft.ToString() + newline;
            message = message + " Width: " +eb.Width.ToString() + newline;
            // IndexOf gives the button's position in the editor's Buttons collection, or -1 if it
            // is not there.
            message = message + " Index: " + buttonEdit.Properties.Buttons.IndexOf(((ButtonPressedEventArgs)(e)).Button).ToString();
           
            XtraMessageBox.Show(message, "ButtonClick event");
        }

        private void properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Tags are compared as strings through Convert.ToString, so a button with a null Tag
            // gives an empty string and falls to the final branch, which does nothing.
            if (Convert.ToString(e.Button.Tag)== "ShowDescriptionTag")
            {
                ShowButtonClick(sender, e);
            }else if (Convert.ToString(e.Button.Tag) == "ShowNomenclatureTag")
            {
                // The sender is the control whose button was pressed, and the cast requires it to
                // be a LookupEdit.
                ShwNomenclature((LookupEdit)sender);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Can be overridden in a derived controller to change how the nomenclature is chosen.
        /// </summary>
        protected virtual void ShwNomenclature(LookupEdit lookup)
        {
            TARICGoodsNomenclature gno = null;
            var tgno = lookup;

            // An empty lookup passes null, so the dialog opens with an empty code and no
            // preselected record.
            if (tgno.EditValue != null)
            {
                var gncode = ((TARICGoodsNomenclature)(tgno.EditValue)).goodsNomenclatureCode;
                gno = (TARICGoodsNomenclature)(tgno.EditValue);
            }
            TARICGoodsNomenclature resultNomenclature = ShowTARICGoodsNomenclature(gno);
            // A null result means nothing was selected or no cached record matched, and the
            // current value stays. Otherwise the chosen record replaces it and the control
            // redraws.
            if (resultNomenclature != null)
            {
                tgno.EditValue = resultNomenclature;
                tgno.Refresh();

            }
        }



        private TARICGoodsNomenclature ShowTARICGoodsNomenclature(string gnc)
        {
            TARICGoodsNomenclature tARICGoodsNomenclature = null;
                using (TARICGoodsNomenclatureForm theForm = new TARICGoodsNomenclatureForm(ObjectSpace))
                {
                    theForm.gdnomecode = gnc;
                    theForm.initGrid();
                    DialogResult dialogResult = theForm.ShowDialog();
                    if (theForm.gdnomecode != "")
                    { 
                        
                    List<TARICGoodsNomenclature> lTARICGoodsNomenclature;
                    if (CacheStore.Exists<List<TARICGoodsNomenclature>>("TARICGoodsNomenclature")) lTARICGoodsNomenclature = CacheStore.Get<List<TARICGoodsNomenclature>>("TARICGoodsNomenclature");
                    else
                    {
                        lTARICGoodsNomenclature = new List<TARICGoodsNomenclature>();
                        foreach (TARICGoodsNomenclature item in ObjectSpace.CreateCollection(typeof(TARICGoodsNomenclature)))
                        {
                            lTARICGoodsNomenclature.Add(item);
                        }
                        CacheStore.Add("TARICGoodsNomenclature", lTARICGoodsNomenclature);
                    }

                    foreach (TARICGoodsNomenclature gno in lTARICGoodsNomenclature)
                    {
                        if (gno.goodsNomenclatureCode == theForm.gdnomecode)
                        {
                            tARICGoodsNomenclature = View.ObjectSpace.GetObject<TARICGoodsNomenclature>(gno);
                            break;
                        }
                    } }

                }
            return tARICGoodsNomenclature;
        }

        private TARICGoodsNomenclature ShowTARICGoodsNomenclature(TARICGoodsNomenclature gno1)
        {
            TARICGoodsNomenclature tARICGoodsNomenclature = null;
            // The using block disposes the form once the dialog and the search below are done.
            using (TARICGoodsNomenclatureForm form = new TARICGoodsNomenclatureForm(ObjectSpace))
            {
                // Example: when gno1 is null, gdnomecode becomes "" and form.gno is null.
                form.gdnomecode = gno1?.goodsNomenclatureCode ?? "";
                form.gno = gno1;
                form.initGrid();
                DialogResult dialogResult = form.ShowDialog();
                // Success is read from the form's IsSelected flag.
                if (form.IsSelected)
                {

                    List<TARICGoodsNomenclature> lTARICGoodsNomenclature;
                    // The full TARICGoodsNomenclature list is loaded once and kept in CacheStore
                    // under "TARICGoodsNomenclature". Later calls search the cached list instead
                    // of querying again.
                    if (CacheStore.Exists<List<TARICGoodsNomenclature>>("TARICGoodsNomenclature")) lTARICGoodsNomenclature = CacheStore.Get<List<TARICGoodsNomenclature>>("TARICGoodsNomenclature");
                    else
                    {
                        lTARICGoodsNomenclature = new List<TARICGoodsNomenclature>();
                        foreach (TARICGoodsNomenclature item in ObjectSpace.CreateCollection(typeof(TARICGoodsNomenclature)))
                        {
                            lTARICGoodsNomenclature.Add(item);
                        }
                        CacheStore.Add("TARICGoodsNomenclature", lTARICGoodsNomenclature);
                    }
                    // Matches on the SID reported by the form; if no cached record has that SID,
                    // the method returns null.
                    var gno = lTARICGoodsNomenclature.Where(x => x.SID == form.SID).FirstOrDefault();
                    if (gno != null)
                    {
                        // The cached record may belong to the object space that first loaded the
                        // list, so GetObject fetches the same record in this view's object space
                        // before it is assigned to the editor.
                        tARICGoodsNomenclature = View.ObjectSpace.GetObject<TARICGoodsNomenclature>(gno);
                    }

                }

            }
            return tARICGoodsNomenclature;
        }
    }

}
