/*
 * Configures an XAF application module: the constructor and InitializeComponent declare exported
 * types and required modules, and register custom criteria helpers. CustomizeTypesInfo and the
 * model-extension overrides adjust type and model metadata. Setup(ApplicationModulesManager)
 * registers validation rules, and GetModuleUpdaters supplies the database updater plus the
 * predefined reports. Setup(XafApplication) defers object-space wiring until SetupComplete, after
 * which every non-persistent object space gets a companion XPO object space. GetStartupActions
 * builds up to two startup popups: one edits the static CurrentUserBusinessEnvironmentObject, and
 * one warns when the database's remaining space is at or below DB.WarningTreshold.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Validation;
using lit.Module.Validation;
using DevExpress.ExpressApp.DC;
using System.Collections.Generic;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.INST;
using lit.Module.Utils;
using lit.Module.BusinessObjects.PNTS;
using lit.Module.BusinessObjects.AES.EXP;
using lit.Module.BusinessObjects.AES.EXT;
using DevExpress.ExpressApp.ReportsV2;
using lit.Module.Reports;
using lit.Module.BusinessObjects.HRAIS2;
using lit.Module.Reports.PNTS;
using lit.Module.Reports.AES;
using System.Security.Cryptography;
using SecureBlackbox.PKI;
using lit.Module.Reports.HRAIS2;
using DevExpress.Persistent.AuditTrail;
using DevExpress.ExpressApp.AuditTrail;
using lit.Module.Reports.NCTS;
using lit.Module.BusinessObjects.GSI;
using lit.Module.Reports.GSI;
using lit.Module.BusinessObjects.ICS;
using lit.Module.Reports.ICS;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.ExpressApp.Updating;
using lit.Module.Reports.Sales;
using lit.Module.BusinessObjects.CMR;
using lit.Module.Reports.CMR;

namespace lit.Module
{
    /// <summary>
    /// Sealed XAF module that everything below hooks into through ModuleBase overrides and
    /// application events.
    /// </summary>
    public sealed class litModule : ModuleBase
    {
        /// <summary>
        /// Container disposed in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public litModule()
        {
            // InitializeComponent runs first, so its exported and required types are listed before
            // the constructor appends its own entries below.
            this.InitializeComponent();
            // These static Register calls run again each time a litModule instance is constructed.
            WeekAgoOperator.Register();
            IsEUCountry.Register();
            IsEUCountryCode.Register();
            ToLocalTimeFunction.Register();
            // Exports the localizer's resources into the application model, so its strings are
            // part of that model.
            ResourcesExportedToModel.Add(typeof(Resources.MyXafResourceLocalizer));
            // Adds the model difference types to the types this module exports.
            AdditionalExportedTypes.Add(typeof(ModelDifference));
            AdditionalExportedTypes.Add(typeof(ModelDifferenceAspect));

        }
        public override void CustomizeTypesInfo(ITypesInfo typesInfo)
        {
            base.CustomizeTypesInfo(typesInfo);
            // The node id prefixes match the table names given in the PersistentAttribute calls
            // below for the same two types; keep each pair in step when changing either one.
            ModelNodesGeneratorSettings.SetIdPrefix(typeof(Country), "CountryExt");
            ModelNodesGeneratorSettings.SetIdPrefix(typeof(Party), "PartyExt");
            // Delegates further type-metadata changes to the helper, using the typesInfo passed
            // in.
            CalculatedPersistentAliasHelper.CustomizeTypesInfo(typesInfo);
            // These two lines use the global XafTypesInfo.Instance rather than the typesInfo
            // parameter. Each attaches a PersistentAttribute whose string sets the XPO table name
            // for the type.
            XafTypesInfo.Instance.FindTypeInfo(typeof(Country)).AddAttribute(new PersistentAttribute("CountryExt"));
            XafTypesInfo.Instance.FindTypeInfo(typeof(Party)).AddAttribute(new PersistentAttribute("PartyExt"));
        }
        public override IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB)
        {
            // Handles the database schema and data updates for this module's own versioning.
            ModuleUpdater updater = new lit.Module.DatabaseUpdate.Updater(objectSpace, versionFromDB);

            PredefinedReportsUpdater pUpdater = new PredefinedReportsUpdater(this.Application, objectSpace, versionFromDB);

            // The third argument marks an in-place report, offered from views of the given data
            // type. Several reports share a display name but are bound to different data types.
            pUpdater.AddPredefinedReport<lit.Module.Reports.intrastat_invoice_specification>("Intrastat - specifikacija računa", typeof(lit.Module.BusinessObjects.INST.Intrastat), true);
            pUpdater.AddPredefinedReport<lit.Module.Reports.Intrastat_report>("1. Intrastat - obrazac", typeof(lit.Module.BusinessObjects.INST.Intrastat), true);
            pUpdater.AddPredefinedReport<lit.Module.Reports.Intrastat_invoice>("1. Intrastat - račun", typeof(lit.Module.BusinessObjects.INST.IntrastatInvoice), true);
            pUpdater.AddPredefinedReport<lit.Module.Reports.HRAIS2H1H5BasicData>("1 - Osnovni podaci", typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header), true);
            pUpdater.AddPredefinedReport<lit.Module.Reports.HRAIS2I1BasicData>("1 - Osnovni podaci", typeof(lit.Module.BusinessObjects.HRAIS2I1Header), true);
            pUpdater.AddPredefinedReport<lit.Module.Reports.HRAIS2I2BasicData>("1 - Osnovni podaci", typeof(lit.Module.BusinessObjects.HRAIS2I2Header), true);
            pUpdater.AddPredefinedReport<lit.Module.Reports.PNTS.PNTSDeclaration>("Deklaracija", typeof(lit.Module.BusinessObjects.PNTS.PNTSHeader), true);
            pUpdater.AddPredefinedReport<lit.Module.Reports.AES.AESEXPBasicData>("Osnovni podaci", typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPHeader), true);
            pUpdater.AddPredefinedReport<lit.Module.Reports.AES.AESEXTBasicData>("Osnovni podaci", typeof(lit.Module.BusinessObjects.AES.EXT.AESEXTHeader), true);

            pUpdater.AddPredefinedReport<lit.Module.Reports.NCTS.NCTSTRABasicData>("1 - Osnovni podaci", typeof(lit.Module.BusinessObjects.NCTS.TRA.NCTSTRAHeader), true);
            // The third argument is omitted, so the library's default for that parameter applies.
            pUpdater.AddPredefinedReport<lit.Module.Reports.HRAIS2.DutiesAndTaxes>("Davanja i porezi", typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header));

            // These sales reports pass false, so they are not registered as in-place reports.
            pUpdater.AddPredefinedReport<lit.Module.Reports.Sales.Invoice>("Račun", typeof(lit.Module.BusinessObjects.Sales.Invoice), false);
            pUpdater.AddPredefinedReport<lit.Module.Reports.Sales.InvoiceSpecification>("Specifikacija računa", typeof(lit.Module.BusinessObjects.Sales.Invoice), false);
            pUpdater.AddPredefinedReport<lit.Module.Reports.Sales.InvoiceR1>("Račun R1", typeof(lit.Module.BusinessObjects.Sales.Invoice), false);
            pUpdater.AddPredefinedReport<lit.Module.Reports.Sales.Receipt>("Potvrda", typeof(lit.Module.BusinessObjects.Sales.Receipt), false);
            pUpdater.AddPredefinedReport<lit.Module.Reports.Sales.ReceiptR1>("Potvrda V1", typeof(lit.Module.BusinessObjects.Sales.Receipt), false);
            pUpdater.AddPredefinedReport<lit.Module.Reports.Sales.ReceiptSpecification>("Specifikacija potvrda", typeof(lit.Module.BusinessObjects.Sales.Receipt), false);
            pUpdater.AddPredefinedReport<lit.Module.Reports.Sales.CashRegisterPayment>("Uplatnica", typeof(lit.Module.BusinessObjects.Sales.CashRegisterTransaction), false);
            pUpdater.AddPredefinedReport<lit.Module.Reports.Sales.CashRegisterWithdrawal>("Isplatnica", typeof(lit.Module.BusinessObjects.Sales.CashRegisterTransaction), false);
            pUpdater.AddPredefinedReport<lit.Module.Reports.Sales.CashRegisterRevenue>("Promet blagajne", typeof(lit.Module.BusinessObjects.Sales.CashRegister), false);

            pUpdater.AddPredefinedReport<lit.Module.Reports.NCTS.Disposition>("2 - Dispozicija", typeof(lit.Module.BusinessObjects.NCTS.TRA.NCTSTRAHeader), true);
            pUpdater.AddPredefinedReport<lit.Module.Reports.NCTS.NCTSUnloadingRemarks>("1 - Bilješke o istovaru", typeof(lit.Module.BusinessObjects.NCTS.UNL.NCTSUNLHeader), true);

            pUpdater.AddPredefinedReport<lit.Module.Reports.GSI.GSIRequest>("Zahtjev", typeof(lit.Module.BusinessObjects.GSI.GSIRequestShipment), true);

            pUpdater.AddPredefinedReport<lit.Module.Reports.ICS.ICSDeclaration>("USSD", typeof(lit.Module.BusinessObjects.ICS.ICSENSHeader), true);

            pUpdater.AddPredefinedReport<lit.Module.Reports.CMR.CMR_1976>("CMR", typeof(lit.Module.BusinessObjects.CMR.CMRHeader), true);

            // The report updater comes before the database updater in the returned sequence.
            return new ModuleUpdater[] { pUpdater, updater };
        }
        public override void Setup(XafApplication application) {
            base.Setup(application);
            // Object-space hooks must wait until setup is complete, because
            // Application_SetupComplete uses Application and its ObjectSpaceCreated event.
            application.SetupComplete += Application_SetupComplete;
        }
        public override void Setup(ApplicationModulesManager moduleManager)
        {
            base.Setup(moduleManager);
            IntrastatRuleRegistrator.RegisterRules(moduleManager);
            TestRulesRegistrator.RegisterRules(moduleManager);
            PartyRulesRegistrator.RegisterRules(moduleManager);
            // Registers a custom rule class together with its properties interface, so rules of
            // that type can be declared and stored in the model.
            ValidationRulesRegistrator.RegisterRule(moduleManager, typeof(RuleStringLengthComparison), typeof(IRuleStringLengthComparisonProperties));
        }
        /// <summary>
        /// Marks the compatibility event handled whether or not IsCompatibilityChecked is set.
        /// </summary>
        private void Application_CustomCheckCompatibility(object sender, CustomCheckCompatibilityEventArgs e) {
            if(!e.IsCompatibilityChecked) {
                e.Handled = true;
                return;
            }
            e.Handled = true;
        }
        private void Application_SetupComplete(object sender, EventArgs e) {
            Application.ObjectSpaceCreated += Application_ObjectSpaceCreated;
            // A static switch: non-persistent object spaces then compare objects by key to decide
            // whether two objects are the same.
            NonPersistentObjectSpace.UseKeyComparisonToDetermineIdentity = true;

        }

        /// <summary>
        /// Gives each non-persistent object space an XPO object space for BaseObject types, so
        /// non-persistent objects can load and hold persistent ones.
        /// </summary>
        private void Application_ObjectSpaceCreated(object sender, ObjectSpaceCreatedEventArgs e)
        {
            NonPersistentObjectSpace nonPersistentObjectSpace = e.ObjectSpace as NonPersistentObjectSpace;
            if (nonPersistentObjectSpace != null)
            {
                // The Any check skips adding a second space when an existing additional space
                // already knows BaseObject.
                if (!nonPersistentObjectSpace.AdditionalObjectSpaces.Any((os) => os.IsKnownType(typeof(BaseObject))))
                {
                    IObjectSpace xpObjectSpace = Application.CreateObjectSpace(typeof(BaseObject));
                    nonPersistentObjectSpace.AdditionalObjectSpaces.Add(xpObjectSpace);
                }
                // The additional spaces are disposed, refreshed and committed along with their
                // owner, so callers do not manage them separately.
                nonPersistentObjectSpace.AutoDisposeAdditionalObjectSpaces = true;
                nonPersistentObjectSpace.AutoRefreshAdditionalObjectSpaces = true;
                nonPersistentObjectSpace.AutoCommitAdditionalObjectSpaces = true;
            }
        }
        public override IList<PopupWindowShowAction> GetStartupActions()
        {
            // Copies the base actions first, so the popups built here run after any inherited
            // startup actions.
            List<PopupWindowShowAction> list = new List<PopupWindowShowAction>(base.GetStartupActions());

            // Each helper returns null when it has no popup to show, and a null result is simply
            // not added.
            var ac = SetCurrentUserBusinessEnvironment();
            if (ac != null)
            {
                list.Add(ac);
            }
            ac = CheckDBFreeSpace();
            if (ac != null)
            {
                list.Add(ac);
            }

            return list;
        }

        /// <summary>
        /// Process-wide static state holding the current user's company, employee and
        /// organisational unit. Each call of SetCurrentUserBusinessEnvironment replaces it, and
        /// other code can read it without an object space.
        /// </summary>
        public static BusinessObjects.CurrentUserBusinessEnvironment CurrentUserBusinessEnvironmentObject;
        private PopupWindowShowAction SetCurrentUserBusinessEnvironment()
        {
            var os = Application.CreateObjectSpace();

            PopupWindowShowAction pwsa = new PopupWindowShowAction();

            // Needs an AppUser whose key equals the current user id, because the lines below read
            // its properties directly.
            AppUser au = os.GetObjectByKey<AppUser>(SecuritySystem.CurrentUserId);

            CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment();
            CurrentUserBusinessEnvironmentObject.Company = au.Company;
            CurrentUserBusinessEnvironmentObject.Employee = au.Employee;
            CurrentUserBusinessEnvironmentObject.OrganisationalUnit = au.OrganisationalUnit;
            // The key is always 1, so every object built here has the same key.
            CurrentUserBusinessEnvironmentObject.Id = 1;
                       
            // The view is built now and reused by the popup. Edit mode lets the user change the
            // copied values on the static object.
            DetailView dv = Application.CreateDetailView(os, CurrentUserBusinessEnvironmentObject);
            dv.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;

            pwsa.CustomizePopupWindowParams += (object sender, CustomizePopupWindowParamsEventArgs e) =>
            {
                e.View = dv;
                // Accepting does not commit the object space, so edits stay only on the static
                // object in memory.
                e.DialogController.SaveOnAccept = false;
                // Hides Cancel under the key NothingToCancel, leaving Accept as the only way to
                // close the dialog.
                e.DialogController.CancelAction.Active["NothingToCancel"] = false;
            };

            return pwsa;
        }

        /// <summary>
        /// Returns a warning popup only when the reported space is not -1 and not above
        /// DB.WarningTreshold. For example, with a threshold of 500, a result of 300 shows the
        /// popup and 600 does not. Any failure also yields null, so startup continues.
        /// </summary>
        private PopupWindowShowAction CheckDBFreeSpace()
        {
            try
            {
                // The cast requires an XPObjectSpaceProvider; any other provider throws, and the
                // catch below turns that into no popup.
                int result = DB.GetRemainingSpace(new Session(((XPObjectSpaceProvider)Application.ObjectSpaceProvider).DataLayer));
                if (result == -1)
                {
                    return null;
                }

                if (result > DB.WarningTreshold)
                {
                    return null;
                }

                var os = Application.CreateObjectSpace();

                PopupWindowShowAction pwsa = new PopupWindowShowAction();

                DBinfoData dbdata = new DBinfoData();
                dbdata.RemainigSpace = result;
                
                DetailView dv = Application.CreateDetailView(os, dbdata);
                // View mode makes the warning read-only.
                dv.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.View;
                              
                // Unlike the business environment popup, this action is given an explicit caption.
                pwsa.Caption = "Provjera preostalog prostora u bazi ";
                pwsa.CustomizePopupWindowParams += (object sender, CustomizePopupWindowParamsEventArgs e) =>
                {
                    e.View = dv;
                    e.DialogController.SaveOnAccept = false;
                    e.DialogController.CancelAction.Active["NothingToCancel"] = false;
                };

                return pwsa;
            }
            catch (Exception)
            {
                // Swallows every exception from the space check or the view creation, so a failed
                // check never blocks startup.
                return null;
            }
        }

        /// <summary>
        /// Adds model interface extensions defined by Settings.Extender after the base extensions.
        /// </summary>
        public override void ExtendModelInterfaces(ModelInterfaceExtenders extenders)
        {
            
            base.ExtendModelInterfaces(extenders);

            Settings.Extender.ExtendModelInterfaces(extenders);
        }

        public override void AddGeneratorUpdaters(ModelNodesGeneratorUpdaters updaters)
        {
            base.AddGeneratorUpdaters(updaters);
            // Registers the node generator updaters from Settings.Updater after the base ones.
            Settings.Updater.UpdateModelInterfaces(updaters);
        }
        
        /// <summary>
        /// Standard dispose pattern: the container is released only on explicit disposal, then the
        /// base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lists the library business classes exported into this module's model and the XAF modules
        /// that must be loaded alongside this one.
        /// </summary>
        private void InitializeComponent() {
            this.AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.BaseObject));
            this.AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.AuditDataItemPersistent));
            this.AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.AuditedObjectWeakReference));
            this.AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.Event));
            this.AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.Resource));
            this.AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.HCategory));
            this.AdditionalExportedTypes.Add(typeof(DevExpress.Xpo.XPCustomObject));
            this.AdditionalExportedTypes.Add(typeof(DevExpress.Xpo.XPBaseObject));
            this.AdditionalExportedTypes.Add(typeof(DevExpress.Xpo.PersistentBase)); 
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.SystemModule.SystemModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.AuditTrail.AuditTrailModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Objects.BusinessClassLibraryCustomizationModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Chart.ChartModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.CloneObject.CloneObjectModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.ConditionalAppearance.ConditionalAppearanceModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.ReportsV2.ReportsModuleV2));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Scheduler.SchedulerModuleBase));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.TreeListEditors.TreeListEditorsModuleBase));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Validation.ValidationModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.ViewVariantsModule.ViewVariantsModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Dashboards.DashboardsModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Security.SecurityModule));
        }
    }
}
