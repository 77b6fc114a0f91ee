/*
 * A view controller whose overrides only call their base implementations, so it adds no actions or
 * behavior of its own.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Editors;
using lit.Common;
using lit.Module.BusinessObjects;

namespace lit.Module.Win.Controllers
{
    public class ViewController1 : ViewController
    {
        private System.ComponentModel.IContainer components;

        public ViewController1()
        {
            InitializeComponent();
        }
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
        /// Disposes the components container that InitializeComponent creates, then lets the base
        /// controller release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
