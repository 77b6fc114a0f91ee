/*
 * Exercises the persisted business objects directly on XPO units of work, without the application
 * shell. Several tests create objects in one unit of work, commit them, and read them back through
 * a fresh unit of work on the same data layer, so the assertions see stored values rather than the
 * instances just built. Others run the validation rule set against a single object and watch one
 * named rule move between Invalid, Valid and Skipped as properties change. The rest evaluate
 * criteria strings against an uncommitted calculation object and copy a header with Cloner.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.HRAIS2H1H5;
using lit.Module.BusinessObjects.Sales;
using Xunit;

namespace lit.Tests
{
    /// <summary>
    /// Keeps no state between tests; each test makes its own layer or unit of work, so tests never
    /// see each other's objects.
    /// </summary>
    public class DataLayerTests
    {
        // Each test gets its own store, shared by all its units of work.
        static IDataLayer NewLayer() => new ThreadSafeDataLayer(new ReflectionDictionary(), XpoDefault.GetConnectionProvider("test-" + Guid.NewGuid(), AutoCreateOption.SchemaAlreadyExists));

        [Fact]
        public void WarehouseTypeNeedsCodeOnSaveShowsItsAliasAndIsFoundByCriteria()
        {
            // Both units of work in this test sit on this one layer, which is how the second one
            // reads what the first committed.
            var layer = NewLayer();
            var uow = new UnitOfWork(layer);
            // Only Description is set, so the commit just below fails validation and its message
            // has to name the Code property.
            var wt = new RDWarehouseType(uow) { Description = "Bonded" };
            var ex = Assert.Throws<ValidationException>(() => uow.CommitChanges());
            Assert.Contains("Code", ex.Message);

            // The object stays in the unit of work after the failed commit, so setting Code and
            // committing again stores it.
            wt.Code = "A";
            uow.CommitChanges();
            // DisplayName joins the code and the description with " - ": "A" and "Bonded" give "A
            // - Bonded".
            Assert.Equal("A - Bonded", wt.DisplayName);

            var other = new UnitOfWork(layer);
            // The criterion names the property in lower case and the object is still found; the
            // "?" is filled by the "A" argument, and the second condition needs a non-empty
            // Description.
            var found = other.FindObject<RDWarehouseType>(CriteriaOperator.Parse("code = ? and Not IsNullOrEmpty(Description)", "A"));
            // A separate unit of work loads its own instance, so the DisplayName checked next is
            // rebuilt from the stored values.
            Assert.NotSame(wt, found);
            Assert.Equal("A - Bonded", found.DisplayName);
            // No stored object has code B, so FindObject returns null and does not throw.
            Assert.Null(other.FindObject<RDWarehouseType>(CriteriaOperator.Parse("Code = 'B'")));
        }

        [Fact]
        public void DutyLinesFollowTheirCalculationFromBothEndsAndAreDeletedWithIt()
        {
            var layer = NewLayer();
            var uow = new UnitOfWork(layer);
            var calc = new HRAIS2H1H5CalculationOfTaxesOfficial(uow) { TotalDutiesAndTaxesAmount = 1250.5m };
            // This line joins its calculation by setting the reference; the next one joins from
            // the collection side. The assertions then check that each side updates the other.
            var byReference = new HRAIS2H1H5DutiesAndTaxesOfficial(uow) { PayableTaxAmount = 75.2m, CalculationOfTaxes = calc };
            var byCollection = new HRAIS2H1H5DutiesAndTaxesOfficial(uow) { PayableTaxAmount = 10m };
            calc.DutiesAndTaxes.Add(byCollection);
            Assert.Same(calc, byCollection.CalculationOfTaxes);
            Assert.Contains(byReference, calc.DutiesAndTaxes);
            // The calculation's DisplayName is its TotalDutiesAndTaxesAmount as text: 1250.5 gives
            // "1250.5".
            Assert.Equal("1250.5", calc.DisplayName);
            uow.CommitChanges();

            var other = new UnitOfWork(layer);
            var loaded = other.GetObjectByKey<HRAIS2H1H5CalculationOfTaxesOfficial>(calc.Oid);
            // The amounts are sorted first, so the check does not depend on the order in which the
            // collection loads.
            Assert.Equal(new[] { 10m, 75.2m }, loaded.DutiesAndTaxes.Select(d => d.PayableTaxAmount).OrderBy(a => a));
            // Both lines pay more than 5 (10 and 75.2), so the filtered count is 2; Evaluate
            // returns an object, hence the conversion.
            Assert.Equal(2, Convert.ToInt32(loaded.Evaluate(CriteriaOperator.Parse("DutiesAndTaxes[PayableTaxAmount > 5].Count()"))));
            // Deleting the calculation also removes its duty lines, as the empty collection read
            // through a third unit of work shows.
            loaded.Delete();
            other.CommitChanges();

            var third = new UnitOfWork(layer);
            Assert.Empty(new XPCollection<HRAIS2H1H5DutiesAndTaxesOfficial>(third));
            Assert.Null(third.GetObjectByKey<HRAIS2H1H5CalculationOfTaxesOfficial>(calc.Oid));
        }
    
        [Fact]
        public void StandardRateTariffWithAnExemptionBreaksItsWarningRuleWithoutStoppingTheCommit()
        {
            var uow = new UnitOfWork(NewLayer());
            // The category code has a trailing space ("S "), and it is still treated as the
            // standard rate, as the Invalid result below shows.
            var tariff = new TaxTariff(uow) { Code = "25", Category = new TaxCategory(uow) { Code = "S " }, ExemptionCode = new VATEX(uow) { Code = "VATEX-EU-79-C" } };
            // Validates just this tariff in the Save context and keeps the single result whose
            // rule is named BR-S-10; Single throws if that rule is missing or appears twice.
            Func<RuleValidationResult> brS10 = () => Validator.RuleSet.Validate(new[] { tariff }, DefaultContexts.Save).Single(r => r.Rule.Properties.Name == "BR-S-10");
            Assert.Equal(ValidationState.Invalid, brS10().State);
            Assert.StartsWith("Stavka s kodom kategorije PDV-a (BT-118)", brS10().ErrorMessage);
            // The commit succeeds although BR-S-10 is Invalid, so this rule does not block saving.
            uow.CommitChanges();

            tariff.ExemptionCode = null;
            // With no exemption code the standard-rate tariff passes.
            Assert.Equal(ValidationState.Valid, brS10().State);
            tariff.Category.Code = "E";
            // With category E the rule is not checked at all.
            Assert.Equal(ValidationState.Skipped, brS10().State);
        }
    
        [Fact]
        public void CriteriaRuleIsNotCheckedWhileItsUsedPropertiesAreEmpty()
        {
            var uow = new UnitOfWork(NewLayer());
            var ens = new lit.Module.BusinessObjects.ICS2.ICS2ENSHeader(uow);
            // The rule is picked here by its Id, not by its properties' name as in the tariff
            // test.
            Func<RuleValidationResult> representative = () => Validator.RuleSet.Validate(new[] { ens }, DefaultContexts.Save).Single(r => r.Rule.Id == "ICS2-hd-R3005-Representative");
            Assert.Equal(ValidationState.Valid, representative().State);   // no representative: its EORI is not asked for
            // An empty Party is enough to bring the rule into play, and its missing EORI then
            // fails it.
            ens.Representative = new Party(uow);
            Assert.Equal(ValidationState.Invalid, representative().State);
        }

        [Fact]
        public void ContainerOnAnICS2GoodsItemIsAskedForOnlyWhileItsHouseConsignmentHasNone()
        {
            var uow = new UnitOfWork(NewLayer());
            // The house declares containers, and at first neither it nor the goods item has any
            // transport equipment.
            var house = new lit.Module.BusinessObjects.ICS2.ICS2ENSHouseConsignment(uow) { ContainerIndicator = true };
            var item = new lit.Module.BusinessObjects.ICS2.ICS2ENSGoodsItem(uow);
            house.GoodsItem.Add(item);
            Func<string, ValidationState> rule = id => Validator.RuleSet.Validate(new[] { item }, DefaultContexts.Save).Single(r => r.Rule.Id == id).State;
            // With equipment missing on both the item and its house, the R rule fails.
            Assert.Equal(ValidationState.Invalid, rule("ICS2-gi-C3014-R"));
            item.TransportEquipment.Add(new lit.Module.BusinessObjects.ICS2.ICS2ENSTransportEquipment(uow));
            // Once the item has its own equipment, R passes and N is skipped.
            Assert.Equal((ValidationState.Valid, ValidationState.Skipped), (rule("ICS2-gi-C3014-R"), rule("ICS2-gi-C3014-N")));
            house.TransportEquipment.Add(new lit.Module.BusinessObjects.ICS2.ICS2ENSTransportEquipment(uow));
            // When the house also has equipment, the checks swap: R is skipped, and N fails
            // because the item still has equipment of its own.
            Assert.Equal((ValidationState.Skipped, ValidationState.Invalid), (rule("ICS2-gi-C3014-R"), rule("ICS2-gi-C3014-N")));
        }

        [Fact]
        public void CriteriaAreEvaluatedAsTheCodeWritesThem()
        {
            var uow = new UnitOfWork(NewLayer());
            var calc = new HRAIS2H1H5CalculationOfTaxesOfficial(uow) { TotalDutiesAndTaxesAmount = 1250.5m };
            calc.DutiesAndTaxes.Add(new HRAIS2H1H5DutiesAndTaxesOfficial(uow) { PayableTaxAmount = 75.2m, TaxType = new RDTypeOfTax(uow) { Code = "A00" } });
            calc.DutiesAndTaxes.Add(new HRAIS2H1H5DutiesAndTaxesOfficial(uow) { PayableTaxAmount = 10m });
            // Parses each criterion with its positional arguments and evaluates it against the
            // uncommitted calculation, so no store query is involved.
            Func<string, object[], object> eval = (text, args) => calc.Evaluate(CriteriaOperator.Parse(text, args));

            // One line has tax type A00, so the filtered count is 1 and "> 0" is true; the Not
            // IsNull term holds for that line.
            Assert.Equal(true, eval("DutiesAndTaxes[TaxType.Code in ('A00','B00') && Not IsNull(TaxType)].Count() > 0", new object[0]));
            // The second line has no tax type, so TaxType.Code is null there; the upper-case
            // COUNT() is accepted.
            Assert.Equal(1, eval("DutiesAndTaxes[IsNull(TaxType.Code)].COUNT()", new object[0]));
            // 75.2 + 10 = 85.2, and the oid matches the ? argument, so the whole criterion is
            // true.
            Assert.Equal(true, eval("DutiesAndTaxes.sum(PayableTaxAmount) = 85.2 And oid = ?", new object[] { calc.Oid }));
            // The result is true only if && binds tighter than ||: true || (… && false) is true,
            // while (true || …) && false would be false.
            Assert.Equal(true, eval("TotalDutiesAndTaxesAmount > 0 || DocUuid = ? && false", new object[] { Guid.Empty }));
            // Count is 2, which is in (1, 2), and Not turns that into false.
            Assert.Equal(false, eval("Not DutiesAndTaxes.Count in (1, 2)", new object[0]));
            // iif takes condition/value pairs and a final default: 1250.5 is not above 5000 but is
            // above 1000, so "mid".
            Assert.Equal("mid", eval("iif(TotalDutiesAndTaxesAmount > 5000, 'high', TotalDutiesAndTaxesAmount > 1000, 'mid', 'low')", new object[0]));
            // PadRight('x', 3, '-') gives "x--", and concat joins "1250.5", "-" and "x--".
            Assert.Equal("1250.5-x--", eval("concat(ToStr(TotalDutiesAndTaxesAmount), '-', PadRight('x', 3, '-'))", new object[0]));
            // An unmatched closing parenthesis makes Parse throw FormatException.
            Assert.Throws<FormatException>(() => CriteriaOperator.Parse("Consignee.AEO)"));
        }

        [Fact]
        public void ClonerCopiesAPartHeldByAReferenceAndACollectionOnce()
        {
            var uow = new UnitOfWork(NewLayer());
            var template = new HRAIS2I1Header(uow);
            template.GoodsShipment.GrossMass = 7m;   // held by GoodsShipment and by HRAIS2I1GoodsShipments
            // CloneTo builds a new header of the same type from the template.
            var copy = (HRAIS2I1Header)new Cloner().CloneTo(template, typeof(HRAIS2I1Header));
            // The clone's reference and its collection hold one and the same shipment, so the
            // shared part was copied once rather than twice.
            Assert.Same(copy.GoodsShipment, copy.HRAIS2I1GoodsShipments.Single(s => s.GrossMass == 7m));
            Assert.NotSame(template.GoodsShipment, copy.GoodsShipment);
        }
    }
}
