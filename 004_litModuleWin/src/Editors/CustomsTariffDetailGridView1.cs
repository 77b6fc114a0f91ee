/*
 * Keeps the grid's focused row in place when the user leaves the find panel with the Down key. The
 * find editor's key handler sets a one-shot flag and hides the panel, and the row-change override
 * consumes that flag by dropping the next focused-row change. The info, handler and painter
 * classes only forward the view to their base types.
 */
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Windows.Forms;

namespace lit.Module.Win.Editors {
    public class CustomsTariffGridView1 : GridView {
        /// <summary>
        /// Set by the find editor's Down-key handler and cleared by the next focused-row change,
        /// which it cancels.
        /// </summary>
        private Boolean suppressFocusedRowChanging;

        public CustomsTariffGridView1() : base() { }

        public CustomsTariffGridView1(DevExpress.XtraGrid.GridControl grid) : base(grid) { }

        protected override string ViewName => "CustomsTariffGridView1";

        protected override FindControl CreateFindPanel(Object findPanelProperties) {
            FindControl findControl = base.CreateFindPanel(findPanelProperties);
            // Every find panel this view builds gets the handler, so the rule still applies after
            // the panel is rebuilt.
            findControl.FindEdit.PreviewKeyDown += FindEdit_PreviewKeyDown;
            return findControl;
        }

        private void FindEdit_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e) {
            // The key is left to the editor while its dropdown is open.
            if(!((DevExpress.XtraEditors.MRUEdit)sender).IsPopupOpen && e.KeyData == Keys.Down) {
                suppressFocusedRowChanging = true;
                this.HideFindPanel();
            }
        }

        protected override void DoChangeFocusedRowInternal(Int32 newRowHandle, Boolean updateCurrentRow) {
            if(suppressFocusedRowChanging) {
                // The flag is reset before returning, so only one row change is dropped and later
                // ones go through normally.
                suppressFocusedRowChanging = false;
                return;
            }
            base.DoChangeFocusedRowInternal(newRowHandle, updateCurrentRow);
        }
    }

    public class CustomsTariffGridView1Info : GridViewInfo {
        public CustomsTariffGridView1Info(GridView view) : base(view) { }
    }

    public class CustomsTariffGridView1Handler : GridHandler {
        public CustomsTariffGridView1Handler(GridView view) : base(view) { }
    }

    public class CustomsTariffGridView1Painter : GridPainter {
        public CustomsTariffGridView1Painter(GridView view) : base(view) { }
    }
}
