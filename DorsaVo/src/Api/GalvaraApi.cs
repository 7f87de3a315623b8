/*
 * Wraps three remote print-data queries. Each serializes its parameter entity to JSON and passes
 * it with the customer id to GalvaraApiHelper. The reply is deserialized into Result and passed
 * through CheckTimeOut, so subscribers to LoginTimeoutEvent hear about an expired login. An empty
 * reply or any exception yields null, and exceptions are logged through log4net and Trace rather
 * than rethrown, so callers must treat null as failure. GetPingZheng may first assign the helper's
 * Token before querying.
 */
using System;
using System.Diagnostics;
using System.Linq;
using SelnoDex.Core.Entities;
using Newtonsoft.Json;
using SelnoDex.Core.Api;
using System.Windows.Forms;
using DorsaVo.Entities;
using log4net;
using DorsaVo.Print;

namespace DorsaVo.Api
{
    class GalvaraApi
    {
        private static readonly ILog Log = LogManager.GetLogger("GalvaraApi");

        /// <summary>
        /// 超时事件
        /// </summary>
        public static event EventHandler<EventArgs> LoginTimeoutEvent;

        /// <summary>
        /// 获取科目
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="getMingXiZhangEntity"></param>
        /// <returns></returns>
        public static Result GetSubjectbalance(string customerId, GetMingXiZhangEntity getMingXiZhangEntity)
        {
            SubjectInfo subjectInfo = new SubjectInfo();
            try
            {
                string strParams = JsonConvert.SerializeObject(getMingXiZhangEntity);
                string json = GalvaraApiHelper.Getsubjectbalance(customerId, strParams);
                // A null or empty reply returns before deserializing, so CheckTimeOut never sees
                // it and no timeout event is raised for it.
                if (string.IsNullOrEmpty(json))
                    return null;
                Result result = JsonConvert.DeserializeObject<Result>(json);
                // The result is returned even when a timeout was detected, because the boolean
                // from CheckTimeOut is discarded; callers must inspect Code or Msg themselves.
                CheckTimeOut(result);
                return result;
            }
            catch (Exception ex)
            {
                Log.Error("获取科目数据失败：" + ex.Message);
                Trace.Write("获取科目数据失败：" + ex.Message, ex.StackTrace);
                subjectInfo.Msg = "获取科目数据失败：" + ex.Message;
            }
            return null;
        }

        /// <summary>
        /// 获取明细账->有原币余额表
        /// </summary>
        /// <returns></returns>
        public static Result GetMingXiZhang(string customerId, GetMingXiZhangEntity getMingXiZhangEntity)
        {
            try
            {
                string strParams = JsonConvert.SerializeObject(getMingXiZhangEntity);
                string json = GalvaraApiHelper.GetMingXiZhang(customerId, strParams);
                if (string.IsNullOrEmpty(json))
                    return null;
                Result result = JsonConvert.DeserializeObject<Result>(json);
                CheckTimeOut(result);
                return result;
            }
            catch (Exception ex)
            {
                Log.Error("获取明细账打印数据失败：" + ex.Message);
                Trace.Write("获取明细账打印数据失败：" + ex.Message, ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 获取凭证
        /// </summary>
        /// <returns></returns>
        public static Result GetPingZheng(string customerId, GetPingZhengEntity getPingZhengEntity, string token = "")
        {
            try
            {
                // The default empty token leaves the helper's current Token as it is; only a
                // non-empty value replaces it before the request.
                if (!string.IsNullOrEmpty(token))
                {
                    GalvaraApiHelper.Token = token;
                }
                string strParams = JsonConvert.SerializeObject(getPingZhengEntity);
                string json = GalvaraApiHelper.GetPingZheng(customerId, strParams);
                if (string.IsNullOrEmpty(json))
                    return null;
                Result result = JsonConvert.DeserializeObject<Result>(json);
                CheckTimeOut(result);
                return result;
            }
            catch (Exception ex)
            {
                Log.Error("获取凭证打印数据失败：" + ex.Message);
                Trace.Write("获取凭证打印数据失败：" + ex.Message, ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 校验超时
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool CheckTimeOut(Result result)
        {
            // Matching is by substring, so Code "40101" counts as a timeout as well as "401". For
            // example, Code "200" with Msg "登录失效" also yields true. Code and Msg must be non-null,
            // since Contains on null throws; inside the query methods that exception is caught and
            // becomes a null result.
            var isTimeout = result.Code.Contains("401") || result.Msg.Contains("登录失效") || result.Msg.Contains("未经授权");

            // The handler gets a null sender because the method is static, and it runs
            // synchronously before the flag is returned.
            if (isTimeout && LoginTimeoutEvent != null)
            {
                LoginTimeoutEvent.Invoke(null, new EventArgs());
            }
            return isTimeout;
        }

        /// <summary>
        /// 校验超时
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool CheckTimeOut<T>(SelnoDex.Core.Entities.Result<T> result)
        {
            // Applies the same three-marker timeout rule as the non-generic overload, for the
            // generic Result<T> shape.
            var isTimeout = result.Code.Contains("401") || result.Msg.Contains("登录失效") || result.Msg.Contains("未经授权");

            if (isTimeout && LoginTimeoutEvent != null)
            {
                LoginTimeoutEvent.Invoke(null, new EventArgs());
            }
            return isTimeout;
        }
    }
}
