/*
 * Adds a nomenclature picker button to the CommodityCode lookup editor of a detail view, and gives
 * the editor dark red text when its control already exists. On activation the controller
 * subscribes to the view's ItemsChanged and sets up the editor straight away. If the editor has no
 * control yet, setup is deferred to its ControlCreated event. The button opens a
 * TARICGoodsNomenclatureForm dialog. The chosen entry is looked up in a list of every nomenclature
 * record, which is cached in CacheStore under one key and filled from the object space on first
 * use. The match is then assigned to the editor through the view's object space.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using System.Windows.Forms;
using lit.Common;
using lit.Module.BusinessObjects;
using DevExpress.XtraEditors;
using System.Linq;
using System.Collections.Generic;
using DevExpress.Xpo.Helpers;
using DevExpress.Xpo;

namespace lit.Module.Win.Controllers
{
    public class TARICGoodsNomenclature_EditorDecorator : ViewController
    {
        private System.ComponentModel.IContainer components;

        public TARICGoodsNomenclature_EditorDecorator()
        {
            InitializeComponent();
        }

        protected override void OnActivated()
        {
            // The CompositeView cast relies on InitializeComponent limiting this controller to
            // detail views.
            base.OnActivated();
            ((CompositeView)View).ItemsChanged += TARICGoodsNomenclature_EditorDecorator_ItemsChanged;
            // Covers an editor that already exists when activation happens; ItemsChanged only
            // covers one added later.
            TrySetupLookUpEditor();
            
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            ((CompositeView)View).ItemsChanged -= TARICGoodsNomenclature_EditorDecorator_ItemsChanged;
        }
        private void TARICGoodsNomenclature_EditorDecorator_ItemsChanged(object sender, DevExpress.ExpressApp.ViewItemsChangedEventArgs e)
        {
            // Only additions matter, and only the item with Id CommodityCode is set up; every
            // other item is ignored.
            if (e.ChangedType == ViewItemsChangedType.Added)
            {
                if (e.Item.Id == "CommodityCode")
                {
                    var propertyEditor = ((DetailView)View).FindItem(e.Item.Id) as PropertyEditor;
                    SetupLookUpEditor(propertyEditor);
                }
            }
        }
        public void TrySetupLookUpEditor()
        {
            // FindItem with as gives null when there is no CommodityCode item or it is not a
            // PropertyEditor; both setup methods then do nothing.
            var propertyEditor = ((DetailView)View).FindItem("CommodityCode") as PropertyEditor;
            SetupLookUpEditor(propertyEditor);
            // Calls SetButtons a second time, but SetButtons returns early once the tagged button
            // exists, so no duplicate button or click handler is added.
            SetupRepositoryItem(propertyEditor);
        }
        public void SetupLookUpEditor(PropertyEditor propertyEditor)
        {
            if (propertyEditor != null)
            {
                // With a live control the color and button are applied now; otherwise the
                // ControlCreated handler subscribed below adds only the button, not the color.
                if (propertyEditor.Control != null)
                {
                    Setbackground(propertyEditor);
                    SetButtons(propertyEditor);
                }
                else
                {
                    propertyEditor.ControlCreated += PropertyEditor_ControlCreated;
                }
            }
        }
        /// <summary>
        /// Applies both the text color and the button to the editor that raised the event.
        /// </summary>
        private void propertyEditor_ControlCreated(object sender, EventArgs e)
        {
            Setbackground((PropertyEditor)sender);
            SetButtons((PropertyEditor)sender);
        }
        /// <summary>
        /// Sets the foreground (text) color to RGB 128,0,0. The cast throws InvalidCastException if
        /// the control is not a ButtonEdit.
        /// </summary>
        private void Setbackground(PropertyEditor propertyEditor)
        {
            (((ButtonEdit)propertyEditor.Control) as Control).ForeColor = Color.FromArgb(128, 0, 0);
        }
        protected void SetupRepositoryItem(PropertyEditor propertyEditor)
        {
            if (propertyEditor != null && propertyEditor.Control != null)
            {
                SetButtons(propertyEditor);
            }
        }
        /// <summary>
        /// Adds only the button once the control exists; a null sender is skipped.
        /// </summary>
        void PropertyEditor_ControlCreated(object sender, EventArgs e)
        {
            if (sender != null)
            {
                SetButtons((PropertyEditor)sender);
            }
        }
        private void SetButtons(PropertyEditor propertyEditor)
        {
            // Editors that are not LookupPropertyEditor get no button.
            if (propertyEditor is LookupPropertyEditor lookupEditor)
            {
                // The tag check keeps the method idempotent: repeated calls from activation,
                // ItemsChanged and ControlCreated add one button and one ButtonClick subscription.
                if (lookupEditor.Control.Properties.Buttons.Cast<EditorButton>().Any(b => Convert.ToString(b.Tag) == "ShowNomenclatureTag"))
                    return;
                EditorButton button = new EditorButton(ButtonPredefines.Glyph);
                button.Tag = "ShowNomenclatureTag";
                button.Enabled = true;
                button.Caption = "T";

                button.ToolTip = CaptionHelper.GetLocalizedText("Controls/LookupPropertyEditorEx", "ShowNomenclatureToolTip");
                // F4 is bound as this button's shortcut, so pressing it runs the nomenclature
                // dialog through properties_ButtonClick.
                button.Shortcut = new KeyShortcut(Keys.F4);
                lookupEditor.Control.Properties.Buttons.Add(button);
                ((ButtonEdit)lookupEditor.Control).ButtonClick += properties_ButtonClick;
            }
        }
        /// <summary>
        /// Repeats the full setup of the CommodityCode editor.
        /// </summary>
        private void ViewController1_ViewControlsCreated(object sender, EventArgs e)
        {
            TrySetupLookUpEditor();
        }
        /// <summary>
        /// Shows a message box that lists the clicked button's kind, caption, image presence,
        /// shortcut, side, width and index in the editor's button collection.
        /// </summary>
        private void ShowButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonEdit buttonEdit = (ButtonEdit)sender;
            EditorButton button = e.Button;
            string message = "";
            string newLine = "\n";
            message += " Kind: " + button.Kind.ToString() + newLine +
                " Caption: " + button.Caption + newLine +
                " Image assigned: " + (button.Image != null).ToString() + newLine +
                " Shortcut: " + button.Shortcut.ToString() + newLine +
                " IsLeft: " + button.IsLeft.ToString() + newLine +
                " Width: " + button.Width.ToString() + newLine +
                " Index: " + buttonEdit.Properties.Buttons.IndexOf(e.Button);
            XtraMessageBox.Show(message, "ButtonClick event");
        }
        /// <summary>
        /// Dispatches on the button tag. Untagged buttons, such as the lookup's own, reach default
        /// and are left to their usual handling.
        /// </summary>
        private void properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string tag = Convert.ToString(e.Button.Tag);
            switch (tag)
            {
                case "ShowMeasuresTag":
                    ShowButtonClick(sender, e);
                    break;
                case "ShowNomenclatureTag":
                    ShwNomenclature((LookupEdit)sender);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Passes the current value to the dialog so it can open at that entry. If the dialog
        /// returns null, EditValue is left unchanged. A non-null EditValue must be a
        /// TARICGoodsNomenclature, or the cast throws.
        /// </summary>
        protected virtual void ShwNomenclature(LookupEdit lookup)
        {
            TARICGoodsNomenclature tricgoodsnomenclature = null;
            LookupEdit editor = lookup;

            if (editor.EditValue != null)
            {
                var selid = ((TARICGoodsNomenclature)editor.EditValue).goodsNomenclatureCode;
                tricgoodsnomenclature = (TARICGoodsNomenclature)editor.EditValue;
            }
            var gno = ShowTARICGoodsNomenclature(tricgoodsnomenclature);
            if (gno != null)
            {
                editor.EditValue = gno;
                editor.Refresh();
            }

        }
        /// <summary>
        /// Selection is signalled by a non-empty gdnomecode after the dialog closes. The first
        /// cached record whose goodsNomenclatureCode equals that code is returned, or null if none
        /// matches.
        /// </summary>
        private TARICGoodsNomenclature ShowTARICGoodsNomenclature(string gnc)
        {
            TARICGoodsNomenclature rezult = null;
            using ( lit.Module.Win.Editors.TARICGoodsNomenclatureForm form = new lit.Module.Win.Editors.TARICGoodsNomenclatureForm(this.ObjectSpace))
            {
                form.gdnomecode = gnc;
                form.initGrid();
                form.ShowDialog();
                if (form.gdnomecode != "")
                {

                    List<TARICGoodsNomenclature> tARICGoodsNomenclatures;
                    // Every caller shares one cached list under this key, so records are read from
                    // the object space only on the first call.
                    if (CacheStore.Exists<List<TARICGoodsNomenclature>>("TARICGoodsNomenclature"))
                        tARICGoodsNomenclatures = CacheStore.Get<List<TARICGoodsNomenclature>>("TARICGoodsNomenclature");
                    else
                    {
                        tARICGoodsNomenclatures = new List<TARICGoodsNomenclature>();
                        foreach (var tARICG in this.ObjectSpace.CreateCollection(typeof(TARICGoodsNomenclature)))
                        {
                            tARICGoodsNomenclatures.Add((TARICGoodsNomenclature) tARICG);
                        }
                        CacheStore.Add("TARICGoodsNomenclature", tARICGoodsNomenclatures);
                    }

            
                    foreach (var item in tARICGoodsNomenclatures)
                    {
                        if (item.goodsNomenclatureCode == form.gdnomecode)
                        {
                            // Cached objects may come from another object space; GetObject returns
                            // the matching instance in this view's object space so it can be
                            // assigned to the editor.
                            rezult = base.View.ObjectSpace.GetObject(item);
                            break;
                        }
                       
                    }

                }

            }
            return rezult;
        }
        /// <summary>
        /// Seeds the form with the current entry's code, or an empty string when there is none. The
        /// result is read only when form.IsSelected is true, and the match is made on SID rather
        /// than on the code.
        /// </summary>
        private TARICGoodsNomenclature ShowTARICGoodsNomenclature(TARICGoodsNomenclature gno1)
        {
            TARICGoodsNomenclature rezult = null;
            using (var form = new lit.Module.Win.Editors.TARICGoodsNomenclatureForm(this.ObjectSpace))
            {
                form.gdnomecode = gno1?.goodsNomenclatureCode ??"";
                form.gno = gno1;
                form.initGrid();
                form.ShowDialog();

                if (form.IsSelected)
                {
                   
                    List<TARICGoodsNomenclature> tARICGoodsNomenclatures;
                    if (CacheStore.Exists<List<TARICGoodsNomenclature>>("TARICGoodsNomenclature"))
                        tARICGoodsNomenclatures = CacheStore.Get<List<TARICGoodsNomenclature>>("TARICGoodsNomenclature");
                    else
                    {
                        tARICGoodsNomenclatures = new List<TARICGoodsNomenclature>();
                        foreach (var tARICG in this.ObjectSpace.CreateCollection(typeof(TARICGoodsNomenclature)))
                        {
                            tARICGoodsNomenclatures.Add((TARICGoodsNomenclature)tARICG);
                        }
                        CacheStore.Add("TARICGoodsNomenclature", tARICGoodsNomenclatures);
                    }
                    // The first record whose SID equals the form's SID is taken; if none matches
                    // the result stays null.
                    var item = tARICGoodsNomenclatures.Where(x => x.SID == form.SID).FirstOrDefault();
                    if(item!=null)
                    rezult = base.View.ObjectSpace.GetObject(item); 

                }
            }
            return rezult;
        }

        protected override void Dispose(bool disposing)
        {
            // components is never created by this class's InitializeComponent, so the null check
            // decides whether anything is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Restricting the controller to DetailView is what makes the DetailView casts in
        /// TrySetupLookUpEditor and the ItemsChanged handler hold.
        /// </summary>
        private void InitializeComponent()
        {
            TargetViewType = ViewType.DetailView;
            TypeOfView = typeof(DetailView);
        }

    }

}
