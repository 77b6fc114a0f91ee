/*
 * Defines a persistent Intrastat report that collects a reporting party's invoices for one month,
 * folds their lines into declaration items with invoiced and statistical values, and writes the
 * result as an IR001A XML message inside a B2G document envelope. Recreate drives the whole path:
 * it links the month's invoices, deletes the existing items, rebuilds them from grouped invoice
 * lines and the month's exchange rates, then serializes. The flow of goods is stored as a code
 * string and shown through a lookup property. That code picks the invoice party filter, the item
 * merge key, the reported country and the statistical-value formula. Totals live in persisted
 * fields that are filled lazily or by the Update methods, and the item count is refreshed whenever
 * Items changes.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using System.Xml;

namespace lit.Module.BusinessObjects
{
  /// <summary>
  /// Save-time rules: KP005 allows only flow codes 1 and 2, KP006 requires the PSI VAT ID to start
  /// with HR, and KP012 allows only report types I, N, B and 0. Serialization and item building
  /// rely on these.
  /// </summary>
  [DefaultClassOptions]
  [ImageName("Intrastat")]
  [NavigationItem("Intrastat")]
  [DefaultProperty("LRN")]
  [ListViewFilter("All reports", "")]
  [ListViewFilter("My reports", "[Owner.Oid] = CurrentUserId()")]
  [RuleCriteria("KP005", DefaultContexts.Save, "LookupFlowOfGoods.Code in ('1','2')", UsedProperties = "LookupFlowOfGoods")]
  [RuleCriteria("KP006", DefaultContexts.Save, "Substring(PSI.VATID,0,2) ='HR'", CustomMessageTemplate = "VATID must begin with 'HR'", UsedProperties = "PSI")]
  [RuleCriteria("KP012", DefaultContexts.Save, "ReportType.Code in ('I','N','B','0')", UsedProperties = "ReportType")]  
  public class Intrastat : DevExpress.Persistent.BaseImpl.BaseObject, ICustomsDocument
  {
    #region class private members
    /// <summary>
    /// Created lazily by GenerateLRN and reused for later calls on the same object.
    /// </summary>
    private lit.Module.Generators.LRNGenerator LRNGenerator;
    /// <summary>
    /// The year is fixed when the object is constructed or loaded, not taken from the reference
    /// period. A report built in one year therefore draws its LRN from that year's sequence.
    /// </summary>
    private string sequenceName = "INSTLRN" + DateTime.Now.Year.ToString();
    #endregion
    #region Constructors
    public Intrastat(Session session)
      : base(session)
    {
    }
    #endregion
    #region overrides
    /// <summary>
    /// XPO calls this only for newly created objects, not for objects loaded from the database. So
    /// owner, company and status defaults are set once, at creation.
    /// </summary>
    public override void AfterConstruction()
    {
      base.AfterConstruction();
      if (SecuritySystem.CurrentUserId != null)
      {
        this.Owner = this.Session.GetObjectByKey<SecuritySystemUser>(SecuritySystem.CurrentUserId);
        try
        {
          this.Owner = Session.GetObjectByKey<SecuritySystemUser>(SecuritySystem.CurrentUserId);
          // The current user's business environment supplies the employee, organisational unit and
          // company keys. Each is resolved in this object's session, so the references belong to
          // the same unit of work.
          var cube = litModule.CurrentUserBusinessEnvironmentObject;
          this.Employee = Session.GetObjectByKey<OurEmployee>(cube.EmployeeId);
          this.OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(cube.OrganisationalUnitId);
          this.Company = Session.GetObjectByKey<OurCompany>(cube.CompanyId);
        }
        catch (Exception)
        {
          throw;
        };
      };
      // Every new report starts with its own aggregated status object.
      CustomsStatus = new IntrastatCustomsStatus(this.Session);
    }
    #endregion

    #region LRN
    /// <summary>
    /// Saves only when an LRN is present afterwards. If there is no Declarant, GenerateLRN leaves
    /// LRN empty and nothing is saved.
    /// </summary>
    public void AssignLRN()
    {
      GenerateLRN();
      if (!String.IsNullOrWhiteSpace(LRN))
      {
        this.Save();
      };
    }

    /// <summary>
    /// Keeps an existing LRN. A new one is drawn from the sequence only when LRN is blank and a
    /// Declarant is set, using the Declarant's EORI.
    /// </summary>
    public void GenerateLRN()
    {
      try
      {
        if (LRNGenerator == null) { LRNGenerator = new Generators.LRNGenerator(sequenceName, this.Session); };
        if (String.IsNullOrWhiteSpace(LRN) && !(Declarant == null)) { LRN = LRNGenerator.GenerateLRN(Declarant.EORI); }
      }
      catch
      {
        throw;
      }
    }
    #endregion
    #region recreate
    /// <summary>
    /// The order matters. CreateItems reads Invoices, so LinkIntrastatInvoices must run first, and
    /// the old items must be deleted before new ones are added. The stream returned by
    /// SerializeToIR001 is discarded here. If CreateItems throws, for example on an unknown
    /// delivery term, Items has already been emptied.
    /// </summary>
    public void Recreate()
    {
      LinkIntrastatInvoices();
      RemoveAllItems();
      CreateItems();
      SerializeToIR001();
    }

    /// <summary>
    /// Builds items in four steps. A database query groups invoice lines by commodity, terms,
    /// transaction, transport, countries and currencies and sums their amounts. A view collects
    /// goods descriptions per merge key. The groups are then merged in memory by a key that leaves
    /// out currencies. Each group's amounts are converted to the local currency with the month's
    /// rate and added into the merged item's invoiced and statistical values.
    /// </summary>
    private void CreateItems()
    {
      string flowOfGoodsCode = LookupFlowOfGoods.Code;
      List<Guid> keys = new List<Guid>();
      // Oids of the invoices linked by LinkIntrastatInvoices. Both the grouped query and the
      // description view are limited to these.
      keys = Invoices.Select(n => n.Oid).ToList();
      var itmQ = new XPQuery<IntrastatInvoice>(this.Session);
      var linesQ = new XPQuery<IntrastatInvoiceItem>(this.Session);
      var exchangeRatesQ = new XPQuery<IntrastatExchangerate>(this.Session);

      // Covers the whole reference month. For 2020-02 this is 1 Feb to 29 Feb.
      var stDate = new DateTime(ReferencePeriodYear, ReferencePeriodMonth, 1);
      var enDate = new DateTime(ReferencePeriodYear, ReferencePeriodMonth, DateTime.DaysInMonth(ReferencePeriodYear, ReferencePeriodMonth));

      // Only rates whose validity window lies entirely inside the reference month are used. A rate
      // valid from the 15th of the previous month is not picked up.
      IQueryable<IntrastatExchangerate> exchangerateQ = exchangeRatesQ.Where(exchg => exchg.ValidFrom >= stDate && exchg.ValidThru <= enDate);
      // Keyed by currency, so two qualifying rates for one currency in the month make ToDictionary
      // throw. A currency with no rate makes the later lookups throw KeyNotFoundException.
      var exchgSJ = exchangerateQ.Select(exchg => new { exchg.Currency, exchg.Unit, exchg.ExchangeRate, exchg }).ToDictionary(t => t.Currency, t => t);
      // Grouping runs through XPO's LINQ provider. Because the key also holds document and expense
      // currencies, lines that differ only in currency end up as separate groups and are merged
      // again below.
      var items = linesQ
        .Join(itmQ, itm => itm.IntrastatInvoice, inv => inv, (itm, inv) => new { inv, itm })
        .Where(h__TransparentIdentifier0 => keys.Contains(h__TransparentIdentifier0.inv.Oid))
        .GroupBy(h__TransparentIdentifier0 =>
          new
          {
            h__TransparentIdentifier0.itm.CommodityCode,
            h__TransparentIdentifier0.inv.DeliveryTermsCode,
            h__TransparentIdentifier0.inv.DeliveryTermsPlaceCode,
            h__TransparentIdentifier0.inv.NatureOfTransaction,
            h__TransparentIdentifier0.inv.TransportMode,
            h__TransparentIdentifier0.inv.DestinationCountry,
            h__TransparentIdentifier0.inv.CountryOfDispatch,
            h__TransparentIdentifier0.itm.CountryOfOrigin,
            h__TransparentIdentifier0.inv.DocumentCurrency,
            h__TransparentIdentifier0.itm.ExpenseDomesticCurrency,
            h__TransparentIdentifier0.itm.ExpenseForeignCurrency
          },
           h__TransparentIdentifier0 =>
          new
          {
            h__TransparentIdentifier0.itm,
            h__TransparentIdentifier0.inv
          }
        )
        .Select(it =>
          new {
            CommodityCode = it.Key.CommodityCode,
            DeliveryTermsCode = it.Key.DeliveryTermsCode,
            DeliveryTermsPlaceCode = it.Key.DeliveryTermsPlaceCode,
            NatureOfTransaction = it.Key.NatureOfTransaction,
            TransportMode = it.Key.TransportMode,
            DestinationCountry = it.Key.DestinationCountry,
            CountryOfDispatch = it.Key.CountryOfDispatch,
            CountryOfOrigin = it.Key.CountryOfOrigin,
            DocumentCurrency = it.Key.DocumentCurrency,
            ExpenseDomesticCurrency = it.Key.ExpenseDomesticCurrency,
            ExpenseForeignCurrency = it.Key.ExpenseForeignCurrency,
            NetWeight = it.Sum(n => n.itm.NetWeight),
            QuantityInSU = it.Sum(n => n.itm.QuantityInSU),
            LineExtensionAmount = it.Sum(n => n.itm.LineExtensionAmount),
            TaxExclusiveAmount = it.Sum(n => n.itm.TaxExclusiveAmount),
            ExpenseDomesticAmount = it.Sum(n => n.itm.ExpenseDomesticAmount),
            ExpenseForeignAmount = it.Sum(n => n.itm.ExpenseForeignAmount),
            AllowanceAmount = it.Sum(n => n.itm.AllowanceAmount),
            ChargeAmount = it.Sum(n => n.itm.ChargeAmount)
          }
        )
        .ToList();

      var sortdir = SortDirection.Ascending;
      var inOp = new InOperator("IntrastatInvoice.oid", keys);

      // Reads the same invoice lines as flat string codes, with the same paths CalcItemKey uses on
      // objects. CalcItemkey then yields matching keys, so descriptions can be attached to merged
      // items.
      var view = new XPView(this.Session, typeof(IntrastatInvoiceItem), "", inOp);
      view.Properties.AddRange(new ViewProperty[] {
        new ViewProperty("CommodityCode", sortdir , "[CommodityCode.goodsNomenclatureCode]" , false, true),
        new ViewProperty("DeliveryTermsCode", sortdir, "[IntrastatInvoice.DeliveryTermsCode.Code]", false, true),
        new ViewProperty("DeliveryTermsPlaceCode", sortdir, "[IntrastatInvoice.DeliveryTermsPlaceCode.Code]" , false, true),
        new ViewProperty("NatureOfTransaction", sortdir , "[IntrastatInvoice.NatureOfTransaction.Code]" , false, true),
        new ViewProperty("TransportMode", sortdir , "[IntrastatInvoice.TransportMode.Code]" , false, true),
        new ViewProperty("DestinationCountry", sortdir , "[IntrastatInvoice.DestinationCountry.a2Code]" , false, true),
        new ViewProperty("CountryOfDispatch", sortdir , "[IntrastatInvoice.CountryOfDispatch.a2Code]" , false, true),
        new ViewProperty("CountryOfOrigin", sortdir , "[CountryOfOrigin.a2Code]" , false, true),
        new ViewProperty("GoodsDescription", sortdir , "[Description]" , false, true)
      });

      // Maps each merge key to every line description under it, duplicates included. SetGDNames
      // removes the duplicates.
      var itGD = new Dictionary<string, List<string>>();

      foreach (ViewRecord r in view)
      {
        var itmKey = CalcItemkey(flowOfGoodsCode, r);
        if (!itGD.ContainsKey(itmKey))
        {
          itGD.Add(itmKey, new List<string>());
        };
        itGD[itmKey].Add((string)r["GoodsDescription"]);
      }

      // Groups whose invoice has no document currency are skipped entirely and contribute nothing
      // to any item.
      var itSrcFinal = items.Where(x => { return x.DocumentCurrency != null; });

      // Merged items by key. The dictionary holds them apart until the end, when they are added to
      // Items.
      var comm = new Dictionary<string, IntrastatItem>();
      int itemnr = 1;
      string iKey = "";
      foreach (var i in itSrcFinal)
      {
        // For flow 1 the key leaves out the destination country. For flow 2 it leaves out the
        // dispatch and origin countries, so lines from different origins merge into one item.
        iKey = CalcItemKey(flowOfGoodsCode, i.CommodityCode, i.DeliveryTermsCode, i.DeliveryTermsPlaceCode, i.NatureOfTransaction, i.TransportMode, i.DestinationCountry, i.CountryOfDispatch, i.CountryOfOrigin);
        IntrastatItem itm;
        if (comm.ContainsKey(iKey))
        {
          itm = comm[iKey];
        }
        else
        {
          itm = new IntrastatItem(Session)
          {
            CommodityCode = i.CommodityCode,
            DeliveryTermsCode = i.DeliveryTermsCode,
            PlaceOfDeliveryCode = i.DeliveryTermsPlaceCode,
            NatureOfTransaction = i.NatureOfTransaction,
            TransportMode = i.TransportMode
          };
          comm.Add(iKey, itm);
          // The item's single country field takes the dispatch country for flow 1 and the invoice
          // destination for flow 2.
          switch (flowOfGoodsCode)
          {
            case "1":
              itm.DestinationCountry = i.CountryOfDispatch;
              break;
            case "2":
              itm.DestinationCountry = i.DestinationCountry;
              break;
            default:
              break;
          }
          itm.CountryOfOrigin = i.CountryOfOrigin;
          itm.ItemNr = itemnr;
          itm.GoodsDescription = "";
          // Falls back to "---" when the commodity code reference is missing and reading it
          // throws.
          try
          {
            itm.CN8Code = itm.CommodityCode.goodsNomenclatureCode;
          }
          catch
          {
            itm.CN8Code = "---";
          }
          // Item numbers run from 1 in the order new keys first appear in the grouped results.
          itm.GoodsDescription = SetGDNames(itGD, iKey);
          itemnr++;
        }
        // The statistical value is rebuilt cumulatively. Take one key with two groups, 100
        // invoiced plus a 5 adjustment, then 50 plus 3. The first pass gives SV = 0 - 0 + (100 +
        // 5) = 105. The second gives 105 - 100 = 5, then 5 + (150 + 3) = 158. That is the total
        // invoiced plus every adjustment.
        itm.StatisticalValue -= itm.InvoicedAmount;
        // Converts the group's tax-exclusive amount at the document currency's rate and rounds to
        // cents away from zero, so 10.005 becomes 10.01.
        itm.InvoicedAmount += Math.Round((i.TaxExclusiveAmount * Convert.ToDecimal(exchgSJ[i.DocumentCurrency].ExchangeRate)), 2, MidpointRounding.AwayFromZero);
        itm.QuantityInSU += i.QuantityInSU;
        itm.StatisticalValue += decimal.Zero;
        decimal expF;
        expF = default;
        decimal expD;
        expD = default;
        // Expenses without their own currency are taken to be in the document currency.
        Currency expFC = i.ExpenseForeignCurrency ?? i.DocumentCurrency;
        Currency expDC = i.ExpenseDomesticCurrency ?? i.DocumentCurrency;
        expF = Math.Round((i.ExpenseForeignAmount * Convert.ToDecimal(exchgSJ[expFC].ExchangeRate)), 2, MidpointRounding.AwayFromZero);
        expD = Math.Round((i.ExpenseDomesticAmount * Convert.ToDecimal(exchgSJ[expDC].ExchangeRate)), 2, MidpointRounding.AwayFromZero);
        // Adjusts the invoiced amount by converted foreign (expF) and domestic (expD) expenses,
        // depending on flow and delivery term. Any term not listed throws
        // ArgumentOutOfRangeException and stops the whole rebuild.
        switch (flowOfGoodsCode)
        {
          case "1":
            // Flow 1: DAF and the E/F terms plus CFR, DEQ and DES add the foreign expenses. CPT,
            // DAT, DAP, DDU and DDP add foreign and subtract domestic expenses. CIP subtracts
            // domestic expenses, and CIF takes the invoiced amount unchanged.
            if (i.DeliveryTermsCode.Code == "DAF")
            {
              itm.StatisticalValue += itm.InvoicedAmount + expF;
            }
            else
            {
              if ((new List<string>() { "EXW", "FCA", "FAS", "FOB", "CFR", "DEQ", "DES" }).Contains(i.DeliveryTermsCode.Code))
              {
                itm.StatisticalValue += itm.InvoicedAmount + expF;
              }
              else
              {
                if (new List<string>() { "CPT", "DAT", "DAP", "DDU", "DDP" }.Contains(i.DeliveryTermsCode.Code))
                {
                  itm.StatisticalValue += itm.InvoicedAmount + expF - expD;
                }
                else
                {
                  if (i.DeliveryTermsCode.Code == "CIP")
                  {
                    itm.StatisticalValue += itm.InvoicedAmount - expD;
                  }
                  else
                  {
                    if (i.DeliveryTermsCode.Code == "CIF")
                    {
                      itm.StatisticalValue += itm.InvoicedAmount;
                    }
                    else
                    {
                      throw new ArgumentOutOfRangeException("DeliveryTermsCode.Code", i.DeliveryTermsCode.Code);
                    }
                  }
                };
              }
            }
            break;
          case "2":
            // Flow 2: DAF with place code 1, and EXW or FCA, add domestic expenses. DAF with place
            // 2 or 3, and the C/D terms CPT to DDP, subtract foreign and add domestic expenses.
            // FAS and FOB are left unchanged. CFR, CIF, CIP, DEQ and DES subtract foreign
            // expenses.
            if ((i.DeliveryTermsCode.Code == "DAF") && (i.DeliveryTermsPlaceCode.Code == "1"))
            {
              itm.StatisticalValue += itm.InvoicedAmount + expD;
            }
            else
            {
              if ((i.DeliveryTermsCode.Code == "DAF") && ((i.DeliveryTermsPlaceCode.Code == "2") || (i.DeliveryTermsPlaceCode.Code == "3")))
              {
                itm.StatisticalValue += itm.InvoicedAmount - expF + expD;
              }
              else
              {
                if ((new List<string>() { "EXW", "FCA" }).Contains(i.DeliveryTermsCode.Code))
                {
                  itm.StatisticalValue += itm.InvoicedAmount + expD;
                }
                else
                {
                  if ((new List<string>() { "FAS", "FOB" }).Contains(i.DeliveryTermsCode.Code))
                  {
                    itm.StatisticalValue += itm.InvoicedAmount;
                  }
                  else
                  {
                    if (new List<string>() { "CPT", "DAT", "DAP", "DDU", "DDP" }.Contains(i.DeliveryTermsCode.Code))
                    {
                      itm.StatisticalValue += itm.InvoicedAmount - expF + expD;
                    }
                    else
                    {
                      if (new List<string>() { "CFR", "CIF", "CIP", "DEQ", "DES" }.Contains(i.DeliveryTermsCode.Code))
                      {
                        itm.StatisticalValue += itm.InvoicedAmount - expF;
                      }
                      else
                      {
                        throw new ArgumentOutOfRangeException("DeliveryTermsCode.Code", i.DeliveryTermsCode.Code);
                      }
                    }
                  }
                }
              }
            }
            break;
          default:
            // Unreachable once rule KP005 has passed, but an unsaved report with another code
            // fails here.
            throw new ArgumentOutOfRangeException("flowOfGoodsCode", flowOfGoodsCode);
        }
        itm.NetWeight += i.NetWeight;
      }
      // Items are added only after all groups are processed. Each add fires the collection handler
      // and updates TotalItems.
      foreach (KeyValuePair<string, IntrastatItem> kv in comm)
      {
        this.Items.Add(kv.Value);
      }
    }

    /// <summary>
    /// Returns "" when no description was gathered for the key. Otherwise it returns the distinct
    /// descriptions joined with ", ", so a name repeated across several lines appears once.
    /// </summary>
    private static string SetGDNames(Dictionary<string, List<String>> itGDcoll, string key)
    {
      string res = "";
      if (itGDcoll.ContainsKey(key))
      {
        HashSet<string> gdSet = new HashSet<string>(itGDcoll[key]);
        res = String.Join(", ", gdSet.ToArray());
      }
      return res;
    }
    /// <summary>
    /// Key built from object properties. It must give the same string as CalcItemkey for the same
    /// line, or the item's goods description stays empty. The parts are joined with no separator.
    /// </summary>
    private string CalcItemKey(string flowOfGoodsCode, TARICGoodsNomenclature commodityCode, RDDeliveryTerm deliveryTermsCode,
          RDPlaceOfDelivery deliveryTermsPlaceCode, RDNatureOfTransaction natureOfTransaction, RDTransportMode transportMode, Country destinationCountry,
          Country countryOfDispatch, Country countryOfOrigin)
    {
      switch (flowOfGoodsCode)
      {
        case "1":
          return String.Concat(commodityCode.goodsNomenclatureCode, deliveryTermsCode.Code, deliveryTermsPlaceCode.Code, natureOfTransaction.Code, transportMode.Code, countryOfDispatch.a2Code, countryOfOrigin.a2Code);
        case "2":
          return String.Concat(commodityCode.goodsNomenclatureCode, deliveryTermsCode.Code, deliveryTermsPlaceCode.Code, natureOfTransaction.Code, transportMode.Code, destinationCountry.a2Code);
        default:
          throw new ArgumentOutOfRangeException("flowOfGoodsCode", flowOfGoodsCode);
      }
    }

    /// <summary>
    /// Counterpart of CalcItemKey for the flat view records. It takes the same parts in the same
    /// order for each flow.
    /// </summary>
    private string CalcItemkey(string flowOfGoodsCode, ViewRecord r)
    {
      switch (flowOfGoodsCode)
      {
        case "1":
          return String.Concat(r["CommodityCode"], r["DeliveryTermsCode"], r["DeliveryTermsPlaceCode"], r["NatureOfTransaction"], r["TransportMode"], r["CountryOfDispatch"], r["CountryOfOrigin"]);
        case "2":
          return String.Concat(r["CommodityCode"], r["DeliveryTermsCode"], r["DeliveryTermsPlaceCode"], r["NatureOfTransaction"], r["TransportMode"], r["DestinationCountry"]);
        default:
          throw new ArgumentOutOfRangeException("flowOfGoodsCode", flowOfGoodsCode);
      }
    }
    /// <summary>
    /// Selects invoices issued from the first to the last day of the reference month. For flow 1
    /// the PSI must be the buyer and for flow 2 the seller. The existing links are then replaced
    /// with the result.
    /// </summary>
    private void LinkIntrastatInvoices()
    {
      var start = new DateTime(ReferencePeriodYear, ReferencePeriodMonth, 1);
      var end = new DateTime(ReferencePeriodYear, ReferencePeriodMonth, DateTime.DaysInMonth(ReferencePeriodYear, ReferencePeriodMonth));
      var crtr = new GroupOperator();
      crtr.OperatorType = GroupOperatorType.And;
      crtr.Operands.Add(new BinaryOperator("Issuedate", start, BinaryOperatorType.GreaterOrEqual));
      crtr.Operands.Add(new BinaryOperator("Issuedate", end, BinaryOperatorType.LessOrEqual));

      // Reads the stored code rather than the lookup object. With any other code there is no party
      // condition, and every invoice in the month matches.
      if (_FlowOfGoods == "1")
      {
        crtr.Operands.Add(new BinaryOperator("BuyerCustomerParty", PSI.Oid, BinaryOperatorType.Equal));
      }
      else if (_FlowOfGoods == "2")
      {
        crtr.Operands.Add(new BinaryOperator("SellerSupplierParty", PSI.Oid, BinaryOperatorType.Equal));
      }

      var collection = new XPCollection<IntrastatInvoice>(this.Session, crtr);
      RemoveAllInvoices();
      Invoices.AddRange(collection);
    }

    /// <summary>
    /// Switches on delete-on-remove so removed items are deleted rather than merely unlinked, then
    /// restores the previous setting.
    /// </summary>
    public void RemoveAllItems()
    {
      var deleteItems = Items.DeleteObjectOnRemove;
      Items.DeleteObjectOnRemove = true;
      while (Items.Count > 0)
      {
        // Always removes the first element until none remain, so the loop never skips items as the
        // list shrinks. Each removal fires the handler that recounts items.
        Items.Remove(Items[0]);
      };
      Items.DeleteObjectOnRemove = deleteItems;
    }

    /// <summary>
    /// Only unlinks invoices through the association. DeleteObjectOnRemove is left untouched, so
    /// whether invoices are deleted depends on its current setting.
    /// </summary>
    public void RemoveAllInvoices()
    {
      while (Invoices.Count > 0)
      {
        Invoices.Remove(Invoices[0]);
      };
    }
    #endregion

    #region Serialization to IR001
    public MemoryStream SerializeToIR001()
    {
      string b2gNS = "http://www.carina.hr/b2g/v1.0.0#";
      string nsxmlds1 = "http://www.w3.org/2000/09/xmldsig#";
      string nsxmlds2 = "b2g";
      string ns4 = "http://apisit.hr/b28/inst/ed/2011/ir001a";
      string bt = "http://apisit.hr/b28/inst/ed/2011/baseTypes";
      string ct = "http://apisit.hr/b28/inst/ed/2011/complexTypes";
      Intrastat intrastat = this;

      var stream = new MemoryStream();
      using (XmlWriter writer = XmlWriter.Create(stream))
      {
        writer.WriteStartDocument();
        writer.WriteStartElement(nsxmlds2, "B2GDocument", b2gNS);
        writer.WriteAttributeString("xmlns", "ns2", null, nsxmlds1);
        writer.WriteAttributeString("xmlns", "ns3", null, nsxmlds2);
        writer.WriteStartElement(nsxmlds2, "RequestHeader", b2gNS);
        {
          writer.WriteAttributeString("Id", "RequestHeaderId");
          writer.WriteElementString(nsxmlds2, "AppId", b2gNS, "ISA.HR");
          writer.WriteElementString(nsxmlds2, "TraderId", b2gNS, "");
          writer.WriteElementString(nsxmlds2, "TraderAppId", b2gNS, "CYRILIO d.o.o. - lit ");
          writer.WriteElementString(nsxmlds2, "TraderMsgId", b2gNS, Guid.NewGuid().ToString());
        };
        writer.WriteEndElement();  //</RequestHeader>
        writer.WriteStartElement(nsxmlds2, "Content", b2gNS);
        {
          writer.WriteAttributeString("Id", "ContentId");
          writer.WriteElementString(nsxmlds2, "DocType", b2gNS,
            "IR001A - MSG.INST");
          writer.WriteElementString(nsxmlds2, "MimeType", b2gNS, "application/xml");
          writer.WriteElementString(nsxmlds2, "Description", b2gNS, intrastat.LRN);
          writer.WriteStartElement(nsxmlds2, "Data", b2gNS);
          {
            writer.WriteAttributeString("encoding", "EMBEDDED");
            // Opens the IR001A payload with its own default namespace and bt/ct prefixes. The
            // envelope, header and item elements below use the default namespace, and only the
            // ct-prefixed ones differ.
            writer.WriteStartElement("ns4", "IR001A", ns4);
            writer.WriteAttributeString("xmlns", null, null, "http://apisit.hr/b28/inst/ed/2011/ir001a");
            writer.WriteAttributeString("xmlns", "bt", null, bt);
            writer.WriteAttributeString("xmlns", "ct", null, ct);
            writer.WriteStartElement("Envelope");
            {
              writer.WriteStartElement("Header");
              {
                writer.WriteElementString("FlowOfGoods", intrastat._FlowOfGoods);
                writer.WriteStartElement("PSI");
                {
                  writer.WriteStartElement("ct", "PSIId", ct);
                  {
                    // Splits the VAT ID after two characters. The country code is the first two,
                    // which rule KP006 requires to be HR, and the number is the rest. An ID
                    // shorter than two characters throws.
                    writer.WriteElementString("ct", "PSICountryCode", ct, intrastat.PSI.VATID.Substring(0, 2));
                    writer.WriteElementString("ct", "PSININumber", ct, intrastat.PSI.VATID.Substring(2));
                  };
                  writer.WriteEndElement();  //</PSIId>
                  writer.WriteElementString("ct", "PSIName", ct, intrastat.PSI.Name);
                  writer.WriteElementString("ct", "PSIAddress", ct, $"{intrastat.PSI.StreetName} {intrastat.PSI.BuildingNumber} {intrastat.PSI.CityName}");
                };
                writer.WriteEndElement();  //</PSI>
                // Year and month are written without padding, so March 2020 becomes "2020-3".
                writer.WriteElementString("ReferencePeriod", $"{intrastat.ReferencePeriodYear}-{intrastat.ReferencePeriodMonth}");
                writer.WriteElementString("ReportType", intrastat.ReportType.Code);
                writer.WriteElementString("ReportDate", intrastat.Reportdate.ToString("yyyy-MM-dd"));
              };
              writer.WriteEndElement();  //</Header>
              writer.WriteStartElement("Declaration");
              {
                // Replacement (N) and original (I) reports carry item lines. Deletion (B) and nil
                // (0) reports carry only TotalItems, matching the rules that require empty Items
                // for them.
                if ((new List<string>() { "N", "I" }).Contains(intrastat.ReportType.Code))
                {
                  foreach (IntrastatItem itm in intrastat.Items)
                  {
                    writer.WriteStartElement("Item");
                    {
                      // The "#####" format prints no digit for zero, so item numbers start at 1 as
                      // CreateItems assigns them.
                      writer.WriteElementString("ItemNr", itm.ItemNr.ToString("#####"));
                      writer.WriteElementString("CN8Code", itm.CommodityCode.CommodityCode);
                      writer.WriteElementString("GoodsDescription", itm.GoodsDescription);
                      writer.WriteStartElement("DeliveryTerms");
                      {
                        writer.WriteElementString("ct", "DeliveryTermsCode", ct, itm.DeliveryTermsCode.Code);
                        writer.WriteElementString("ct", "PlaceOfDeliveryCode", ct, itm.PlaceOfDeliveryCode.Code);
                      };
                      writer.WriteEndElement(); //</DeliveryTerms>
                      writer.WriteStartElement("NatureOfTransaction");
                      {
                        // The two-character transaction code is split into its first and second
                        // characters. A shorter code throws.
                        writer.WriteElementString("ct", "NatureOfTransactionACode", ct, itm.NatureOfTransaction.Code.Substring(0, 1));
                        writer.WriteElementString("ct", "NatureOfTransactionBCode", ct, itm.NatureOfTransaction.Code.Substring(1, 1));
                      };
                      writer.WriteEndElement(); //</NatureOfTransaction>
                      writer.WriteElementString("TransportMode", itm.TransportMode.Code);
                      // Country of origin is reported only for flow 1. For flow 2 the merge key
                      // left origin out.
                      if (intrastat.LookupFlowOfGoods.Code == "1")
                      {
                        writer.WriteElementString("CountryOfOriginCode", itm.CountryOfOrigin.a2Code);
                      }
                      // Always three decimals in invariant culture. With no digit forced before
                      // the point, 12.5 prints as "12.500" and 0.5 as ".500".
                      writer.WriteElementString("NetWeight", itm.NetWeight.ToString("#############.000", System.Globalization.CultureInfo.InvariantCulture));
                      // Quantity in supplementary units is left out when it rounds to 0 at three
                      // decimals.
                      if (Math.Round(itm.QuantityInSU, 3) != 0)
                      { writer.WriteElementString("QuantityInSU", itm.QuantityInSU.ToString("#############.000", System.Globalization.CultureInfo.InvariantCulture)); };
                      // Amounts are written as whole numbers, with "0" for zero because of the
                      // final 0 placeholder.
                      writer.WriteElementString("InvoicedAmount", itm.InvoicedAmount.ToString("#############0"));
                      writer.WriteElementString("StatisticalValue", itm.StatisticalValue.ToString("#############0"));
                    };
                    writer.WriteEndElement(); //</Item>
                  }
                };
                // Written for every report type, from the cached count, which may be computed on
                // first access.
                writer.WriteElementString("TotalItems", intrastat.TotalItems.ToString());
              };
              writer.WriteEndElement(); //</Declaration>
            };
            writer.WriteEndElement(); //</Envelope>
            writer.WriteEndElement(); //</IR001A>
          }
          writer.WriteEndElement(); //</Data>
        };
        writer.WriteEndElement(); //</Content>
        writer.WriteEndElement(); //</B2GDocument>
        writer.WriteEndDocument();
      };
      // Rewinds the stream so the caller reads the whole document. The writer has already flushed
      // it on dispose.
      stream.Position = 0;
      return stream;
    }
    #endregion

    #region update
    /// <summary>
    /// Counts items with the criteria "Items.Count" rather than iterating. With forceChangeEvents,
    /// the change is raised with the old and new values so bound views refresh.
    /// </summary>
    public void UpdateItemsCount(bool forceChangeEvents)
    {
      Nullable<int> oldTotalItems = _TotalItems;
      // Assigns the backing field directly, bypassing SetPropertyValue, so no change event fires
      // unless raised below.
      _TotalItems = Convert.ToInt32(Evaluate(CriteriaOperator.Parse("Items.Count")));

      if (forceChangeEvents)
        OnChanged("TotalItems", oldTotalItems, _TotalItems);
    }

    /// <summary>
    /// Starts from zero and sums item net weights. An empty Items gives 0, not null. The invoiced
    /// and statistical totals below follow the same pattern.
    /// </summary>
    public void UpdateTotalNettoMass(bool forceChangeEvents)
    {
      Nullable<float> oldTotalNettoMass = _TotalNettoMass;
      _TotalNettoMass = Convert.ToSingle(0);

      foreach (IntrastatItem item in Items)
      {
        _TotalNettoMass += item.NetWeight;
      }

      if (forceChangeEvents)
        OnChanged("TotalNettoMass", oldTotalNettoMass, _TotalNettoMass);
    }

    public void UpdateTotalInvoicedAmount(bool forceChangeEvents)
    {
      Nullable<decimal> oldTotalInvoicedAmount = _TotalInvoicedAmount;
      _TotalInvoicedAmount = Convert.ToDecimal(0);

      foreach (IntrastatItem item in Items)
      {
        _TotalInvoicedAmount += item.InvoicedAmount;
      }

      if (forceChangeEvents)
        OnChanged("TotalInvoicedAmount", oldTotalInvoicedAmount, _TotalInvoicedAmount);
    }

    public void UpdateTotalStatisticalValue(bool forceChangeEvents)
    {
      Nullable<decimal> oldTotalStatisticalValue = _TotalStatisticalValue;
      _TotalStatisticalValue = Convert.ToDecimal(0);

      foreach (IntrastatItem item in Items)
      {
        _TotalStatisticalValue += item.StatisticalValue;
      }

      if (forceChangeEvents)
        OnChanged("TotalStatisticalValue", oldTotalStatisticalValue, _TotalStatisticalValue);
    }
    #endregion

    #region Collection changed events


    /// <summary>
    /// Hooks the change handler only on the Items collection, so linking or unlinking invoices does
    /// not touch the totals.
    /// </summary>
    protected override XPCollection<T> CreateCollection<T>(DevExpress.Xpo.Metadata.XPMemberInfo property)
    {
      XPCollection<T> collection = base.CreateCollection<T>(property);
      if (property.Name == "Items")
      {
        collection.CollectionChanged += new XPCollectionChangedEventHandler(collection_CollectionChanged);
      }
      return collection;
    }

    /// <summary>
    /// After every single add or remove, only the item count is recomputed. The mass, invoiced and
    /// statistical totals keep their stored values until their Update methods are called.
    /// </summary>
    private void collection_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
    {
      if (e.CollectionChangedType == XPCollectionChangedType.AfterAdd || e.CollectionChangedType == XPCollectionChangedType.AfterRemove)
      {
        UpdateItemsCount(true);
      };
    }
    #endregion

    #region fields and properties definition
    /// <summary>
    /// Set from the current user in AfterConstruction. The "My reports" filter compares it with the
    /// current user id.
    /// </summary>
    [Browsable(false)]
    [XafDisplayName("Owner")]
    [ToolTip("Current object owner.")]
    [VisibleInListView(false)]
    [NonCloneable]
    [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
    public SecuritySystemUser Owner
    {
      get { return _Owner; }
      set { SetPropertyValue<SecuritySystemUser>("Owner", ref _Owner, value); }
    }
    private SecuritySystemUser _Owner = null;

    [Browsable(false)]
    [XafDisplayName("Company")]
    [ToolTip("Company which owns this document.")]
    [NonCloneable]
    [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
    public OurCompany Company
    {
      get => _Company;
      set => SetPropertyValue(nameof(Company), ref _Company, value);
    }
    private OurCompany _Company = null;

    [Browsable(false)]
    [XafDisplayName("Employee")]
    [ToolTip("Employee in company which owns this document.")]
    [NonCloneable]
    [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
    public OurEmployee Employee
    {
      get => _Employee;
      set => SetPropertyValue(nameof(Employee), ref _Employee, value);
    }
    private OurEmployee _Employee = null;

    [Browsable(false)]
    [XafDisplayName("Organisational Unit")]
    [ToolTip("Organisational Unit of company which owns this document.")]
    [NonCloneable]
    [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
    public OurOrganisationalUnit OrganisationalUnit
    {
      get => _OrganisationalUnit;
      set => SetPropertyValue(nameof(OrganisationalUnit), ref _OrganisationalUnit, value);
    }
    private OurOrganisationalUnit _OrganisationalUnit = null;

    [XafDisplayName("LRN")]
    [ToolTip("Local reference number (LRN)")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
    [NonCloneable]
    [ModelDefault("AllowEdit", "False")]
    public String LRN
    {
      get => _LRN;
      set => SetPropertyValue(nameof(LRN), ref _LRN, value);
    }

    private String _LRN = null;

    /// <summary>
    /// Persisted flow code, "1" or "2", behind LookupFlowOfGoods. LinkIntrastatInvoices, and the
    /// serialized FlowOfGoods element, read it directly.
    /// </summary>
    [Persistent("_FlowOfGoods")]
    private string _FlowOfGoods;

    /// <summary>
    /// Non-persistent lookup over IntrastatFlowOfGoods records. The chosen record's code is stored
    /// in _FlowOfGoods.
    /// </summary>
    [NonPersistent()]
    [DataSourceProperty("LookupFlowOfGoodsDataSource")]
    [XafDisplayName("Flow of goods")]
    [RuleRequiredField(DefaultContexts.Save)]
    public IntrastatFlowOfGoods LookupFlowOfGoods
    {
      get
      {
        // Resolves the stored code on first read. Single throws if no record, or more than one
        // record, has that code.
        if ((_LookupFlowOfGoods == null) && !string.IsNullOrEmpty(_FlowOfGoods))
        {
          this._LookupFlowOfGoods = this.LookupFlowOfGoodsDataSource.Single(v => v.Code == _FlowOfGoods);
        };
        return _LookupFlowOfGoods;
      }
      set
      {
        // Raises the change under the name "_FlowOfGoods", the persistent field, rather than this
        // property's name.
        SetPropertyValue("_FlowOfGoods", ref _LookupFlowOfGoods, value);
        // During loading or saving the stored code is left alone, so a value already read from the
        // database is not overwritten. A null value stores an empty string.
        if (!IsLoading && !IsSaving)
        {
          _FlowOfGoods = (value != null) ? value.Code : string.Empty;
          OnChanged("_FlowOfGoods");
        }
      }
    }
    IntrastatFlowOfGoods _LookupFlowOfGoods;
    XPCollection<IntrastatFlowOfGoods> _LookupFlowOfGoodsDataSource;
    /// <summary>
    /// Loaded once per object and reused by both the getter and the editor's data source.
    /// </summary>
    protected XPCollection<IntrastatFlowOfGoods> LookupFlowOfGoodsDataSource
    {
      get
      {
        if (_LookupFlowOfGoodsDataSource == null)
        {
          _LookupFlowOfGoodsDataSource = new XPCollection<IntrastatFlowOfGoods>(Session);
        };
        return _LookupFlowOfGoodsDataSource;
      }
    }

    [XafDisplayName("PSI")]
    [ToolTip("Provider of statistical information")]
    [RuleRequiredField(DefaultContexts.Save)]
    public Party PSI
    {
      get => _PSI;
      set => SetPropertyValue(nameof(PSI), ref _PSI, value);
    }
    private Party _PSI = null;

    /// <summary>
    /// Validation accepts years 2013 to 2023 only.
    /// </summary>
    [ModelDefault("EditMask", "0000")]
    [ModelDefault("DisplayFormat", "0000")]
    [RuleRangeAttribute("", DefaultContexts.Save, 2013, 2023)]
    [RuleRequiredField(DefaultContexts.Save)]
    public int ReferencePeriodYear
    {
      get => _ReferencePeriodYear;
      set => SetPropertyValue(nameof(ReferencePeriodYear), ref _ReferencePeriodYear, value);
    }
    private int _ReferencePeriodYear = 0;

    [ModelDefault("EditMask", "##")]
    [ModelDefault("DisplayFormat", "##")]
    [RuleRangeAttribute("", DefaultContexts.Save, 1, 12)]
    [RuleRequiredField(DefaultContexts.Save)]
    public int ReferencePeriodMonth
    {
      get => _ReferencePeriodMonth;
      set => SetPropertyValue(nameof(ReferencePeriodMonth), ref _ReferencePeriodMonth, value);
    }
    private int _ReferencePeriodMonth = 0;

    [XafDisplayName("Declarant")]
    [ToolTip("Third declaring party (TDP)")]
    public Party Declarant
    {
      get => _Declarant;
      set => SetPropertyValue(nameof(Declarant), ref _Declarant, value);
    }
    private Party _Declarant = null;

    [XafDisplayName("Intrastat Department")]
    [ToolTip("Intrastat Department")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
    public String IntrastatDepartment
    {
      get => _IntrastatDepartment;
      set => SetPropertyValue(nameof(IntrastatDepartment), ref _IntrastatDepartment, value);
    }
    private String _IntrastatDepartment = null;

    [XafDisplayName("Report Type")]
    [ToolTip("Type of report I – original declaration,N – replacement declaration,B – deletion of the previously sent declaration,0 – nil declaration")]
    [RuleRequiredField(DefaultContexts.Save)]
    public IntrastatReportType ReportType
    {
      get => _ReportType;
      set => SetPropertyValue(nameof(ReportType), ref _ReportType, value);
    }
    private IntrastatReportType _ReportType = null;

    [XafDisplayName("Report date")]
    [ToolTip("Date of report creation")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
    [RuleRequiredField(DefaultContexts.Save)]
    public DateTime Reportdate
    {
      get => _Reportdate;
      set => SetPropertyValue(nameof(Reportdate), ref _Reportdate, value);
    }
    DateTime _Reportdate;

    [XafDisplayName("Status")]
    [ToolTip("Status of Intrastat reports as seen by customs authorities.")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
    [Aggregated()]
    public IntrastatCustomsStatus CustomsStatus
    {
      get => _CustomsStatus;
      set => SetPropertyValue(nameof(CustomsStatus), ref _CustomsStatus, value);
    }
    private IntrastatCustomsStatus _CustomsStatus = null;

    [XafDisplayName("Registration")]
    [ToolTip("Registration data of intrastat report.")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
    [Aggregated()]
    public IntrastatRegistration Registration
    {
      get => _Registration;
      set => SetPropertyValue(nameof(Registration), ref _Registration, value);
    }
    private IntrastatRegistration _Registration = null;

    [Association("B-B")]
    [Aggregated()]
    [RuleRequiredField("KP004_g_1", DefaultContexts.Save, TargetCriteria = "ReportType.Code in ('I','N')")]
    [RuleRequiredField("KP010_g_2", DefaultContexts.Save, TargetCriteria = "ReportType.Code in ('B','0')", InvertResult = true)]
    public XPCollection<IntrastatItem> Items
    {
      get { return GetCollection<IntrastatItem>("Items"); }
    }

    [Association("Intrastat-IntrastatInvoice")]
    public XPCollection<IntrastatInvoice> Invoices
    {
      get { return GetCollection<IntrastatInvoice>("Invoices"); }
    }

    [PersistentAlias("_TotalItems")]
    [XafDisplayName("Total items")]
    [ToolTip("Total number of items")]
    [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
    [RuleRangeAttribute("KP009", DefaultContexts.Save, 0, 99999)]
    [RuleValueComparison("KP010_b", DefaultContexts.Save, DevExpress.Persistent.Validation.ValueComparisonType.NotEquals, 0, TargetCriteria = "ReportType.Code in ('I','N')")]
    [RuleValueComparison("KP010_c", DefaultContexts.Save, DevExpress.Persistent.Validation.ValueComparisonType.Equals, 0, TargetCriteria = "ReportType.Code in ('B','0')")]
    public Nullable<int> TotalItems
    {
      get
      {
        // Computed lazily only when no value is stored yet and the object is not being loaded or
        // saved. The call passes false, so reading the total raises no change event.
        if (!IsLoading && !IsSaving && !_TotalItems.HasValue)
          UpdateItemsCount(false);
        return _TotalItems;
      }
    }
    [Persistent("TotalItems")]
    private Nullable<int> _TotalItems;

    [PersistentAlias("_TotalNettoMass")]
    [XafDisplayName("Total netto mass")]
    [ToolTip("Total neto mass of items")]
    [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
    public Nullable<float> TotalNettoMass
    {
      get
      {
        if (!IsLoading && !IsSaving && !_TotalNettoMass.HasValue)
          UpdateTotalNettoMass(false);
        return _TotalNettoMass;
      }
    }
    [Persistent("TotalNettoMass")]
    private Nullable<float> _TotalNettoMass;

    [PersistentAlias("_TotalInvoicedAmount")]
    [XafDisplayName("Total invoiced amount")]
    [ToolTip("Total invoiced amount of items")]
    [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
    public Nullable<decimal> TotalInvoicedAmount
    {
      get
      {
        if (!IsLoading && !IsSaving && !_TotalInvoicedAmount.HasValue)
          UpdateTotalInvoicedAmount(false);
        return _TotalInvoicedAmount;
      }
    }
    [Persistent("TotalInvoicedAmount")]
    private Nullable<decimal> _TotalInvoicedAmount;

    [PersistentAlias("_TotalStatisticalValue")]
    [XafDisplayName("Total statistical value")]
    [ToolTip("Total statistical value of items")]
    [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
    public Nullable<decimal> TotalStatisticalValue
    {
      get
      {
        if (!IsLoading && !IsSaving && !_TotalStatisticalValue.HasValue)
          UpdateTotalStatisticalValue(false);
        return _TotalStatisticalValue;
      }
    }
    [Persistent("TotalStatisticalValue")]
    private Nullable<decimal> _TotalStatisticalValue;

    /// <summary>
    /// The audit trail is fetched once per object instance and then reused.
    /// </summary>
    XPCollection<AuditDataItemPersistent> changeHistory;
    public XPCollection<AuditDataItemPersistent> ChangeHistory
    {
      get
      {
        if (changeHistory == null)
        {
          changeHistory = AuditedObjectWeakReference.GetAuditTrail(Session, this);
        };
        return changeHistory;
      }
    }
    public object FlowOfGoods { get; internal set; }
    #endregion
    #region ICustomsDocument
    /// <summary>
    /// Access through the interface throws NotSupportedException. The class's own CustomsStatus
    /// property holds an IntrastatCustomsStatus instead.
    /// </summary>
    CustomsStatus ICustomsDocument.CustomsStatus { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    public void WriteCustomsStatus(CustomsStatus CustomsStatus)
    {
      throw new NotSupportedException();
    }
    #endregion
  }
}
