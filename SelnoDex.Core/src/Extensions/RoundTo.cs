/*
 * Lists the units, from second up to day, that values can round to.
 */
namespace SelnoDex.Core.Extensions
{
    public enum RoundTo { Second, Minute, Hour, Day }  //四舍五入到xx
}
