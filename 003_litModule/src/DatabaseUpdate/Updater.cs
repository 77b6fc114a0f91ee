/*
 * Brings an XAF database up to the module's expected state in two phases that the framework calls
 * around its own schema update. Before the schema changes, version-gated raw SQL alters column
 * types and rewrites a few stored values. After the schema changes, it ensures the administrator
 * and default roles, the roles and users listed in the Initaldata classes, and several
 * reference-data tables, then commits once at the end. Most helpers share the inherited
 * ObjectSpace and follow a find-by-key, create-if-missing pattern. Order matters because later
 * helpers look up records that earlier ones create.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Updating;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Base;
using lit.Module.BusinessObjects;
using System.IO;
using DevExpress.Xpo.DB.Helpers;
using lit.Module.BusinessObjects.Sales;

namespace lit.Module.DatabaseUpdate
{
    // For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.Updating.ModuleUpdater
    public class Updater : ModuleUpdater
    {
        /// <summary>
        /// Passes the object space and the stored database version to the base class; that version
        /// is the CurrentDBVersion that every gate in UpdateDatabaseBeforeUpdateSchema compares
        /// against.
        /// </summary>
        public Updater(IObjectSpace objectSpace, Version currentDBVersion) :
            base(objectSpace, currentDBVersion)
        {

        }
        /// <summary>
        /// Runs before XAF adjusts tables to the persistent classes, so column-type changes here
        /// are already in place when the schema update and later data code run.
        /// </summary>
        public override void UpdateDatabaseBeforeUpdateSchema()
        {
            base.UpdateDatabaseBeforeUpdateSchema();
            if (CurrentDBVersion < new Version("1.1.0.0") && CurrentDBVersion > new Version("0.0.0.0"))
            {
            }

            // Each gate runs only for databases older than its version, and the lower bound skips
            // a stored version of 0.0.0.0. Version compares component by component, so a database
            // at 1.0.9000.0 skips the 8890 and 8914 blocks but runs the 9204, 9208, 9354 and 9494
            // blocks.
            if (CurrentDBVersion < new Version("1.0.8890.0") && CurrentDBVersion > new Version("0.0.0.0"))
            {
                // The true argument runs the command silently in the base class, so a failing
                // statement does not abort the rest of the update.
                ExecuteNonQueryCommand("alter table AESEXTConsignmentItem alter column GrossMass money", true);
            }

            if (CurrentDBVersion < new Version("1.0.8914.0") && CurrentDBVersion > new Version("0.0.0.0"))
            {
                // Both columns are changed to nullable nvarchar(2) before the two updates below,
                // so the updates compare and store text rather than the column's previous type.
                ExecuteNonQueryCommand("alter table HRAIS2H1H5AuthorisationBasedOnDeclaration alter column AutomaticExtension  nvarchar(2) null", true);

                ExecuteNonQueryCommand("alter table HRAIS2H1H5AuthorisationBasedOnDeclaration alter column CalculationOfTheAmount  nvarchar(2) null", true);

                // Only values equal to '0' become an empty string; every other stored value is
                // left as it is.
                ExecuteNonQueryCommand("update HRAIS2H1H5AuthorisationBasedOnDeclaration set  AutomaticExtension = '' where AutomaticExtension = '0'", true);

                ExecuteNonQueryCommand("update HRAIS2H1H5AuthorisationBasedOnDeclaration set  CalculationOfTheAmount = '' where CalculationOfTheAmount = '0'", true);
            }

            if (CurrentDBVersion < new Version("1.0.9204.0") && CurrentDBVersion > new Version("0.0.0.0"))
            {
                // decimal(16,6) allows 10 digits before the point and 6 after, so
                // 1234567890.123456 fits but 12345678901 does not.
                ExecuteNonQueryCommand("alter table [dbo].[HRAIS2H1H5GoodsShipmentItemSupportingDocument] alter column [Quantity] decimal(16,6) null", true);
            }

            if (CurrentDBVersion < new Version("1.0.9208.0") && CurrentDBVersion > new Version("0.0.0.0"))
            {
                // Widens or narrows Note to at most 512 characters and lets it hold null.
                ExecuteNonQueryCommand("alter table [dbo].[Invoice] alter column [Note] nvarchar(512) null", true);
            }

            if (CurrentDBVersion < new Version("1.0.9354.0") && CurrentDBVersion > new Version("0.0.0.0"))
            {
                // Same precision and scale as the supporting-document Quantity above: 10 integer
                // digits and 6 decimals.
                ExecuteNonQueryCommand("alter table [dbo].[HRAIS2H1H5TaxBase] alter column [Quantity] decimal(16,6) null", true);
            }

            if (CurrentDBVersion < new Version("1.0.9494.0") && CurrentDBVersion > new Version("0.0.0.0"))
            {
                // Limits TaxExemptionReason to 240 characters and allows null.
                ExecuteNonQueryCommand("alter table [dbo].[VATEX] alter column [TaxExemptionReason] nvarchar(240) null", true);
            }

        }

        /// <summary>
        /// Runs after the schema matches the persistent classes and fills security and reference
        /// data; it is written to be re-run on every update, creating only what is missing.
        /// </summary>
        public override void UpdateDatabaseAfterUpdateSchema()
        {
            base.UpdateDatabaseAfterUpdateSchema();

            // CreateAdminRole runs first so that the role it creates is already in the object
            // space when CreateAdminUser searches for the administrator role, including
            // uncommitted objects. CreateAdminUser then commits, which stores that role too.
            CreateAdminRole(ObjectSpace);
            CreateAdminUser(ObjectSpace);
            // FindObject without the in-transaction flag searches stored records only; the commit
            // inside CreateAdminUser has just run, so objects created before that point are
            // visible here.
            PermissionPolicyRole defaultRole = ObjectSpace.FindObject<PermissionPolicyRole>(new BinaryOperator("Name", "Default"));

            if (defaultRole == null)
            {
                // The Default role gets its ModelDifference and ModelDifferenceAspect permissions
                // only when the role is first created; an existing Default role is not changed.
                defaultRole = ObjectSpace.CreateObject<PermissionPolicyRole>();
                defaultRole.Name = "Default";
                defaultRole.SetTypePermission<ModelDifference>(SecurityOperations.ReadWriteAccess, SecurityPermissionState.Allow);
                defaultRole.SetTypePermission<ModelDifferenceAspect>(SecurityOperations.ReadWriteAccess, SecurityPermissionState.Allow);
                defaultRole.SetTypePermission<ModelDifference>(SecurityOperations.Create, SecurityPermissionState.Allow);
                defaultRole.SetTypePermission<ModelDifferenceAspect>(SecurityOperations.Create, SecurityPermissionState.Allow);
                // An AppUser named admin, if one is stored, receives the Default role only in the
                // same run that creates the role.
                AppUser user1 = ObjectSpace.FindObject<AppUser>(new BinaryOperator("UserName", "admin"));
                if (user1 != null)
                {
                    user1.Roles.Add(defaultRole);
                }
            }

            // Roles come before users because CreateInitalUsers looks up the Users role with the
            // in-transaction flag, which also finds a role created in this pass.
            CreateInitalRoles(ObjectSpace);
            CreateInitalUsers(ObjectSpace);

            // Tax categories, tax schemes, VAT exemptions and fiscal payment types are created
            // before the tariffs and invoice types below, which resolve their references to these
            // records by code.
            CreateFiscalPaymentTypeData(ObjectSpace);
            CreateTaxCategoryData(ObjectSpace);
            CreateTaxSchemeData(ObjectSpace);
            CreateVATEXData(ObjectSpace);

            // Both helpers skip their whole seed once the table has any stored row.
            CreateTaxTariffData(ObjectSpace);
            CreateInvoiceTypeData(ObjectSpace);

            AddAdditionalTARICGoodsNomenclatureData(ObjectSpace);

            // Persists everything created or changed since the commit in CreateAdminUser. If this
            // throws, that earlier commit still stands.
            ObjectSpace.CommitChanges();
        }
        /// <summary>
        /// Creates the fixed sample party only when no party with that name is stored. The other
        /// CreateInitial methods and SetupAppUser refer to the same fixed names.
        /// </summary>
        private void CreateInitialParty(IObjectSpace objectSpace)
        {
            string cName = "Naša firma";
            Party curParty = ObjectSpace.FindObject<Party>(new BinaryOperator("Name", cName));
            if (curParty == null)
            {
                Party newParty = ObjectSpace.CreateObject<Party>();
                newParty.Name = cName;
                newParty.StreetName = "Ulica";
                newParty.BuildingNumber = "10";
                newParty.CityName = "Mjesto";
                newParty.PostalZone = "98765";
                // Stays null unless a Country with a2Code HR is already stored, for example by
                // CreateInitalCountries plus a commit.
                newParty.Country = ObjectSpace.FindObject<Country>(new BinaryOperator("a2Code", "HR"));
                newParty.VATID = "HR12345678901";
                newParty.EORI = "HR12345678901";
                newParty.IsPerson = false;
                newParty.NatId = "12345678901";
            }

        }
        /// <summary>
        /// Links the company's BasicData to the Party of the same name. The lookup searches stored
        /// records only, so that Party must be committed before this runs or BasicData stays null.
        /// </summary>
        private void CreateInitialOurCompany(IObjectSpace objectSpace)
        {
            string cName = "Naša firma";
            var curOurCompany = ObjectSpace.FindObject<OurCompany>(new BinaryOperator("Name", cName));
            if (curOurCompany == null)
            {
                var newOurCompany = ObjectSpace.CreateObject<OurCompany>();
                newOurCompany.Name = cName;
                newOurCompany.BasicData = ObjectSpace.FindObject<Party>(new BinaryOperator("Name", cName));
            }

        }
        /// <summary>
        /// Matches on LastName only, so any stored employee with that last name prevents the sample
        /// employee from being created.
        /// </summary>
        private void CreateInitialOurEmployee(IObjectSpace objectSpace)
        {
            string cLastName = "Prezime";
            var curOurEmployee = ObjectSpace.FindObject<OurEmployee>(new BinaryOperator("LastName", cLastName));
            if (curOurEmployee == null)
            {
                var newOurEmployee = ObjectSpace.CreateObject<OurEmployee>();
                newOurEmployee.LastName = cLastName;
                newOurEmployee.FirstName = "Ime";
            }

        }
        /// <summary>
        /// Creates the sample organisational unit when no unit with the fixed name is stored.
        /// </summary>
        private void CreateInitialOurOrganisationalUnit(IObjectSpace objectSpace)
        {
            string cName = "Org. jed.";
            var curOurOrganisationalUnit = ObjectSpace.FindObject<OurOrganisationalUnit>(new BinaryOperator("Name", cName));
            if (curOurOrganisationalUnit == null)
            {
                var newOurOrganisationalUnit = ObjectSpace.CreateObject<OurOrganisationalUnit>();
                newOurOrganisationalUnit.Name = cName;
            }

        }
        /// <summary>
        /// Fills names and links for the user named User using the fixed names of the sample unit,
        /// company and employee. Each link is null when its record is not stored. The method does
        /// nothing if that user is missing.
        /// </summary>
        private void SetupAppUser(IObjectSpace objectSpace)
        {
            string cLastName = "Prezime";
            AppUser user1 = ObjectSpace.FindObject<AppUser>(new BinaryOperator("UserName", "User"));
            if (user1 != null)
            {
                 user1.LastName = cLastName;
                 user1.FirstName = "Ime";
                 user1.OrganisationalUnit = ObjectSpace.FindObject<OurOrganisationalUnit>(new BinaryOperator("Name", "Org. jed."));
                 user1.Company = ObjectSpace.FindObject<OurCompany>(new BinaryOperator("Name", "Naša firma"));
                 user1.Employee = ObjectSpace.FindObject<OurEmployee>(new BinaryOperator("LastName", "Prezime"));
            }
        }

        /// <summary>
        /// Works with the SecuritySystemUser and SecuritySystemRole classes rather than the
        /// PermissionPolicy classes used elsewhere here. It looks up the user through the parameter
        /// and the role through the inherited ObjectSpace.
        /// </summary>
        public void CreateAdminUser_toremove(IObjectSpace curobjectSpace)
        {
            var cUserName = "Admin";
            SecuritySystemUser adminUser = curobjectSpace.FindObject<SecuritySystemUser>(new BinaryOperator("UserName", cUserName));
            if (adminUser == null)
            {
                adminUser = curobjectSpace.CreateObject<SecuritySystemUser>();
                adminUser.UserName = cUserName;
                adminUser.SetPassword("");
            }

            // The role is added to the user on every call when it is found, whether or not the
            // user was just created.
            SecuritySystemRole adminRole = ObjectSpace.FindObject<SecuritySystemRole>(new BinaryOperator("Name", "Administrators"));
            if (adminRole != null)
            {
                // Add the Administrators role to the user
                adminUser.Roles.Add(adminRole);
            }
        }

        /// <summary>
        /// Ensures a role named SecurityStrategy.AdministratorRoleName with administrative rights
        /// and a PermissionPolicyUser named admin. It operates on the inherited ObjectSpace and
        /// commits immediately.
        /// </summary>
        public void CreateAdminUser(IObjectSpace curobjectSpace)
        {
            // The true argument also searches objects created in this object space but not yet
            // committed, such as a role just made by CreateAdminRole.
            PermissionPolicyRole adminRole = ObjectSpace.FirstOrDefault<PermissionPolicyRole>(role => role.Name == SecurityStrategy.AdministratorRoleName, true);
            if (adminRole == null)
            {
                adminRole = ObjectSpace.CreateObject<PermissionPolicyRole>();
                adminRole.Name = SecurityStrategy.AdministratorRoleName;
                adminRole.IsAdministrative = true;
            }
            // An existing admin user is left as it is. Only a newly created one gets the role
            // assignment below.
            if (ObjectSpace.FirstOrDefault<PermissionPolicyUser>(user => user.UserName == "admin") == null)
            {
                PermissionPolicyUser user = ObjectSpace.CreateObject<PermissionPolicyUser>();
                user.UserName = "admin";
                user.SetPassword("");
                user.Roles.Add(adminRole);
            }
            // This commit also stores any other pending objects in the shared object space,
            // including the role from CreateAdminRole.
            ObjectSpace.CommitChanges(); //This line persists created object(s).
        }
        /// <summary>
        /// Creates an AppUser for each entry from SecuritySystemUser_data whose UserName is not
        /// stored. Existing users keep their password.
        /// </summary>
        public void CreateInitalUsers(IObjectSpace curobjectSpace)
        {

            Initaldata.AppUser_data.GetData();
            foreach (Initaldata.SecuritySystemUser_data.SecuritySystemUser iUser in Initaldata.SecuritySystemUser_data.GetData())
            {
                // If two entries share a UserName, both get created in one run because this search
                // ignores uncommitted objects.
                AppUser curUser = curobjectSpace.FindObject<AppUser>(new BinaryOperator("UserName", iUser.UserName));
                if (curUser == null)
                {
                    curUser = curobjectSpace.CreateObject<AppUser>();
                    curUser.UserName = iUser.UserName;
                    curUser.SetPassword(iUser.Password);
                }
                // Includes uncommitted roles, so a Users role created by CreateInitalRoles earlier
                // in the same run is found.
                PermissionPolicyRole curRole = ObjectSpace.FindObject<PermissionPolicyRole>(new BinaryOperator("Name", "Users"), true);
                if (curRole != null)
                {
                    // The role is added on every run, for both new and existing users, whenever
                    // the Users role is found.
                    curUser.Roles.Add(curRole);
                }
            }

        }
        /// <summary>
        /// Finds or creates the role named Administrators and sets IsAdministrative to true on
        /// every run, overriding any stored value.
        /// </summary>
        public void CreateAdminRole(IObjectSpace curobjectSpace)
        {
            PermissionPolicyRole curRole = ObjectSpace.FindObject<PermissionPolicyRole>(new BinaryOperator("Name", "Administrators"));
            if (curRole == null)
            {
                curRole = ObjectSpace.CreateObject<PermissionPolicyRole>();
                curRole.Name = "Administrators";
            }
            curRole.IsAdministrative = true;
        }
        /// <summary>
        /// Finds or creates each role listed in PermissionPolicyRole_data. The settings below are
        /// reapplied to stored roles on every run, replacing manual changes.
        /// </summary>
        public void CreateInitalRoles(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.PermissionPolicyRole_data.PermissionPolicyRole iRole in Initaldata.PermissionPolicyRole_data.GetData())
            {
                PermissionPolicyRole curRole = ObjectSpace.FindObject<PermissionPolicyRole>(new BinaryOperator("Name", iRole.Name));
                if (curRole == null)
                {
                    curRole = ObjectSpace.CreateObject<PermissionPolicyRole>();
                    curRole.Name = iRole.Name;
                }
                // Every listed role is made non-administrative with an allow-all default policy. A
                // listed role that shares its name with the Administrators role would be reset by
                // this line.
                curRole.IsAdministrative = false;
                curRole.PermissionPolicy = SecurityPermissionPolicy.AllowAllByDefault;
            }
        }

        /// <summary>
        /// The seed methods from here on share one pattern: find by a key field in stored records,
        /// create with the listed fields if absent, and never update a record that exists. Two
        /// entries with the same key in one list both get created in one run.
        /// </summary>
        public void CreateInitalCurrencies(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.Currency_data.Currency iCurrency in Initaldata.Currency_data.GetData())
            {
                Currency curCurrency = ObjectSpace.FindObject<Currency>(new BinaryOperator("a3Code", iCurrency.a3Code));
                if (curCurrency == null)
                {
                    curCurrency = ObjectSpace.CreateObject<Currency>();
                    curCurrency.a3Code = iCurrency.a3Code;
                    curCurrency.n3Code = iCurrency.n3Code;
                    curCurrency.Decimals = iCurrency.Decimals;
                    curCurrency.Name = iCurrency.Name;
                }
            }
        }
        /// <summary>
        /// Keyed on a2Code. Name and the other codes are set only on creation.
        /// </summary>
        public void CreateInitalCountries(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.Country_data._extCountry iCountry in Initaldata.Country_data.GetData())
            {
                Country curCountry = ObjectSpace.FindObject<Country>(new BinaryOperator("a2Code", iCountry.a2Code));
                if (curCountry == null)
                {
                    curCountry = ObjectSpace.CreateObject<Country>();
                    curCountry.a2Code = iCountry.a2Code;
                    curCountry.a3Code = iCountry.a3Code;
                    curCountry.n3Code = iCountry.n3Code;
                    curCountry.Name = iCountry.Name;
                }
            }
        }
        /// <summary>
        /// Keyed on Code and copies Desc. The loop variable names refer to countries, but the
        /// objects are DocumentClass records.
        /// </summary>
        public void CreateInitalDocumentClasses(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.DocumentClass_data._extDocumentClass iCountry in Initaldata.DocumentClass_data.GetData())
            {
                DocumentClass curCountry = ObjectSpace.FindObject<DocumentClass>(new BinaryOperator("Code", iCountry.Code));
                if (curCountry == null)
                {
                    curCountry = ObjectSpace.CreateObject<DocumentClass>();
                    curCountry.Code = iCountry.Code;
                    curCountry.Desc = iCountry.Desc;
                }
            }
        }
        /// <summary>
        /// Keyed on Code and copies Description and Note into RDDeliveryTerm.
        /// </summary>
        public void CreateInitalDeliveryTermCodeData(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.DeliveryTerm_data._extDeliveryTerm iRDDeliveryTerm in Initaldata.DeliveryTerm_data.GetData())
            {
                RDDeliveryTerm curRDDeliveryTerm = ObjectSpace.FindObject<RDDeliveryTerm>(new BinaryOperator("Code", iRDDeliveryTerm.Code));
                if (curRDDeliveryTerm == null)
                {
                    curRDDeliveryTerm = ObjectSpace.CreateObject<RDDeliveryTerm>();
                    curRDDeliveryTerm.Code = iRDDeliveryTerm.Code;
                    curRDDeliveryTerm.Description = iRDDeliveryTerm.Description;
                    curRDDeliveryTerm.Note = iRDDeliveryTerm.Note;
                }
            }
        }
        /// <summary>
        /// Same Code-keyed pattern for RDPlaceOfDelivery.
        /// </summary>
        public void CreateInitalplaceOfDeliveryData(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.PlaceOfDelivery_data._extPlaceOfDelivery iRDPlaceOfDelivery in Initaldata.PlaceOfDelivery_data.GetData())
            {
                RDPlaceOfDelivery curRDPlaceOfDelivery = ObjectSpace.FindObject<RDPlaceOfDelivery>(new BinaryOperator("Code", iRDPlaceOfDelivery.Code));
                if (curRDPlaceOfDelivery == null)
                {
                    curRDPlaceOfDelivery = ObjectSpace.CreateObject<RDPlaceOfDelivery>();
                    curRDPlaceOfDelivery.Code = iRDPlaceOfDelivery.Code;
                    curRDPlaceOfDelivery.Description = iRDPlaceOfDelivery.Description;
                    curRDPlaceOfDelivery.Note = iRDPlaceOfDelivery.Note;
                }
            }
        }

        /// <summary>
        /// Same Code-keyed pattern for RDTransportMode.
        /// </summary>
        public void CreateInitalTransportModeData(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.TransportMode_data._extTransportMode iRDTransportMode in Initaldata.TransportMode_data.GetData())
            {
                RDTransportMode curRDTransportMode = ObjectSpace.FindObject<RDTransportMode>(new BinaryOperator("Code", iRDTransportMode.Code));
                if (curRDTransportMode == null)
                {
                    curRDTransportMode = ObjectSpace.CreateObject<RDTransportMode>();
                    curRDTransportMode.Code = iRDTransportMode.Code;
                    curRDTransportMode.Description = iRDTransportMode.Description;
                    curRDTransportMode.Note = iRDTransportMode.Note;
                }
            }
        }


        public void CreateInitalNatureOfTransactionData(IObjectSpace curobjectSpace)
        {
        }

        /// <summary>
        /// The source field Description is copied into the target's Desc property. The fully
        /// qualified names select the INST namespace types.
        /// </summary>
        public void CreateInitalIntrastatReportTypeData(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.IntrastatReportType_data._extIntrastatReportType iIntrastatReportType in Initaldata.IntrastatReportType_data.GetData())
            {
                lit.Module.BusinessObjects.INST.IntrastatReportType curIntrastatReportType = ObjectSpace.FindObject<lit.Module.BusinessObjects.INST.IntrastatReportType>(new BinaryOperator("Code", iIntrastatReportType.Code));
                if (curIntrastatReportType == null)
                {
                    curIntrastatReportType = ObjectSpace.CreateObject<lit.Module.BusinessObjects.INST.IntrastatReportType>();
                    curIntrastatReportType.Code = iIntrastatReportType.Code;
                    curIntrastatReportType.Desc = iIntrastatReportType.Description;
                }
            }
        }
        /// <summary>
        /// Same as the report types: keyed on Code, with Description stored as Desc.
        /// </summary>
        public void CreateInitalIntrastatFlowOfGoodsData(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.IntrastatFlowOfGoods_data._extIntrastatFlowOfGoods iIntrastatFlowOfGoods in Initaldata.IntrastatFlowOfGoods_data.GetData())
            {
                lit.Module.BusinessObjects.INST.IntrastatFlowOfGoods curIntrastatFlowOfGoods = ObjectSpace.FindObject<lit.Module.BusinessObjects.INST.IntrastatFlowOfGoods>(new BinaryOperator("Code", iIntrastatFlowOfGoods.Code));
                if (curIntrastatFlowOfGoods == null)
                {
                    curIntrastatFlowOfGoods = ObjectSpace.CreateObject<lit.Module.BusinessObjects.INST.IntrastatFlowOfGoods>();
                    curIntrastatFlowOfGoods.Code = iIntrastatFlowOfGoods.Code;
                    curIntrastatFlowOfGoods.Desc = iIntrastatFlowOfGoods.Description;
                }
            }
        }

        /// <summary>
        /// Keyed on the a3Code of the unit, with n2Code and Name set on creation.
        /// </summary>
        public void CreateInitalUnitOfMeasureData(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.UnitsOfMeasure_data._extUnitsOfMeasure iUnitsOfMeasure in Initaldata.UnitsOfMeasure_data.GetData())
            {
                UnitsOfMeasure curUnitsOfMeasure = ObjectSpace.FindObject<UnitsOfMeasure>(new BinaryOperator("a3Code", iUnitsOfMeasure.a3Code));
                if (curUnitsOfMeasure == null)
                {
                    curUnitsOfMeasure = ObjectSpace.CreateObject<UnitsOfMeasure>();
                    curUnitsOfMeasure.a3Code = iUnitsOfMeasure.a3Code;
                    curUnitsOfMeasure.n2Code = iUnitsOfMeasure.n2Code;
                    curUnitsOfMeasure.Name = iUnitsOfMeasure.Name;
                }
            }
        }

        /// <summary>
        /// Keyed on SID rather than on goodsNomenclatureCode, so rows that share a nomenclature
        /// code with different SIDs are all created.
        /// </summary>
        public void CreateInitalCustomsTariffData(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.CustomsTariff_data._extCustomsTariff iCustomsTariff in Initaldata.CustomsTariff_data.GetData())
            {
                CustomsTariff curCustomsTariff = ObjectSpace.FindObject<CustomsTariff>(new BinaryOperator("SID", iCustomsTariff.SID));
                if (curCustomsTariff == null)
                {
                    curCustomsTariff = ObjectSpace.CreateObject<CustomsTariff>();
                    curCustomsTariff.SID = iCustomsTariff.SID;
                    curCustomsTariff.goodsNomenclatureCode = iCustomsTariff.goodsNomenclatureCode;
                    curCustomsTariff.ProductLineSuffix = iCustomsTariff.productLineSuffix;
                    curCustomsTariff.ValidityStartDate = iCustomsTariff.validityStartDate;
                    curCustomsTariff.NumberOfIdents = iCustomsTariff.numberOfIdents;
                    curCustomsTariff.Description = iCustomsTariff.Description;
                }
            }
        }
        /// <summary>
        /// Reads from AdditionalData rather than Initaldata and keys on SID. It is the only
        /// tariff-nomenclature seed called by UpdateDatabaseAfterUpdateSchema.
        /// </summary>
        public void AddAdditionalTARICGoodsNomenclatureData(IObjectSpace curobjectSpace)
        {
            foreach (AdditionalData.TARICGoodsNomenclature_data._extTARICGoodsNomenclature iTARICGoodsNomenclature in AdditionalData.TARICGoodsNomenclature_data.GetData())
            {
                TARICGoodsNomenclature curTARICGoodsNomenclature = ObjectSpace.FindObject<TARICGoodsNomenclature>(new BinaryOperator("SID", iTARICGoodsNomenclature.SID));
                if (curTARICGoodsNomenclature == null)
                {
                    curTARICGoodsNomenclature = ObjectSpace.CreateObject<TARICGoodsNomenclature>();
                    curTARICGoodsNomenclature.SID = iTARICGoodsNomenclature.SID;
                    curTARICGoodsNomenclature.goodsNomenclatureCode = iTARICGoodsNomenclature.goodsNomenclatureCode;
                    curTARICGoodsNomenclature.productLineSuffix = iTARICGoodsNomenclature.productLineSuffix;
                    curTARICGoodsNomenclature.validityStartDate = iTARICGoodsNomenclature.validityStartDate;
                    curTARICGoodsNomenclature.numberOfIdents = iTARICGoodsNomenclature.numberOfIdents;
                    curTARICGoodsNomenclature.Description = iTARICGoodsNomenclature.Description;
                    curTARICGoodsNomenclature.CommodityCode = iTARICGoodsNomenclature.CommodityCode;
                    curTARICGoodsNomenclature.sua = iTARICGoodsNomenclature.sua;
                    curTARICGoodsNomenclature.suc = iTARICGoodsNomenclature.suc;

                }
            }
        }
        /// <summary>
        /// Keyed on Code. It must run before CreateInvoiceTypeData, which links invoice types to
        /// these payment types by code.
        /// </summary>
        public void CreateFiscalPaymentTypeData(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.FiscalPaymentType_data._extFiscalPaymentType iFiscalPaymentType in Initaldata.FiscalPaymentType_data.GetData())
            {
                FiscalPaymentType curFiscalPaymentType = ObjectSpace.FindObject<FiscalPaymentType>(new BinaryOperator("Code", iFiscalPaymentType.Code));
                if (curFiscalPaymentType == null)
                {
                    curFiscalPaymentType = ObjectSpace.CreateObject<FiscalPaymentType>();
                    curFiscalPaymentType.Code = iFiscalPaymentType.Code;
                    curFiscalPaymentType.Description = iFiscalPaymentType.Description;
                    curFiscalPaymentType.Note = iFiscalPaymentType.Note;
                }
            }
        }
        /// <summary>
        /// Keyed on Code. CreateTaxTariffData resolves each tariff's ExemptionCode against these
        /// records.
        /// </summary>
        public void CreateVATEXData(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.VATEX_data._extVATEX_data iVATEX_data in Initaldata.VATEX_data.GetData())
            {
                VATEX curVATEXData = ObjectSpace.FindObject<VATEX>(new BinaryOperator("Code", iVATEX_data.Code));
                if (curVATEXData == null)
                {
                    curVATEXData = ObjectSpace.CreateObject<VATEX>();
                    curVATEXData.Code = iVATEX_data.Code;
                    curVATEXData.Description = iVATEX_data.Description;
                    curVATEXData.TextOnInvoice = iVATEX_data.TextOnInvoice;
                    curVATEXData.Note = iVATEX_data.Note;
                }
            }
        }
        /// <summary>
        /// Keyed on Code. CreateTaxTariffData links each tariff's Scheme to these records.
        /// </summary>
        public void CreateTaxSchemeData(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.TaxScheme_data._extTaxScheme_data iTaxScheme_data in Initaldata.TaxScheme_data.GetData())
            {
                TaxScheme curTaxScheme_data = ObjectSpace.FindObject<TaxScheme>(new BinaryOperator("Code", iTaxScheme_data.Code));
                if (curTaxScheme_data == null)
                {
                    curTaxScheme_data = ObjectSpace.CreateObject<TaxScheme>();
                    curTaxScheme_data.Code = iTaxScheme_data.Code;
                    curTaxScheme_data.Description = iTaxScheme_data.Description;
                    curTaxScheme_data.Note = iTaxScheme_data.Note;
                }
            }
        }
        /// <summary>
        /// Keyed on Code. CreateTaxTariffData links each tariff's Category to these records.
        /// </summary>
        public void CreateTaxCategoryData(IObjectSpace curobjectSpace)
        {
            foreach (Initaldata.TaxCategory_data._extTaxCategory_data iTaxCategory_data in Initaldata.TaxCategory_data.GetData())
            {
                TaxCategory curTaxCategory_data = ObjectSpace.FindObject<TaxCategory>(new BinaryOperator("Code", iTaxCategory_data.Code));
                if (curTaxCategory_data == null)
                {
                    curTaxCategory_data = ObjectSpace.CreateObject<TaxCategory>();
                    curTaxCategory_data.Code = iTaxCategory_data.Code;
                    curTaxCategory_data.Description = iTaxCategory_data.Description;
                    curTaxCategory_data.Note = iTaxCategory_data.Note;
                }
            }
        }
        /// <summary>
        /// Seeds tariffs only into an empty table, then also checks each code.
        /// </summary>
        public void CreateTaxTariffData(IObjectSpace curobjectSpace)
        {
            // The count is 0 only for an empty table: 3 stored rows return 3 and a failed count
            // returns -1, and both skip the seed.
            if (GetNumberOfRecords<TaxTariff>(curobjectSpace) != 0)
                return;
            foreach (Initaldata.TaxTariff_data._extTaxTariff_data iTaxTariff_data in Initaldata.TaxTariff_data.GetData())
            {
                TaxTariff curTaxTariff_data = ObjectSpace.FindObject<TaxTariff>(new BinaryOperator("Code", iTaxTariff_data.Code));
                if (curTaxTariff_data == null)
                {
                    curTaxTariff_data = ObjectSpace.CreateObject<TaxTariff>();
                    curTaxTariff_data.Code = iTaxTariff_data.Code;
                    // These lookups include uncommitted objects, so categories, VAT exemptions and
                    // schemes created earlier in this run are found. A code with no match leaves
                    // the reference null.
                    curTaxTariff_data.Category = ObjectSpace.FindObject<TaxCategory>(new BinaryOperator("Code", iTaxTariff_data.Category), true);
                    curTaxTariff_data.Description = iTaxTariff_data.Description;
                    curTaxTariff_data.ExemptionCode = ObjectSpace.FindObject<VATEX>(new BinaryOperator("Code", iTaxTariff_data.ExemptionCode), true);
                    curTaxTariff_data.ExemptionMark = iTaxTariff_data.ExemptionMark;
                    curTaxTariff_data.ExemptionText = iTaxTariff_data.ExemptionText;
                    curTaxTariff_data.Note = iTaxTariff_data.Note;
                    curTaxTariff_data.Rate = iTaxTariff_data.Rate;
                    curTaxTariff_data.Scheme = ObjectSpace.FindObject<TaxScheme>(new BinaryOperator("Code", iTaxTariff_data.TaxScheme), true);
                }
            }
        }
        /// <summary>
        /// Seeds invoice types only when the table is empty, using the same count guard as the
        /// tariffs.
        /// </summary>
        public void CreateInvoiceTypeData(IObjectSpace curobjectSpace)
        {
            // A failed count (-1) also skips seeding, the same as a table that already has rows.
            if (GetNumberOfRecords<InvoiceType>(curobjectSpace) != 0)
                return;
            foreach (Initaldata.InvoiceType_data._extInvoiceType_data iInvoiceType_data in Initaldata.InvoiceType_data.GetData())
            {
                InvoiceType curInvoiceType_data = ObjectSpace.FindObject<InvoiceType>(new BinaryOperator("Code", iInvoiceType_data.Code));
                if (curInvoiceType_data == null)
                {
                    curInvoiceType_data = ObjectSpace.CreateObject<InvoiceType>();
                    curInvoiceType_data.Code = iInvoiceType_data.Code;
                    curInvoiceType_data.CreditorModel = iInvoiceType_data.CreditorModel;
                    curInvoiceType_data.CreditorReferenceGenExp = iInvoiceType_data.CreditorReferenceGenExp;
                    curInvoiceType_data.DueDay = iInvoiceType_data.DueDay;
                    curInvoiceType_data.Name = iInvoiceType_data.Name;
                    // Includes uncommitted payment types, so one created by
                    // CreateFiscalPaymentTypeData in the same run is found. An unknown code leaves
                    // PaymentType null.
                    curInvoiceType_data.PaymentType = ObjectSpace.FindObject<FiscalPaymentType>(new BinaryOperator("Code", iInvoiceType_data.PaymentType), true);
                    curInvoiceType_data.RefNumExp = iInvoiceType_data.RefNumExp;
                    curInvoiceType_data.RefNumExpSep = iInvoiceType_data.RefNumExpSep;
                    // A null or empty report name leaves Report unset. A non-empty name is matched
                    // against a stored ReportDataV2 DisplayName and stays null if nothing matches.
                    if (!String.IsNullOrEmpty(iInvoiceType_data.Report))
                    {
                        curInvoiceType_data.Report = ObjectSpace.FindObject<ReportDataV2>(new BinaryOperator("DisplayName", iInvoiceType_data.Report));
                    }
                    curInvoiceType_data.SeparatedByDev = iInvoiceType_data.SeparatedByDev;
                    curInvoiceType_data.SeparatedByOU = iInvoiceType_data.SeparatedByOU;
                    curInvoiceType_data.SeparatedByYear = iInvoiceType_data.SeparatedByYear;
                    curInvoiceType_data.SeqIdExp = iInvoiceType_data.SeqIdExp;
                    // The numeric level from the seed data is mapped to the enum: 1 gives Office
                    // and 2 gives Device.
                    switch (iInvoiceType_data.TraceabilityLevel)
                    {
                        case 1:
                            curInvoiceType_data.TraceabilityLevel = TraceabilityLevel.Office;
                            break;

                        case 2:
                            curInvoiceType_data.TraceabilityLevel = TraceabilityLevel.Device;
                            break;

                        // Any other number, such as 0 or 3, leaves TraceabilityLevel at whatever
                        // value the new object already has.
                        default:

                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Counts stored records of T through the XPO session behind the object space. It returns
        /// -1 on any exception.
        /// </summary>
        private static int GetNumberOfRecords<T>(IObjectSpace curobjectSpace)
        {
            try
            {
                // Evaluate with Count() and a null filter counts all rows of T. If the object
                // space is not an XPObjectSpace, the cast throws. If it or its session is null,
                // the null result cannot convert to int and throws. Both cases land in the catch.
                return (int)((XPObjectSpace)(object)curobjectSpace)?.Session?.Evaluate<T>(CriteriaOperator.Parse("Count()"), (CriteriaOperator)null);
            }
            catch (Exception)
            {
                // The callers treat -1 like a non-empty table and skip their seeding.
                return -1;
            }
        }



    }
}
