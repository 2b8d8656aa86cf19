/*
 * Integer-backed currency kinds, Gold as 0 and Diamond as 1.
 */
namespace Brivabex.Protocol
{
    public enum CurrencyType : int
    {
        Gold = 0,
        Diamond = 1,
    }
}
