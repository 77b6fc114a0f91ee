/*
 * Wraps the actual consignee as an EntityType and counts as empty exactly when that entity reports
 * itself empty through its own IsEmpty.
 */
using DevExpress.Xpo;

namespace lit.Module.Generators.NCTS
{
    struct ConsignmentType07 : IStructEmpty
    {
        public EntityType ConsigneeActual;

        public ConsignmentType07(EntityType consigneeActual)
        {
            ConsigneeActual = consigneeActual;
        }

        public bool IsEmpty()
        {
            return ConsigneeActual.IsEmpty();
        }
    }
}
