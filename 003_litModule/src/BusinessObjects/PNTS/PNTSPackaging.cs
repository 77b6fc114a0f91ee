/*
 * Stores a persistent packaging line that belongs to a master consignment item or a house
 * consignment item through two one-to-many associations. It keeps a package kind reference, a
 * count and shipping marks. Save rules require the kind and the marks, and they require a positive
 * count unless the kind's code is in the listed set. Lines are edited inline in a list with new
 * rows at the bottom.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.PNTS;

[XafDisplayName("Packaging")]
[DefaultProperty("DisplayName")]
[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
public class PNTSPackaging : BaseObject
{
    private RDKindOfPackages _TypeOfPackages;
    private int _NumberOfPackages;
    private string _ShippingMarks;
    private PNTSMasterConsignmentItem _MasterConsignmentItem;
    private PNTSHouseConsignmentItem _HouseConsignmentItem;

    public PNTSPackaging(Session session) : base(session) { }

    /// <summary>
    /// The alias is an expression, so the display text is computed from the three fields instead of
    /// stored. It serves as the default property for captions and lookups.
    /// </summary>
    [VisibleInListView(false)]
    [PersistentAlias("concat(TypeOfPackages,' - ',NumberOfPackages, ' - ',ShippingMarks)")]
    public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

    [XafDisplayName("TypeOfPackages")]
    [ToolTip("Type Of Packages")]
    [RuleRequiredField(DefaultContexts.Save)]
    public RDKindOfPackages TypeOfPackages
    {
        get => _TypeOfPackages;
        set => SetPropertyValue(nameof(TypeOfPackages), ref _TypeOfPackages, value);
    }

    /// <summary>
    /// The count rule applies only to objects whose package kind code is outside the listed codes.
    /// For example, a kind with code VQ and a count of 0 saves, but any other kind with a count of
    /// 0 fails with the custom message.
    /// </summary>
    [XafDisplayName("NumberOfPackages")]
    [ToolTip("NumberOfPackages")]
    [RuleValueComparison("PNTS-Packaging-NumberOfPackages", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0,
        CustomMessageTemplate = "Broj pakiranja mora biti prijavljen, osim za rasutu robu, kao što su VQ, VG, VL, VY, VR, VS i VO.",
        TargetCriteria = "Not (TypeOfPackages.Code in ('VQ', 'VG', 'VL', 'VY', 'VR', 'VS', 'VO'))")]
    public int NumberOfPackages
    {
        get => _NumberOfPackages;
        set => SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value);
    }

    /// <summary>
    /// Captioned Code. The 512-character text uses a one-row editor and is placed by Index(2) in
    /// view layouts.
    /// </summary>
    [XafDisplayName("Code")]
    [ToolTip("Code")]
    [RuleRequiredField(DefaultContexts.Save)]
    [Size(512)]
    [ModelDefault("RowCount", "1")]
    [Index(2)]
    [VisibleInListView(true)]
    public string ShippingMarks
    {
        get => _ShippingMarks;
        set => SetPropertyValue(nameof(ShippingMarks), ref _ShippingMarks, value);
    }

    /// <summary>
    /// Back-references are hidden from the UI. Each association name must match the collection
    /// declared on the owning item class.
    /// </summary>
    [Association("PNTSMasterConsignmentItem - PNTSPackaging")]
    [Browsable(false)]
    public PNTSMasterConsignmentItem MasterConsignmentItem
    {
        get => _MasterConsignmentItem;
        set => SetPropertyValue(nameof(MasterConsignmentItem), ref _MasterConsignmentItem, value);
    }

    [Association("PNTSHouseConsignmentItem - PNTSPackaging")]
    [Browsable(false)]
    public PNTSHouseConsignmentItem HouseConsignmentItem
    {
        get => _HouseConsignmentItem;
        set => SetPropertyValue(nameof(HouseConsignmentItem), ref _HouseConsignmentItem, value);
    }

}
