/*
 * Defines a combo-box editor and its repository item, and registers both with the DevExpress
 * editor registry under one name so the editor can be created by that name. The repository item
 * carries a UseDefaultMode flag that starts true, is copied in Assign, and raises a
 * properties-changed notification when it is set to a new value. Registration runs from the static
 * constructor of either class, so it is done before either type is first used.
 */
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Editors;
using DevExpress.Utils.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Registrator.ViewInfo;

namespace lit.Module.Win.Editors
{
    [UserRepositoryItem("RegisterCustomEdit")]
    public class RepositoryItemCommodityCodeEdit : RepositoryItemComboBox
    {
        public const string CommodityCodeEditName = "CommodityCodeEdit";

        static RepositoryItemCommodityCodeEdit()
        {
            RegisterCommodityCodeEdit();
        }

        public RepositoryItemCommodityCodeEdit() : base()
        {
            useDefaultMode = true;
        }

        public override string EditorTypeName { get { return CommodityCodeEditName; } }

        public static void RegisterCommodityCodeEdit()
        {
            Image img = null;
            try
            {
                // A missing or unreadable embedded bitmap is swallowed here and leaves img null,
                // so registration still goes ahead without a toolbox image.
                img = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("DevExpress.CustomEditors.CustomEdit.bmp"));
            }
            catch { }
            // Ties the editor name to the edit control, this repository item type, the stock
            // combo-box view info and a button-edit painter.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CommodityCodeEditName,  typeof(CommodityCodeEdit), typeof(RepositoryItemCommodityCodeEdit), typeof(ComboBoxViewInfo), new DevExpress.XtraEditors.Drawing.ButtonEditPainter(), true, img));
        }

        bool useDefaultMode;
        public bool UseDefaultMode
        {
            get { return useDefaultMode; }
            set
            {
                // Assigning the value it already holds returns early, so no change notification is
                // raised.
                if (useDefaultMode == value) return;
                useDefaultMode = value;
                OnPropertiesChanged();
            }
        }

        public override void Assign(RepositoryItem item)
        {
            // BeginUpdate and EndUpdate batch the base copy and the flag copy; the finally block
            // ends the update even when the early return for a source of another type is taken.
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemCommodityCodeEdit source = item as RepositoryItemCommodityCodeEdit;
                if (source == null) return;
                useDefaultMode = source.UseDefaultMode;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class CommodityCodeEdit : DevExpress.XtraEditors.ComboBoxEdit
    {
        static CommodityCodeEdit()
        {
            RepositoryItemCommodityCodeEdit.RegisterCommodityCodeEdit();
        }
        public CommodityCodeEdit()
        {
        }
        public override string EditorTypeName { get { return RepositoryItemCommodityCodeEdit.CommodityCodeEditName; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCommodityCodeEdit Properties
        {
            get { return base.Properties as RepositoryItemCommodityCodeEdit; }
        }
    }

}
