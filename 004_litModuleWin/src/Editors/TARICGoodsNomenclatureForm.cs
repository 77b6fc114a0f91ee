/*
 * Provides a modal picker over all TARIC goods nomenclature objects. They are loaded once into an
 * in-memory list, and the filter box narrows that list on every edit. initGrid must be called
 * after the caller sets gno or gdnomecode, because those decide which row is focused first.
 * Choosing a row by double click, the button or Enter copies its code and SID into the public
 * properties and closes with OK. Escape closes without selecting.
 */
using DevExpress.ExpressApp;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using lit.Module.BusinessObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace lit.Module.Win.Editors
{
    /// <summary>
    /// Nomenclature picker: a grid of the TARIC goods nomenclature, narrowed by the text typed above
    /// it; the chosen row sets gdnomecode and SID and marks the form IsSelected.
    /// </summary>
    public class TARICGoodsNomenclatureForm : XtraForm
    {
        readonly IObjectSpace objectSpace;
        readonly TextEdit filter = new TextEdit { Dock = DockStyle.Top };
        readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        readonly SimpleButton btnSelect = new SimpleButton { Dock = DockStyle.Bottom, Text = "Odaberi" };
        /// <summary>
        /// Holds the full sorted list; Fill never changes it and only derives the filtered view
        /// from it.
        /// </summary>
        List<TARICGoodsNomenclatureView> rows = new List<TARICGoodsNomenclatureView>();
        public string gdnomecode { get; set; }
        public string SID { get; set; }
        /// <summary>
        /// Read only by initGrid to focus the starting row; the form never assigns it.
        /// </summary>
        public TARICGoodsNomenclature gno { get; set; }
        public bool IsSelected { get; private set; }

        public TARICGoodsNomenclatureForm(IObjectSpace objectSpace)
        {
            this.objectSpace = objectSpace;
            Text = "TARIC";
            Width = 800; Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(grid); Controls.Add(filter); Controls.Add(btnSelect);
            // Refilters on every edit. The grid receives a new list each time, so focus does not
            // carry over.
            filter.EditValueChanged += (s, e) => Fill(Convert.ToString(filter.EditValue));
            grid.DoubleClick += (s, e) => Select();
            btnSelect.Click += (s, e) => Select();
            KeyPreview = true;
            // KeyPreview lets Enter and Escape reach the form even while the grid or filter box
            // has focus.
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Select(); else if (e.KeyCode == Keys.Escape) Close(); };
        }

        GridView View => (GridView)grid.MainView;

        /// <summary>Loads the nomenclature and focuses the current value (by SID, else by code).</summary>
        public void initGrid()
        {
            // Ordered by code, then product line suffix, so rows that share a code appear in
            // suffix order.
            rows = objectSpace.GetObjects<TARICGoodsNomenclature>().OrderBy(x => x.goodsNomenclatureCode).ThenBy(x => x.productLineSuffix)
                .Select(x => new TARICGoodsNomenclatureView(x.CommodityCode, x.Description, x.suc, x.goodsNomenclatureCode, x.productLineSuffix, x.SID)).ToList();
            Fill(null);
            // SID is tried first because the code alone may match several rows; LocateByValue
            // gives InvalidRowHandle when nothing matches.
            int handle = gno != null ? View.LocateByValue("SID", gno.SID) : GridControl.InvalidRowHandle;
            if (handle == GridControl.InvalidRowHandle && !string.IsNullOrEmpty(gdnomecode)) handle = View.LocateByValue("goodsNomenclatureCode", gdnomecode);
            if (handle != GridControl.InvalidRowHandle) View.FocusedRowHandle = handle;
        }

        void Fill(string text)
        {
            // Blank or whitespace text shows every row. Otherwise a row matches if its code starts
            // with the trimmed text, or its description contains it ignoring case. "8471"
            // therefore matches code 84713000 and any description containing "8471".
            grid.DataSource = string.IsNullOrWhiteSpace(text) ? rows
                : rows.Where(r => (r.goodsNomenclatureCode ?? "").StartsWith(text.Trim()) || (r.Desc ?? "").IndexOf(text.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
        }

        /// <summary>
        /// Hides Control.Select(). It does nothing when no row is focused, for example after a
        /// filter leaves the grid empty.
        /// </summary>
        new void Select()
        {
            if (!(View.GetFocusedRow() is TARICGoodsNomenclatureView row)) return;
            gdnomecode = row.goodsNomenclatureCode;
            SID = row.SID;
            IsSelected = true;
            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
