/*
 * Defines enumerations for ADR classes, inspection request kinds, radiation source categories and
 * movement kinds. Every member is numbered from 1, so the zero default of an unset field matches
 * no member.
 */
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.GSI
{
    public enum ADRClasses
    {
        Explosies = 1,
        Gases = 2,
        FlamableLiquids = 3,
        FlamableSolids = 4,
        SelfIgnition = 5,
        FormFlammableGases = 6, 
        OxidizingSubstances = 7,
        OrganicPeroxides = 8,
        ToxicSubstances = 9,
        InfectiousSubstances = 10,
        RadioactiveMaterial = 11,
        CorrosiveSubstances = 12,
        Miscellaneous = 13
    };

    /// <summary>
    /// The values are declared out of numeric order (3, 1, 2, 4), so each kind is identified by its
    /// stored number, not its position. DisplayName supplies its caption.
    /// </summary>
    public enum TypeofRequest
    {
        [DisplayName("Pregled otrova")]
        inspekcija_otrova = 3,
        [DisplayName("Pregled namirnica")]
        inspekcija_namirnica= 1,
        [DisplayName("Pregled predmeta opće uporabe")]
        inspekcija_pou =2,
        [DisplayName("Pregled izvora ionizirajućeg zračenja")]
        inspekcija_iiz =4
    }

    public enum RadiationSourcesCategories
    {
        Category1 = 1,
        Category2 = 2,
        Category3 = 3,
        Category4 = 4,
        Category5 = 5,
    }

    public enum MovementType
    {
        [DisplayName("Uvoz")]
        import = 1,

        [DisplayName("Provoz")]
        transit = 2
    }
}
