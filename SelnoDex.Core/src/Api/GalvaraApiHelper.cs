/*
 * Static client for a signed HTTP JSON service. The static constructor fixes the server base
 * address from app settings. Each public wrapper builds a JSON body by string concatenation and
 * passes it to DoWork or DoWorkTrust, which choose a path prefix, sign the request through
 * GetHeader and post it with HttpHelper.PostJson. Login stores Uid and Token in static state that
 * every later signature includes, so signed calls carry the user's identity only after a
 * successful Login. Wrappers catch exceptions and return a JSON envelope with errorCode -99, so
 * callers always get a string in the same shape.
 */
using System;
using System.Web;
using System.Collections.Specialized;
using System.Web.Services;
using System.Diagnostics;
using Newtonsoft.Json;
using SelnoDex.Core.Common;
using SelnoDex.Core.Entities;
using log4net;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;

namespace SelnoDex.Core.Api {
    public class GalvaraApiHelper
    {
        /// <summary>
        /// Base address without a trailing slash; every request URL is this value followed by a
        /// path that starts with "/".
        /// </summary>
        public static readonly string StrServerName;

        /// <summary>
        /// Built once in the static constructor from a resource string, prefixed with "/".
        /// </summary>
        public static readonly string BillUploadUrl;

        /// <summary>
        /// Built once in the static constructor as "/upload/" plus a resource string.
        /// </summary>
        public static readonly string AttachmentUploadUrl;

        private static readonly ILog Log = LogManager.GetLogger("GalvaraApiHelper");

        /// <summary>
        /// Shared by all callers: each GetHeader call overwrites every signing header here, and
        /// Login also writes x-uid and x-token.
        /// </summary>
        public static readonly NameValueCollection Headers = new NameValueCollection();

        /// <summary>
        /// Set only by a successful Login. Until then it is null, and string concatenation treats
        /// null as empty, so the signature string simply has nothing between its separators.
        /// </summary>
        public static string Uid { get; set; }
        public static string Token { get; set; }

        /// <summary>
        /// Holds the value of the "ServerName" setting, which is then used as the key for the
        /// server address lookup.
        /// </summary>
        public static string AppType;

        /// <summary>
        /// Set to true when Login gets user data back, and to false when Login throws.
        /// </summary>
        private static bool IsLogin { get; set; }


        /// <summary>
        /// Two-step lookup: if the "ServerName" setting is "X", the address is read from the
        /// setting keyed "X". An empty result falls back to the built-in default. TrimEnd removes
        /// every trailing slash, so "host//" becomes "host" and joining it with "/path" never
        /// produces "//".
        /// </summary>
        static GalvaraApiHelper()
        {
            AppType = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "ServerName");
            StrServerName = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, AppType);

            if (string.IsNullOrEmpty(StrServerName))
                StrServerName = "https://api.ledger-service.example";

            if (StrServerName.EndsWith("/"))
            {
                StrServerName = StrServerName.TrimEnd('/');
            }

