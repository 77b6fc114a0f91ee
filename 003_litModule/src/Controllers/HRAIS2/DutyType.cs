/*
 * Defines three duty kinds numbered 0 to 2; Duty, at 0, is the default.
 */
namespace lit.Module.Controllers.HRAIS2
{
    internal enum DutyType
    {
        Duty = 0,
        VAT = 1,
        Excise = 2,
    }
}
