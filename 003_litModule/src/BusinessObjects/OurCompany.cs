/*
 * Persists the company record that the application works as. It links basic party data, a
 * preferred IBAN, aggregated G2B connection data, and the employee and organisational-unit
 * collections. Both the Name setter and OnSaving create a G2BData object when none is set, so one
 * exists before each save completes. Setting Name during ordinary editing also manages the fiscal
 * certificate.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using System;
using System.Linq;
using System.Reflection;

namespace lit.Module.BusinessObjects
{
    [ImageName("Company")]
    [NavigationItem("Settings")]
    public class OurCompany : BaseObject
    {
        [ModelDefault("PropertyEditorType", "DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit")]
        
        private string _Name;

        private Party _BasicData;
        private string _IBAN;

        private OurCompanyG2BData _G2BData;

        public OurCompany(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        protected override void OnSaving()
        {
            
            try
            {
                // Creating the aggregated object before base.OnSaving lets it be committed in the
                // same unit of work as the company.
                if (G2BData == null)
                {
                    G2BData = new OurCompanyG2BData(Session);
                }
                base.OnSaving();
            }catch
            {
                throw;
            }
        }

        public string Name
        {
            get { return _Name; }
            set {

                SetPropertyValue("Name", ref _Name, value);
                      
                // Skipped while XPO loads values from the database or saves, so reading an
                // existing record never creates or clears related objects.
                if (!IsLoading && !IsSaving)
                {
                    if (G2BData == null)
                    {
                        G2BData = new OurCompanyG2BData(Session);
                    }
                    // A null name counts as empty. For example, " XXX " trims to "XXX" and clears
                    // the certificate; "Acme" keeps an existing certificate or creates an empty
                    // FileData.
                    if ((value ?? string.Empty).Trim() == "XXX")
                    {
                        G2BData.FiscalCertificate = null;
                    }else
                    {
                        if (G2BData.FiscalCertificate == null)
                        {
                            G2BData.FiscalCertificate = new FileData(Session);
                        }
                        
                    }
                }
                
            }
        }
        [XafDisplayName("Basic data")]
        [ToolTip("Company basic data - record from party database")]
        public Party BasicData
        {
            get { return _BasicData; }
            set { SetPropertyValue("BasicData", ref _BasicData, value); }
        }

        [Size(21)]
        [XafDisplayName("IBAN")]
        [ToolTip("IBAN of prefered bank account.")]
        public string IBAN
        {
            get { return _IBAN; }
            set { SetPropertyValue("IBAN", ref _IBAN, value); }
        }


        [XafDisplayName("G2B data")]
        [ToolTip("Company data for connection to various goverment to business systems.")]
        [Aggregated]
        [ExpandObjectMembers(ExpandObjectMembers.Always)]
        public OurCompanyG2BData G2BData
        {
            get { return _G2BData; }
            set { SetPropertyValue("G2BData", ref _G2BData, value); }
        }

        /// <summary>
        /// The association name must match the one on the other side of the relation for XPO to
        /// pair the two ends.
        /// </summary>
        [Association("OurCompany-OurEmployee")]
        public XPCollection<OurEmployee> Employees
        {
            get { return GetCollection<OurEmployee>("Employees"); }
        }

        [Association("OurCompany-OurOrganisationalUnit")]
        public XPCollection<OurOrganisationalUnit> OrganisationalUnits
        {
            get { return GetCollection<OurOrganisationalUnit>("OrganisationalUnits"); }
        }
    }
}