            BillUploadUrl = "/" + Properties.Resources.BillUploadUrl;
            AttachmentUploadUrl = "/upload/" + Properties.Resources.AttachmentUploadUrl;
        }


        /// <summary>
        /// Fills Headers with identity, nonce and timestamp, then signs them. One of seven named
        /// values is picked at random and appended with its name to the signed string, and its
        /// index is sent in x-rands. The timestamp is returned through timeStamp so the caller can
        /// use the same value in the ?t= query.
        /// </summary>
        public static void GetHeader(string api, string cid, string body, out string timeStamp)
        {
            string Nonce = GetNonceStr();
            timeStamp = GetTimeStamp();
            string ua = "c#client";

            var arrs = new[] { "token", "param", "uri", "uid", "ua", "nonce", "timestamp" };
            // Random.Next excludes its upper bound, so the index is 0 to 6 and covers every entry
            // of arrs.
            var array_index = new Random().Next(0, arrs.Length);
            var algo_name = arrs[array_index];
            string random = "";

            // Every name except "timestamp" has its own case, so default handles only index 6.
            switch (arrs[array_index])
            {
                case "token":
                    {
                        random = Token;
                        break;
                    }
                case "param":
                    {
                        random = body;
                        break;
                    }
                case "uri":
                    {
                        random = api;
                        break;
                    }
                case "uid":
                    {
                        random = Uid;
                        break;
                    }
                case "ua":
                    {
                        random = ua;
                        break;
                    }

                case "nonce":
                    {
                        random = Nonce;
                        break;
                    }
                default:
                    {
                        random = timeStamp;
                        break;
                    }
            }

            // Example: index 2 picks "uri"; with api "/openapi/upload/abc" this gives
            // "/openapi/upload/abc&uri".
            var ramdon_str = random + "&" + algo_name;

            Headers["x-uid"] = Uid;
            Headers["x-token"] = Token;
            Headers["x-cid"] = cid;
            Headers["x-timestamp"] = timeStamp;
            // Sends the index, not the name, so the index order of arrs is part of what the
            // receiver sees.
            Headers["x-rands"] = array_index.ToString();
            Headers["x-nonce"] = Nonce;
            Headers["User-Agent"] = ua;

            // The field order and the "_" separators are part of the hashed string, so changing
            // either one changes every signature.
            var content = body + "_" + api + "_" + Uid + "_" + ua + "_" + Nonce + "_" + timeStamp + "_" + Token + "_" + ramdon_str;
            Headers["x-signature"] = Md5Helper.ComputeString(content);
        }

        /// <summary>
        /// 获取秒级的时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            // Seconds since the Unix epoch in UTC. Convert.ToInt64 rounds the double to the
            // nearest whole number instead of truncating it, so 1.6 seconds gives 2.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }
        /// <summary>
        /// 获取随机数
        /// </summary>
        /// <returns></returns>
        public static string GetNonceStr()
        {
            byte[] bytes = new byte[4];
            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            // Four random bytes become an unsigned integer and then its decimal text, which is
            // hashed with the system default encoding. The result is lower-cased, and then any "s"
            // is upper-cased.
            return Md5Helper.ComputeString(BitConverter.ToUInt32(bytes, 0).ToString(), System.Text.Encoding.Default).ToLower().Replace("s", "S");
        }

        /// <summary>
        /// Chooses the URL path. Names starting with "books", "print" or "v5" get only a leading
        /// "/", and so does any other name containing "print", so "a/print" becomes "/a/print". All
        /// other names go under "/openapi/upload/", so "abc" becomes "/openapi/upload/abc".
        /// Exceptions from PostJson are not caught here and reach the public wrapper.
        /// </summary>
        private static string DoWork(string customerId, string param, string api)
        {
            string apiName;
            if (api.StartsWith("books") || api.StartsWith("print") || api.StartsWith("v5"))
                apiName = "/" + api;
            else if (api.Contains("print"))
            {
                apiName = "/" + api;
            }
            else
            {
                apiName = "/openapi/upload/" + api;
            }

            string ts = string.Empty;
            NameValueCollection headers;
            // Headers is shared by every thread: the signed set is copied under the lock, so a
            // concurrent call can't change it before it is sent.
            lock (Headers)
            {
                // The signed path is apiName without the server address, and the returned ts is
                // the same timestamp that went into the signature.
                GetHeader(apiName, customerId, param, out ts);
                headers = new NameValueCollection(Headers);
            }
            // The ?t= query value equals the x-timestamp header, because both come from the same
            // GetHeader call.
            return HttpHelper.PostJson(StrServerName + apiName + "?t=" + ts, param, headers);
        }

        /// <summary>
        /// With an empty customer id, x-cid is sent empty.
        /// </summary>
        private static string DoWork(string param, string api)
        {
            return DoWork(string.Empty, param, api);
        }

        /// <summary>
        /// Signs and posts under "/trust/". The shared Headers collection itself is passed, not a
        /// copy. A reply that is not JSON is wrapped in the -99 envelope with the raw text as
        /// errorMsg, and it is also written to Trace.
        /// </summary>
        private static string DoWorkTrust(string customerId, string param, string api)
        {
            
            string apiName = "/trust/" + api;

            string ts = string.Empty;
            GetHeader(apiName, customerId, param, out ts);
            string result = HttpHelper.PostJson(StrServerName + apiName + "?t=" + ts, param, Headers);

            if (!JsonCheckHelper.IsJson(result))
            {
                result = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + result + "\"}";
                Trace.Write("apiName:" + apiName + "，返回结果：" + result);
            }
            
            return result;
        }


        private static string DoWorkTrust(string param, string api)
        {
            // Trust calls made without a customer id send "1" as x-cid.
            return DoWorkTrust("1", param, api);
        }


        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string Login(string username, string password)
        {
            // Posts the credentials with a fixed "source" field and deserializes the reply as
            // Result<UserInfo>. Only when Data is present are Uid and Token stored and IsLogin
            // set. Otherwise the previous identity stays in place and the raw reply is returned
            // unchanged. Exceptions, including deserialization failures, are returned as the -99
            // envelope.
            string responseBody;

            try
            {
                string postBody = @"{""username"":""" + username + @""",""password"":""" + password + @""",""source"":""xiaodou""}";
                // Only the username is logged, not the password.
                Log.Error(@"登录参数：" + username);
                responseBody = DoWork(postBody, Properties.Resources.LoginUrl);
                Log.Error("登录参数输入完成");

                Result<UserInfo> result = JsonConvert.DeserializeObject<Result<UserInfo>>(responseBody);

                if(result?.Data != null)
                {
                    Uid = result.Data.UId.ToString();
                    Token = result.Data.Token;
                    // Writes the new identity into Headers at once, so code that reads Headers
                    // before the next signed call already sees it.
                    Headers["x-uid"] = Uid;
                    Headers["x-token"] = Token;
                    IsLogin = true;
                }
                
            }
            catch (Exception ex)
            {
                IsLogin = false;
                Log.Error("登录失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// customerId is sent both in the body and as the x-cid header. The company id is sent
        /// under the snake_case key "company_id".
        /// </summary>
        public static string PrepareUpload(string customerId, string uploadPeriod, string loginCompanyid)
        {
            string responseBody;

            try
            {
                string postBody = "{\"customerId\":\"" + customerId + "\",\"uploadPeriod\":\"" + uploadPeriod + "\",\"company_id\":\"" + loginCompanyid + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.PrepareUploadUrl);
            }
            catch (Exception ex)
            {
                Log.Error("准备上传失败：" + ex.Message);
                // The -99 envelope has the same data, errorCode and errorMsg shape as a service
                // reply, so callers can parse a local failure with the same code.
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        public static string GetAuxiliaryCategoryList(string customerId)
        {
            string responseBody;

            try
            {
                // isAll is always sent as the string "1".
                string postBody = "{\"customerId\":\"" + customerId + "\",\"isAll\":\"1\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.GetAuxiliaryCategoryListUrl);
            }
            catch (Exception ex)
            {
                Log.Error("获取辅助核算分类的列表：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// 创建自定义目录
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="period"></param>
        /// <param name="dirname"></param>
        /// <returns></returns>
        public static string CreateCustomeCatalogue(string customerId, string period, string dirname)
        {
            string responseBody;

            try
            {
                // Values are inserted as they are, inside quotes, so each one ends up as a JSON
                // string value.
                string postBody = "{\"customerId\":\"" + customerId + "\",\"period\":\"" + period + "\",\"dirname\":\"" + dirname + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.AddCustomDirectory);
            }
            catch (Exception ex)
            {
                Log.Error("创建自定义目录：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// 获取自定义目录
        /// </summary>
        /// <returns></returns>
        public static string GetCustomCatalogue(string customerId, string period)
        {
            string responseBody;

            try
            {
                string postBody = "{\"customerId\":\"" + customerId + "\",\"period\":\"" + period + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.GetCustomDirectory);
            }
            catch (Exception ex)
            {
                Log.Error("查询自定义目录：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// 获取辅助核算文件夹
        /// </summary>
        /// <returns></returns>
        public static string GetAuxiliaryFolder(string customerId)
        {
            string responseBody;

            try
            {
                string postBody = "{\"customerId\":\"" + customerId + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.GetAuxFolderUrl);
            }
            catch (Exception ex)
            {
                Log.Error("查询所有辅助核算信息：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// 添加辅助核算文件夹
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="categoryIds"></param>
        /// <returns></returns>
        public static string AddAuxFolder(string customerId, string categoryIds)
        {
            string responseBody;

            try
            {
                // categoryIds is passed through as a single string value under "ids"; any joining
                // of several ids is left to the caller.
                string postBody = "{\"customerId\":\"" + customerId + "\",\"ids\":\"" + categoryIds + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.AddAuxFolderUrl);
            }
            catch (Exception ex)
            {
                Log.Error("添加辅助核算文件夹失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// 删除辅助核算文件夹
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="folderId"></param>
        /// <returns></returns>
        public static string DelAuxFolder(string customerId, string folderId)
        {
            string responseBody;

            try
            {
                string postBody = "{\"customerId\":\"" + customerId + "\",\"id\":\"" + folderId + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.DelAuxFolderUrl);
            }
            catch (Exception ex)
            {
                Log.Error("删除辅助核算文件夹失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// 添加辅助核算条目
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="categoryName"></param>
        /// <param name="acId"></param>
        /// <param name="categoryType"></param>
        /// <returns></returns>
        public static string AddAuxiliaryItem(string customerId, string categoryName, int acId,string categoryType)
        {
            string responseBody;
            try
            {
                string type = string.Empty;
                string standard = string.Empty;
                string unit = string.Empty;
                string init_money = string.Empty;
                string init_num = string.Empty;
                string current_period = string.Empty;
                
                if (!string.IsNullOrEmpty(categoryType))
                {
                    type = categoryType;
                }

                string strbody =string.Format("{{\"customerId\":\"{0}\",\"categoryInfoName\":\"{1}\",\"category\":\"{2}\",\"type\":\"{3}\",\"standard\":\"{4}\",\"unit\":\"{5}\",\"init_money\":\"{6}\",\"init_num\":\"{7}\",\"current_period\":\"{8}\"}}", customerId, categoryName, acId, type, standard, unit, init_money, init_num, current_period);
                
                responseBody = DoWork(customerId, strbody, Properties.Resources.AddAuxInfoUrl);
            }
            catch (Exception ex)
            {
                Log.Error("添加辅助核算条目失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// 删除辅助核算条目
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string DelAuxiliaryItem(string customerId, string id)
        {
            string responseBody;
            try
            {
                string postBody = "{\"customerId\":\"" + customerId + "\",\"id\":\"" + id + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.DelAuxInfoUrl);
            }
            catch (Exception ex)
            {
                Log.Error("添加辅助核算条目失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// 添加辅助核算类型
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="categoryName">核算类型名称</param>
        /// <returns></returns>
        public static string AddAuxiliaryCategory(string customerId, string categoryName)
        {
            string responseBody;

            try
            {
                string postBody = "{\"customerId\":\"" + customerId + "\",\"categoryName\":\"" + categoryName + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.AddAuxCategoryUrl);
            }
            catch (Exception ex)
            {
                Log.Error("添加辅助核算类型失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// Posts an empty body. The customer id is empty as well, so both the body part of the
        /// signature and x-cid are empty.
        /// </summary>
        public static string GetCustomerList()
        {
            try
            {
                return DoWork(string.Empty, Properties.Resources.GetCustomerListUrl);
            }
            catch (Exception ex)
            {
                Log.Error("同步客户列表失败：" + ex.Message);
                return "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }
        }


        /// <summary>
        /// 获取科目列表
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static string GetSubjectList(string customerId)
        {
            try
            {
                // The customer id travels only in x-cid. The body is empty, so the signed string
                // begins with "_".
                return DoWork(customerId, string.Empty, Properties.Resources.GetSubjectListUrl);
            }
            catch (Exception ex)
            {
                Log.Error("获取科目列表失败：" + ex.Message);
                return "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }
        }


        


        /// <summary>
        /// 获取科目余额汇总表打印数据
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string Getsubjectbalance(string customerId, string param)
        {

            try
            {
                return DoWork(customerId, param, Properties.Resources.GetSubjectbalanceData);
            }
            catch (Exception ex)
            {
                Log.Error("获取科目余额打印数据失败：" + ex.Message);
                return "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }
        }


        /// <summary>
        /// Like Getsubjectbalance: the caller's param is posted and signed unchanged.
        /// </summary>
        public static string GetMingXiZhang(string customerId, string param)
        {

            try
            {
                return DoWork(customerId, param, Properties.Resources.GetMingXiZhangData);
            }
            catch (Exception ex)
            {
                Log.Error("获取明细账打印数据失败：" + ex.Message);
                return "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }
        }


        /// <summary>
        /// 获取凭证汇总表打印数据
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string GetPingZheng(string customerId, string param)
        {

            try
            {
                return DoWork(customerId, param, Properties.Resources.GetPingZhengUrl);
            }
            catch (Exception ex)
            {
                Log.Error("获取明细账打印数据失败：" + ex.Message);
                return "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }
        }

        /// <summary>
        /// 修改用户的职位
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="employeId"></param>
        /// <param name="jobId"></param>
        /// <returns></returns>
        public static string ChangeJob(string customerId, string employeId, string jobId)
        {
            string responseBody;

            try
            {
                string postBody = "{\"staffId\":\"" + employeId + "\",\"position\":\"" + jobId + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.ChangeDepartmentUrl);
            }
            catch (Exception ex)
            {
                Log.Error("修改员工所属职位失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// 员工列表
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static string GetEmployeeList(string customerId)
        {
            string responseBody;

            try
            {
                string postBody = "{\"customerId\":\"" + customerId + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.GetEmployeeListUrl);
            }
            catch (Exception ex)
            {
                Log.Error("获取员工列表失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// 部门列表
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static string GetDepartmentList(string customerId)
        {
            // Sends the same body shape as GetEmployeeList and posts to the resource used there.
            string responseBody;

            try
            {
                string postBody = "{\"customerId\":\"" + customerId + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.GetEmployeeListUrl);
            }
            catch (Exception ex)
            {
                Log.Error("获取部门列表失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }



        /// <summary>
        /// 添加员工
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="name"></param>
        /// <param name="departmentId"></param>
        /// <returns></returns>
        public static string AddEmployee(string customerId, string name, string departmentId)
        {
            string responseBody;

            try
            {
                string postBody = "{\"customerId\":\"" + customerId + "\",\"staffName\":\"" + name + "\",\"departmentId\":\"" + departmentId + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.AddEmployeeUrl);
            }
            catch (Exception ex)
            {
                Log.Error("添加员工失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// 添加部门
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="name"></param>
        /// <param name="departmentType"></param>
        /// <returns></returns>
        public static string AddDepartment(string customerId, string name,string departmentType)
        {
            // Adds a department as an auxiliary item with category 3, and departmentType becomes
            // the item's "type".
            return GalvaraApiHelper.AddAuxiliaryItem(customerId, name, 3, departmentType);
        }

        /// <summary>
        /// 修改用户的部门
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="employeId"></param>
        /// <param name="departmentId"></param>
        /// <returns></returns>
        public static string ChangeDepartment(string customerId, string employeId, string departmentId)
        {
            string responseBody;

            try
            {
                string postBody = "{\"staffId\":\"" + employeId + "\",\"departmentId\":\"" + departmentId + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.ChangeDepartmentUrl);
            }
            catch (Exception ex)
            {
                Log.Error("修改员工所属部门失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        /// <summary>
        /// 获取本月往期票据数量
        /// </summary>
        /// <param name="year"></param>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static string GetBillStatistics(string year, string customerId)
        {
            string responseBody;

            try
            {
                string postBody = "{\"customerId\":\"" + customerId + "\",\"year\":\"" + year + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.GetBillStatisticsUrl);

                // Only this wrapper checks the reply for JSON. Plain-text replies are traced and
                // then wrapped in the -99 envelope with the text as errorMsg.
                if (!JsonCheckHelper.IsJson(responseBody))
                {
                    Trace.Write("apiName:" + Properties.Resources.GetBillStatisticsUrl + "，返回结果：" + responseBody);
                    responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + responseBody + "\"}";
                }
            }
            catch (Exception ex)
            {
                Log.Error("查询往期票据数量明细失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }

        public static string GetCompanyNumber(string customerId, string loginCompanyid)
        {
            string responseBody;

            try
            {
                // Same fields as PrepareUpload except uploadPeriod.
                string postBody = "{\"customerId\":\"" + customerId + "\",\"company_id\":\"" + loginCompanyid + "\"}";
                responseBody = DoWork(customerId, postBody, Properties.Resources.GetCompanyNumber);
            }
            catch (Exception ex)
            {
                Log.Error("准备上传失败：" + ex.Message);
                responseBody = "{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"" + ex.Message + "\"}";
            }

            return responseBody;
        }
    }

}
