/*
 * Success tests on the response envelope. IsFailed is the exact negation, so a null result counts
 * as failed.
 */
using SelnoDex.Core.Entities;

namespace SelnoDex.Core.Extensions
{
    public static class ResultExtension
    {
        /// <summary>
        /// 非空且 Code 为 "0"
        /// </summary>
        public static bool IsSuccess<T>(this Result<T> result)
        {
            return result != null && result.Code == "0";
        }

        public static bool IsFailed<T>(this Result<T> result)
        {
            return !result.IsSuccess();
        }
    }
}
