/*
 * Wraps a period string so it can be compared, hashed and printed as that string.
 */
using Newtonsoft.Json;

namespace SelnoDex.Core.Entities
{
    /// <summary>
    /// 账期（yyyyMM），按值比较
    /// </summary>
    public class PeriodInfo
    {
        public PeriodInfo()
        {
        }

        public PeriodInfo(string period)
        {
            this.period = period;
        }

        public string period { get; set; }

        /// <summary>
        /// 界面附带的数据（已上传数）
        /// </summary>
        [JsonIgnore]
        public object Tag { get; set; }

        /// <summary>
        /// Equal when the period strings match, including when both are null. Tag plays no part, so
        /// attached data never affects set or key lookups.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is PeriodInfo other && other.period == period;
        }

        public override int GetHashCode()
        {
            return period == null ? 0 : period.GetHashCode();
        }

        public override string ToString()
        {
            return period;
        }
    }
}
