/*
 * Wraps the server's HTTP/JSON interface for the desktop client. Each public call asks
 * GalvaraApiHelper for a raw JSON reply, deserializes it with Newtonsoft.Json into a Result type,
 * and passes it to CheckTimeOut, which raises LoginTimeoutEvent when the reply signals an expired
 * or unauthorized login. Many wrappers log failures through log4net and Trace and return null
 * instead of throwing. Bill, attachment and document uploads each prepare their own form values
 * and then go through UploadHandler, which signs a multipart POST, streams the file while updating
 * the uploadable's progress and state, and returns the server's data dictionary or null. Nested
 * static classes group attachment, catalogue and staff/document calls, and the catalogue tree
 * mixes fixed entries with the server's auxiliary and custom data for the global customer and
 * period.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Core.Entities;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.Attachment;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Catalogue;
using SelnoDex.Data.Common;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Extensions;

namespace SelnoDex.API
{
    /// <summary>
    /// 服务端接口封装类
    /// </summary>
    public static class GalvaraApi
    {

        /// <summary>
        /// Shared by every method here, including the nested classes, which reach it through the
        /// enclosing static class.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("GalvaraApi");

        /// <summary>
        /// Raised with a null sender by either CheckTimeOut overload whenever a reply looks like an
        /// expired or unauthorized session; subscribers are expected to handle re-login.
        /// </summary>
        public static event EventHandler<EventArgs> LoginTimeoutEvent;

        #region 系统接口

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public static Result<UserInfoEx> Login(string username, string password)
        {
            // Starts as an empty instance so that the exception path can still return an object
            // carrying the error text in Msg.
            Result<UserInfoEx> result = new Result<UserInfoEx>();
            try
            {
                // Login does not call CheckTimeOut, so a rejected login never raises
                // LoginTimeoutEvent; a reply that deserializes to null makes the method return
                // null.
                result = JsonConvert.DeserializeObject<Result<UserInfoEx>>(GalvaraApiHelper.Login(username, password));
            }
            catch (Exception e)
            {
                Trace.Write("登录失败：" + e.Message, "Error");
                // Guards the case where the deserializer already replaced result with null before
                // the exception surfaced.
                if (result != null)
                {
                    result.Msg = e.Message;
                }
            }
            return result;
        }
        /// <summary>
        /// 准备上传
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static Result PrepareUpload(string customerId, string uploadPeriod,string loginCompanyId)
        {
            // Same shape as most wrappers below: empty reply gives null, a parsed reply is checked
            // for session expiry and returned as is, and any exception is logged and turned into
            // null.
            try
            {
                var json = GalvaraApiHelper.PrepareUpload(customerId, uploadPeriod, loginCompanyId);
                if (string.IsNullOrEmpty(json))
                    return null;
                var result = JsonConvert.DeserializeObject<Result>(json);
                CheckTimeOut(result);
                return result;
            }
            catch (Exception e)
            {
                Log.Error("准备上传失败：" + e.Message);
                Trace.Write("准备上传失败：" + e.Message, e.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 上传单据
        /// </summary>
        /// <param name="uploadable"></param>
        public static BillInfo Upload(UploadableBillInfo uploadable)
        {
            // Uploads a scanned bill; the bill's customer, period, optional auxiliary folder and
            // directory settings become form fields for UploadHandler.
            string url = GalvaraApiHelper.BillUploadUrl;
            string cid = uploadable.Bill.Customer.Id;
            string period = uploadable.Bill.Period.period;
            // Bills with no auxiliary folder are sent with folder id "-1".
            string folderId = uploadable.Bill.Auxiliary?.Id ?? "-1";//获取辅助核算id
            string imageName = null;
            #region 读取夹类别信息
            string dirCode = null;
            string directory_path = null;
            string af_item = null;
            int settle_type = 0;
            var directoryInfo = uploadable.Bill.DirectoryInfo;
            // Without directory info, dir_code, directory_path and af_item stay null and are left
            // out of the form, and settle type 0 is later sent as 1.
            if (directoryInfo != null)
            {
                dirCode = directoryInfo.DirCode;
                directory_path = directoryInfo.DirPath;
                settle_type = (int)directoryInfo.SettleType;
                List<string> lstAuxIds = directoryInfo.Auxiliaries;//辅助核算
                if (lstAuxIds != null && lstAuxIds.Count > 0)
                {
                    // Sorts auxiliary ids numerically, not as text: ["10","2"] becomes "2,10". A
                    // non-numeric id makes int.Parse throw here, before any try block, so the
                    // exception reaches the caller.
                    lstAuxIds = lstAuxIds.Select(i => int.Parse(i)).OrderBy(i => i).Select(i => i.ToString()).ToList();
                    af_item = string.Join(",", lstAuxIds.ToArray());
                }
            }
            #endregion
            // Operation log entries are written before and after the transfer, keyed by the bill
            // id, so each attempt leaves a start record and an outcome record.
            SelnoDex.Providers.Operation.Operation.Log(
            "开始上传", uploadable.Bill.Id, "票据", null, null, "开始上传");
            string reuploadNumber = uploadable.Bill.ReuploadNumber;
            // Passes bill category "0" and a null cost type (sent as "0"); imageName is always
            // null on this path, and a non-empty reupload number switches the request into
            // reupload mode inside UploadHandler.
            var result = UploadHandler(uploadable, url, cid, period, folderId, "0", null, imageName, reuploadNumber, dirCode, directory_path, null, af_item, settle_type, false, null);

            if (result != null)
            {
                // The server's data dictionary must contain "billNo"; "imageName" is optional and
                // only copied when present.
                uploadable.Bill.Number = result["billNo"];
                if (result.ContainsKey("imageName"))
                {
                    uploadable.Bill.ImageNameServer = result["imageName"];
                }
                // Both the wrapper and the bill itself carry the state, so both are set together
                // in either branch.
                uploadable.UploadState = uploadable.Bill.State = UploadStateEnum.Uploaded;
                string content = "billNo:" + uploadable.Bill.Number + ",imageName:" + uploadable.Bill.ImageNameServer;
                SelnoDex.Providers.Operation.Operation.Log(
                    "上传成功", uploadable.Bill.Id, "票据", null, null, content);
            }
            else
            {
                uploadable.UploadState = uploadable.Bill.State = UploadStateEnum.Failed;
                SelnoDex.Providers.Operation.Operation.Log(
                    "上传失败", uploadable.Bill.Id, "票据", null, null, uploadable.Message);
            }
            // Called once after the outcome, in addition to the updates UploadHandler makes during
            // the transfer.
            uploadable.Update();
            return uploadable.Bill;
        }

        #endregion

        #region 接口方法

        #region 辅助核算

        /// <summary>
        /// 获取辅助核算分类
        /// </summary>
        /// <returns></returns>
        public static Result<List<AuxiliaryType>> GetAuxiliaryCategoryList(string customerId)
        {
            try
            {
                // Also used by Catalogue.GetAllCatalogues, which reads the "第三方支付" and "项目"
                // categories from this list.
                var json = GalvaraApiHelper.GetAuxiliaryCategoryList(customerId);
                if (string.IsNullOrEmpty(json))
                    return null;
                var result = JsonConvert.DeserializeObject<Result<List<AuxiliaryType>>>(json);
                CheckTimeOut(result);
                return result;
            }
            catch (Exception e)
            {
                Log.Error("获取辅助核算分类的列表：" + e.Message);
                Trace.Write("获取辅助核算分类的列表：" + e.Message, e.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 获取辅助核算信息
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static Result<List<AuxiliaryInfo>> GetAuxiliaryFolder(string customerId)
        {
            try
            {
                var json = GalvaraApiHelper.GetAuxiliaryFolder(customerId);
                if (string.IsNullOrEmpty(json))
                    return null;
                // A non-empty reply that is not JSON is traced with its raw text and treated as a
                // failure instead of being passed to the deserializer.
                if (!JsonCheckHelper.IsJson(json))
                {
                    Trace.Write("查询所有辅助核算信息失败：" + json);
                    return null;
                }
                var result = JsonConvert.DeserializeObject<Result<List<AuxiliaryInfo>>>(json);
                CheckTimeOut(result);
                return result;
            }
            catch (Exception e)
            {
                Log.Error("查询所有辅助核算信息：" + e.Message);
                Trace.Write("查询所有辅助核算信息：" + e.Message, e.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 增加辅助核算夹
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="categoryIds"></param>
        /// <returns></returns>
        public static Result<AuxiliaryInfo> AddAuxFolder(string customerId, string categoryIds)
        {

            try
            {
                var json = GalvaraApiHelper.AddAuxFolder(customerId, categoryIds);
                if (string.IsNullOrEmpty(json))
                    return null;
                var result = JsonConvert.DeserializeObject<Result<AuxiliaryInfo>>(json);
                CheckTimeOut(result);
                return result;
            }
            catch (Exception e)
            {
                Log.Error("添加辅助核算文件夹失败：" + e.Message);
                Trace.Write("添加辅助核算文件夹失败：" + e.Message, e.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 删除辅助核算夹
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="folderId"></param>
        /// <returns></returns>
        public static Result DelAuxFolder(string customerId, string folderId)
        {
            try
            {
                var json = GalvaraApiHelper.DelAuxFolder(customerId, folderId);
                if (string.IsNullOrEmpty(json))
                    return null;
                var result = JsonConvert.DeserializeObject<Result>(json);
                CheckTimeOut(result);
                return result;
            }
            catch (Exception e)
            {
                Log.Error("删除辅助核算文件夹失败：" + e.Message);
                Trace.Write("删除辅助核算文件夹失败：" + e.Message, e.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 添加辅助核算条目
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="categoryName"></param>
        /// <param name="acId"></param>
        /// <param name="categoryType"></param>
        /// <returns></returns>
        public static Result<AuxiliaryItem> AddAuxiliaryItem(string customerId, string categoryName, int acId,
            string categoryType)
        {
            // Declared outside the try so that the raw reply, if one arrived before the failure,
            // can be sent along with the error report below.
            string json = String.Empty;
            try
            {
                json = GalvaraApiHelper.AddAuxiliaryItem(customerId, categoryName, acId, categoryType);
                if (string.IsNullOrEmpty(json))
                    return null;
                var result = JsonConvert.DeserializeObject<Result<AuxiliaryItem>>(json);
                CheckTimeOut(result);
                return result;
            }
            catch (Exception e)
            {
                Log.Error("添加辅助核算条目失败：" + e.Message);
                Trace.Write("添加辅助核算条目失败：" + e.Message, e.StackTrace);
                // Unlike most wrappers, this failure is also reported through SendLogHelper
                // together with the raw server reply.
                SendLogHelper.Error("添加辅助核算条目失败：" + e.Message, json);
            }
            return null;
        }
        /// <summary>
        /// 删除辅助核算条目
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Result DelAuxiliaryItem(string customerId, string id)
        {
            try
            {
                var json = GalvaraApiHelper.DelAuxiliaryItem(customerId, id);
                if (string.IsNullOrEmpty(json))
                    return null;
                var result = JsonConvert.DeserializeObject<Result>(json);
                CheckTimeOut(result);
                return result;
            }
            catch (Exception e)
            {
                Log.Error("删除辅助核算条目失败：" + e.Message);
                Trace.Write("删除辅助核算条目失败：" + e.Message, e.StackTrace);
            }
            return null;
        }
        /// <summary>
        /// 添加辅助核算类型
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="categoryName"></param>
        /// <returns></returns>
        public static Result<AuxiliaryType> AddAuxiliaryCategory(string customerId, string categoryName)
        {
            try
            {
                var json = GalvaraApiHelper.AddAuxiliaryCategory(customerId, categoryName);
                if (string.IsNullOrEmpty(json))
                    return null;
                var result = JsonConvert.DeserializeObject<Result<AuxiliaryType>>(json);
                CheckTimeOut(result);
                return result;
            }
            catch (Exception e)
            {
                Log.Error("添加辅助核算类型失败：" + e.Message);
                Trace.Write("添加辅助核算类型失败：" + e.Message, e.StackTrace);
            }
            return null;
        }
        #endregion

        #region 用户客户

        /// <summary>
        /// 获取客户列表
        /// </summary>
        /// <returns></returns>
        public static Result<List<CustomerInfoEx>> GetCustomerList()
        {
            // Never returns null: an empty reply yields the empty instance, and an exception
            // stores its message in Msg.
            Result<List<CustomerInfoEx>> result = new Result<List<CustomerInfoEx>>();
            try
            {
                var data = GalvaraApiHelper.GetCustomerList();
                if (string.IsNullOrEmpty(data))
                    return result;
                result = JsonConvert.DeserializeObject<Result<List<CustomerInfoEx>>>(data);
                CheckTimeOut(result);
            }
            catch (Exception e)
            {
                Log.Error("同步客户列表失败：" + e.Message);
                Trace.Write("同步客户列表失败：" + e.Message, e.StackTrace);
                // If deserialization had set result to null before throwing, this line would
                // itself throw; the assignment only happens after a successful parse, so the
                // pre-built instance is what usually receives the message.
                result.Msg = e.Message;
            }
            return result;
        }

        #endregion

        #region 通用方法
        /// <summary>
        /// 检测是否登录超时和是否未授权
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool CheckTimeOut(Result result)
        {
            // Any one of three signals counts as expiry: a Code containing "401", or a Msg
            // containing the login-expired text or the unauthorized text. Code and Msg are
            // dereferenced directly, so a reply without them throws here and lands in the caller's
            // catch.
            bool retVal = result.Code.Contains("401") || result.Msg.Contains("登录失效") || result.Msg.Contains("未经授权");
            // The event fires on every detected expiry, so several failing calls in a row raise it
            // several times.
            if (retVal && !Equals(LoginTimeoutEvent, null))
            {
                LoginTimeoutEvent(null, new EventArgs());
            }
            return retVal;
        }

        /// <summary>
        /// 检测是否登录超时和是否未授权
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool CheckTimeOut<T>(Result<T> result)
        {
            // Identical rule to the non-generic overload, repeated for Result<T> replies.
            bool retVal = result.Code.Contains("401") || result.Msg.Contains("登录失效") || result.Msg.Contains("未经授权");
            if (retVal && !Equals(LoginTimeoutEvent, null))
            {
                LoginTimeoutEvent(null, new EventArgs());
            }
            return retVal;
        }
        /// <summary>
        /// 通用文件上传方法
        /// </summary>
        /// <param name="uploadable"></param>
        /// <param name="url"></param>
        /// <param name="cid"></param>
        /// <param name="period"></param>
        /// <param name="folderId"></param>
        /// <param name="billCategory"></param>
        /// <param name="costType"></param>
        /// <param name="reuploadNumber"></param>
        /// <returns></returns>
        internal static Dictionary<string, string> UploadHandler(UploadableBase uploadable, string url, string cid,
            string period, string folderId, string billCategory, string costType, string imageName = null, string reuploadNumber = null, string dir_code = null, string directory_path = null, string aux_ids = null, string af_item = null,
            int settle_type = 0, bool isDefaultImage = false, string project_items = null)
        {
            try
            {
                // Only feeds the request signature (the "param" value and the signed string); it
                // is not sent as the body. Values are concatenated unquoted, e.g. cid 12, period
                // 202001, folder -1 gives {"customerId":12,"uploadPeriod":202001,"folderId":-1}.
                var data = "{\"customerId\":" + cid + ",\"uploadPeriod\":" + period + ",\"folderId\":" + folderId + "}";
                // The current tick count in hex makes the boundary differ between calls; it must
                // match the boundary named in the Content-Type header below.
                var boundary = "----------------------------" + DateTime.Now.Ticks.ToString("x");
                // Each part opens with CRLF, the boundary and CRLF; the leading CRLF also
                // terminates the previous part's value.
                var beginData = Encoding.UTF8.GetBytes("\r\n--" + boundary + "\r\n");
                // The closing boundary adds the trailing "--" that ends the multipart body.
                var endData = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
                //时间戳
                var queryString = String.Empty;
                // The same timestamp goes into the query string, the x-timestamp header and the
                // signed string, so all three must stay in step.
                var timestamp = GalvaraApiHelper.GetTimeStamp();
                queryString = "?t=" + timestamp;
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(GalvaraApiHelper.StrServerName + url + queryString);
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                httpWebRequest.Method = "POST";
                httpWebRequest.KeepAlive = true;
                // Sends the current Windows user's default credentials in case the server
                // challenges for them.
                httpWebRequest.Credentials = CredentialCache.DefaultCredentials;
                var nonce = GalvaraApiHelper.GetNonceStr();
                var useragent = "c#client";
                // One of these seven names is picked at random per request; its index travels in
                // x-rands so the receiver knows which value was mixed into the signature.
                string[] keys = { "token", "param", "uri", "uid", "ua", "nonce", "timestamp" };
                Random ran = new Random();
                // Random.Next's upper bound is exclusive, so the index is 0 to 6; index 6
                // ("timestamp") is handled by the default branch.
                int randomed = ran.Next(0, keys.Length);
                string key = keys[randomed];
                string strvalue = "";
                switch (keys[randomed])
                {
                    case "token":
                        strvalue = GalvaraApiHelper.Token;
                        break;
                    case "param":
                        strvalue = data;
                        break;
                    case "uri":
                        strvalue = url;
                        break;
                    case "uid":
                        strvalue = GalvaraApiHelper.Uid;
                        break;
                    case "ua":
                        strvalue = useragent;
                        break;
                    case "nonce":
                        strvalue = nonce;
                        break;
                    default:
                        strvalue = timestamp;
                        break;
                }
                // Example: index 2 picks "uri", so signature is the upload url followed by "&uri".
                var signature = strvalue + "&" + key;
                httpWebRequest.Headers["x-uid"] = GalvaraApiHelper.Uid;
                httpWebRequest.Headers["x-token"] = GalvaraApiHelper.Token;
                httpWebRequest.Headers["x-cid"] = cid;
                httpWebRequest.Headers["x-timestamp"] = timestamp;
                // Sends the chosen index as a decimal string, e.g. "2".
                httpWebRequest.Headers["x-rands"] = randomed.ToString() ?? "";
                httpWebRequest.Headers["x-nonce"] = nonce;
                httpWebRequest.UserAgent = useragent;

                // Joins payload, url, uid, user agent, nonce, timestamp, token and the random
                // signature with underscores; the MD5 of this string becomes x-signature, so
                // changing any header value above without changing this string breaks the
                // signature.
                var s = data + "_" + url + "_" + GalvaraApiHelper.Uid + "_" + useragent + "_" + nonce + "_" +
                    timestamp + "_" + GalvaraApiHelper.Token + "_" + signature;
                httpWebRequest.Headers["x-signature"] = Md5Helper.ComputeString(s, null);
                // Opening the request stream connects before any form data is written; only after
                // it succeeds is the item shown as Uploading, and a failure here goes straight to
                // the catch blocks and marks it Failed.
                var rStream = httpWebRequest.GetRequestStream();
                uploadable.UploadState = UploadStateEnum.Uploading;
                uploadable.Update();

                // Form fields in insertion order; each becomes its own multipart part in the loop
                // below.
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("company_id", CommonUtil.LoginUserInfo.CompanyId);
                nvc.Add("customerId", cid);
                nvc.Add("uploadPeriod", period);
                // A null folder id is sent as "-1", the same default the callers use.
                nvc.Add("folderId", folderId ?? "-1");
                nvc.Add("billCategory", billCategory);
                // A null cost type is sent as "0".
                nvc.Add("cost_type", costType ?? "0");
                if (!string.IsNullOrEmpty(imageName))
                {
                    nvc.Add("imageName", imageName);
                }
                // A reupload number turns the request into a reupload: it adds resetid, forces
                // billCategory to "4" regardless of what the caller passed, and adds default=1.
                if (!string.IsNullOrEmpty(reuploadNumber))
                {
                    nvc.Add("resetid", reuploadNumber);
                    nvc["billCategory"] = "4";
                    nvc.Add("default", "1");
                }
                if (!string.IsNullOrEmpty(dir_code))
                {
                    nvc.Add("dir_code", dir_code);
                }
                if (!string.IsNullOrEmpty(directory_path))
                {
                    nvc.Add("directory_path", directory_path);
                }
                if (!string.IsNullOrEmpty(aux_ids))
                {
                    nvc.Add("auxids", aux_ids);
                }
                // Callers may pass af_item in any order; empty entries are dropped and the ids
                // re-sorted numerically, so "12,,3,7" is sent as "3,7,12". A non-numeric id throws
                // and the upload fails through the general catch.
                if (!string.IsNullOrEmpty(af_item))
                {
                    string[] af_list = af_item.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i)).OrderBy(i => i).Select(i => i.ToString()).ToArray();
                    af_item = string.Join(",", af_list);
                    nvc.Add("af_item", af_item);
                }
                // A settle type of 0 is sent as 1, so settle_type is always present in the form.
                if (settle_type == 0)
                {
                    settle_type = 1;
                }
                if (settle_type != 0)
                {
                    nvc.Add("settle_type", settle_type.ToString());     //提取方式
                }
                // Documents additionally carry the handling staff member and department and are
                // marked type 1; every other uploadable is type 0.
                if (uploadable is SelnoDex.Data.Document.UploadableDocumentInfo)
                {
                    SelnoDex.Data.Document.DocumentInfo document = ((SelnoDex.Data.Document.UploadableDocumentInfo)uploadable).Document;
                    nvc.Add("staffId", document.ManagerId); //经办人
                    nvc.Add("departmentId", document.DepartmentId);//部门
                    nvc.Add("type", "1");//文件类型（0票据，1单据）
                }
                else
                {
                    nvc.Add("type", "0");
                }

                // Set only by UploadDocument when the default placeholder image stands in for a
                // real scan.
                if (isDefaultImage)
                {
                    nvc.Add("over", "1");
                }
                if (!string.IsNullOrEmpty(project_items))
                {
                    nvc.Add("item_ratio", project_items);
                }

                // Each field is written as boundary plus header plus value; the value's end is
                // marked by the CRLF that begins the next part's boundary.
                foreach (string fieldName in nvc.Keys)
                {
                    var fromData =
                        Encoding.UTF8.GetBytes(string.Format("Content-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}",
                        fieldName, nvc[fieldName]));
                    rStream.Write(beginData, 0, beginData.Length);
                    rStream.Write(fromData, 0, fromData.Length);
                }

                // With no file at FilePath the request still goes out with just the form fields
                // and no file part.
                if (File.Exists(uploadable.FilePath))
                {
                    string ext = Path.GetExtension(uploadable.FilePath);
                    // A ".jpeg" extension (any case) is sent as ".jpg"; other extensions keep
                    // their original case.
                    if (ext.ToLower() == ".jpeg")
                    {
                        ext = ".jpg";
                    }
                    int bytesRead;
                    var buffer = new byte[1024 * 10];
                    // The file part's field is named "filename" and its file name is
                    // GetUploadFileName() plus the extension, not the local file's name.
                    var postHeader = Encoding.UTF8.GetBytes(string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}{2}\"\r\n" + "Content-Type: application/octet-stream\r\n\r\n", "filename", uploadable.GetUploadFileName(), ext));
                    rStream.Write(beginData, 0, beginData.Length);
                    rStream.Write(postHeader, 0, postHeader.Length);
                    // Upload the file
                    using (var fileStream = new FileStream(uploadable.FilePath, FileMode.Open, FileAccess.Read))
                    {
                        // Streams the file in 10 KB chunks, updating progress after each chunk.
                        while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            rStream.Write(buffer, 0, bytesRead);
                            // Counts whole kilobytes per chunk by integer division: a full
                            // 10240-byte read adds 10, a final 3000-byte read adds 2, and a
                            // 500-byte read adds 0.
                            uploadable.UploadedSize += bytesRead / 1024;
                            // Keeps progress one point below the true ratio so that 100 is reached
                            // only after the server confirms; e.g. UploadedSize 100 of FileSize
                            // 200 gives 50 - 1 = 49, and the first steps that would give -1 are
                            // clamped to 0.
                            uploadable.UploadPercentage = (int)(uploadable.UploadedSize * 1.0 / uploadable.FileSize * 100) - 1;
                            if (uploadable.UploadPercentage < 0)
                                uploadable.UploadPercentage = 0;
                            uploadable.Update();
                        }
                    }
                }

                // The closing boundary must be the last bytes written, after all fields and the
                // optional file part.
                rStream.Write(endData, 0, endData.Length);
                // The request stream has to be closed before GetResponse, or the request is not
                // completed.
                rStream.Close();
                //解析返回信息，处理返回的结果
                using (var reader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    // An empty response body is treated as a network failure rather than a parse
                    // error.
                    string responseStr = reader.ReadToEnd();
                    if (string.IsNullOrEmpty(responseStr))
                    {
                        uploadable.Message = "上传失败：网络错误";
                        uploadable.UploadState = UploadStateEnum.Failed;
                        uploadable.Update();
                        return null;
                    }
                    // A successful reply has Code "0" and a string-to-string dictionary in Data;
                    // any other code fails the upload with the server's message.
                    var result = JsonConvert.DeserializeObject<Result<Dictionary<string, string>>>(responseStr);
                    if (result.Code != "0")
                    {
                        uploadable.Message = "上传失败：" + result.Msg;
                        uploadable.UploadState = UploadStateEnum.Failed;
                        uploadable.Update();
                        return null;
                    }
                    // Progress jumps to 100 only here, after the server has accepted the upload.
                    uploadable.UploadPercentage = 100;
                    uploadable.UploadState = UploadStateEnum.Uploaded;
                    uploadable.Update();
                    return result.Data;
                }
            }
            catch (WebException we)
            {
                // Response is null when no HTTP reply arrived (for example on a connection
                // failure), so the status code is only read when a response exists.
                var httpresp = we.Response as HttpWebResponse;
                if (httpresp != null && httpresp.StatusCode == HttpStatusCode.RequestEntityTooLarge)
                {
                    uploadable.Message = "上传失败：文件过大";
                }
                else
                {
                    uploadable.Message = "上传失败：" + we.Message;
                }
                // Both catch paths leave the uploadable in Failed state with a readable message
                // before the method returns null.
                uploadable.UploadState = UploadStateEnum.Failed;
                uploadable.Update();
                Log.Error("上传失败", we);
                Trace.Write("上传失败：" + we.Message + "\r\n返回码：" + we.Status.ToString(), we.StackTrace);
            }
            catch (Exception e)
            {
                uploadable.Message = "上传失败：" + e.Message;
                uploadable.UploadState = UploadStateEnum.Failed;
                uploadable.Update();
                Log.Error("上传失败", e);
                Trace.Write("上传失败：" + e.Message, e.StackTrace);
            }
            // Callers treat null as failure; the reason is already in uploadable.Message.
            return null;
        }
        #endregion

        #region 票据统计
        /// <summary>
        /// 查询往期票据数量明细。Never null: a failure gives Code "-99" and the message. Local is
        /// not sent by the server; it is the count still to upload in the local store.
        /// </summary>
        /// <param name="year"></param>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static HistoryBillInfo GetBillStatistics(string year, string customerId)
        {
            try
            {
                // An empty or "null" reply deserializes to null and is turned into the Code "-99"
                // object below.
                var result = JsonConvert.DeserializeObject<HistoryBillInfo>(GalvaraApiHelper.GetBillStatistics(year, customerId));
                if (result?.Data != null)
                {
                    foreach (var period in result.Data)
                    {
                        // For each period key in the reply, the local count of items still to
                        // upload is looked up for that customer and period; this runs once per
                        // period, synchronously.
                        period.Value.Local = Providers.DataProviders.DataProvider.CountToUpload(new CustomerInfoEx() { Id = customerId }, new PeriodInfo(period.Key));
                    }
                }
                return result ?? new HistoryBillInfo() { Code = "-99" };
            }
            catch (Exception e)
            {
                Log.Error("查询往期票据数量明细失败：" + e.Message);
                Trace.Write("查询往期票据数量明细失败：" + e.Message, e.StackTrace);
                return new HistoryBillInfo() { Code = "-99", Msg = e.Message };
            }
        }
        #endregion

        #region 公司设置
        /// <summary>
        /// 获取公司编号
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static Result<CompanyNumberEntity> GetCompanyNumber(string customerId,string loginCompanyId)
        {
            try
            {
                // Follows the usual wrapper pattern: empty reply gives null, otherwise the reply
                // is checked for session expiry and returned.
                string json = GalvaraApiHelper.GetCompanyNumber(customerId,loginCompanyId);
                if (string.IsNullOrEmpty(json))
                    return null;
                var result = JsonConvert.DeserializeObject<Result<CompanyNumberEntity>>(json);
                CheckTimeOut(result);
                return result;
            }
            catch (Exception e)
            {
                Log.Error("准备上传失败：" + e.Message);
                Trace.Write("准备上传失败：" + e.Message, e.StackTrace);
            }
            return null;
        }
        #endregion

        #region 附件 Attachment
        /// <summary>
        /// Groups the attachment upload, which reuses UploadHandler with attachment-specific
        /// defaults.
        /// </summary>
        public static class Attachment
        {
            /// <summary>
            /// 上传附件
            /// </summary>
            /// <param name="uploadable"></param>
            public static AttachmentInfo UploadAttachment(UploadableAttachmentInfo uploadable)
            {
                string cid = uploadable.Attachment.Customer.Id;
                string period = uploadable.Attachment.Period.period;
                // Attachments take their folder from the linked bill's auxiliary when there is
                // one, otherwise "-1".
                string folderId = "-1";

                var bill = uploadable.Attachment.Bill;
                if (bill?.Auxiliary != null)
                {
                    folderId = bill.Auxiliary.Id;
                }

                SelnoDex.Providers.Operation.Operation.Log(
                    "开始上传",
                    uploadable.Attachment.Id,
                    "附件",
                    null,
                    null,
                    "开始上传附件");
                // Sends bill category "0", cost type "0" and the uploadable's ImageName; no
                // reupload, directory or auxiliary fields are added.
                var result = UploadHandler(uploadable, GalvaraApiHelper.AttachmentUploadUrl, cid, period, folderId, "0",
                    "0", uploadable.ImageName);

                if (result != null)
                {
                    // Unlike bill uploads, nothing from the server's data dictionary is copied
                    // back; only the state changes.
                    uploadable.UploadState = uploadable.Attachment.UploadState = UploadStateEnum.Uploaded;
                    SelnoDex.Providers.Operation.Operation.Log(
                        "上传成功",
                        uploadable.Attachment.Id,
                        "附件",
                        null,
                        null,
                        "上传成功");
                }
                else
                {
                    uploadable.UploadState = uploadable.Attachment.UploadState = UploadStateEnum.Failed;
                    SelnoDex.Providers.Operation.Operation.Log(
                        "上传失败",
                        uploadable.Attachment.Id,
                        "附件",
                        null,
                        null,
                        "上传失败");
                }
                uploadable.Update();
                return uploadable.Attachment;
            }
        }
        #endregion

        #region 通用目录Catalogue

        /// <summary>
        /// Builds the client's catalogue tree and wraps the custom-directory calls that feed its
        /// last section.
        /// </summary>
        public static class Catalogue
        {
            /// <summary>
            /// 生成本地目录树
            /// </summary>
            /// <returns></returns>
            public static List<CatalogueInfo> GetAllCatalogues(out string message)
            {
                message = string.Empty;
                try
                {
                    // Reads the customer from the global provider, so it must be set before this
                    // is called.
                    var auxiliaryCategoryList = GetAuxiliaryCategoryList(SelnoDex.Providers.Global.Customer.Id);
                    if (auxiliaryCategoryList.IsFailed())
                    {
                        message = "获取辅助核算分类的列表失败：" + auxiliaryCategoryList.Msg + "\r\n返回值：" + auxiliaryCategoryList.Code;
                        SendLogHelper.Error(message, "获取辅助核算分类的列表");
                        return null;
                    }

                    #region 支付方式

                    // Only the "第三方支付" category supplies pay mode names; when it is missing,
                    // ThirdParty is null and the same PayMode object is still shared by several
                    // sections below.
                    var thirdPay = auxiliaryCategoryList.Data?.Find(i => i.Name == "第三方支付");
                    var ls = thirdPay?.Data?.Select(i => i.Name).ToList();
                    var payMode = new PayMode { ThirdParty = ls };

                    #endregion
                    //项目
                    var project = auxiliaryCategoryList.Data?.Find(i => i.Name == "项目");
                    // Items of the "项目" category become catalogue entries that remember their
                    // auxiliary id; if the category is missing, the project section has null
                    // Items.
                    var xiangMu = project?.Data?.Select(i => new CatalogueItemInfo(i.Name) { AuxId = i.Id.ToString() }).ToList();

                    string returnJson;
                    var result = GetCustomCatalogue(SelnoDex.Providers.Global.Customer.Id, SelnoDex.Providers.Global.Period.ToString(), out returnJson);
                    // A null result is allowed through, and so is a failure whose message contains
                    // the "no custom directory" text; any other failure aborts the whole tree and
                    // returns null with the server reply in message.
                    if (result != null && result.IsFailed() && !result.Msg.Contains("不存在自定义目录"))
                    {
                        message = "获取自定义目录失败：" + result.Msg + "\r\n服务端返回值：" + returnJson;
                        SendLogHelper.Error(message, "获取自定义目录");
                        return null;
                    }

                    // The custom section lists the server's custom directories, or an empty list
                    // when none came back.
                    var custom = new CatalogueInfo
                    {
                        Caption = "自定义目录",
                        Title = "自定义目录",
                        ToolTip = "自定义目录的票据不会自动归类，可在票据页面自定义做账规则",
                        AllowNewItem = true,
                        Items = result?.Data ?? new List<CatalogueItemInfo>(),
                        CatalogueKind = CatalogueKind.Normal
                    };
                    // For app types containing "企业", users cannot add their own directories.
                    if (GalvaraApiHelper.AppType.Contains("企业"))
                        custom.AllowNewItem = false;

                    // Customers whose System value is 3 get the alternative set of income item
                    // names further down; the item codes stay the same.
                    var useAlternativeIncomeNames = SelnoDex.Providers.Global.Customer.System == 3;
                    var document = new CatalogueInfo
                    {
                        Caption = "单据",
                        Title = "单据目录",
                        Items = new List<CatalogueItemInfo>
                        {
                            new CatalogueItemInfo("报销单", "8000"),
                            new CatalogueItemInfo("借款单", "8000"),
                            new CatalogueItemInfo("请款单", "8000")
                        },
                        CatalogueKind = CatalogueKind.Document
                    };
                    // For app types containing "律师", the document section drops the loan form and
                    // keeps only the two other forms.
                    if (GalvaraApiHelper.AppType.Contains("律师"))
                    {
                        document.Items = new List<CatalogueItemInfo>
                        {
                            new CatalogueItemInfo("报销单", "8000"),
                            new CatalogueItemInfo("请款单", "8000")
                        };
                    }
                    // Section order here is the order returned to the caller: documents,
                    // inventory, contacts, projects, fixed assets, cost, income, proof,
                    // attachments and finally the custom directories.
                    var list = new List<CatalogueInfo>
                    {
                        document,
                        new CatalogueInfo
                        {
                            Caption = "库存",
                            Title = "库存目录",
                            Items =  new List<CatalogueItemInfo>
                            {
                                new CatalogueItemInfo("库存商品","2001"),
                                new CatalogueItemInfo("原材料", "2005"),
                                new CatalogueItemInfo("周转材料", "2007"),
                                new CatalogueItemInfo("存货混扫", "2000"),
                            },
                            PayMode = payMode,
                            CatalogueKind = CatalogueKind.Auxiliary
                        },
                        new CatalogueInfo
                        {
                            Caption = "往来",
                            Title = "往来目录",
                            Items = new List<CatalogueItemInfo>
                            {
                                new CatalogueItemInfo("客户"),
                                new CatalogueItemInfo("供应商"),
                                new CatalogueItemInfo("往来混扫")
                            },
                            PayMode = payMode,
                            CatalogueKind = CatalogueKind.Logical
                        },
                        new CatalogueInfo
                        {
                            Caption = "项目",
                            Title = "项目",
                            ToolTip = "与账套的辅助核算信息的项目同步数据",
                            Items = xiangMu,
                            CatalogueKind = CatalogueKind.Auxiliary
                        },
                        new CatalogueInfo()
                        {
                            Caption = "固定资产",
                            Title = "资产",
                            Items = new List<CatalogueItemInfo>
                            {
                                new CatalogueItemInfo("固定资产","3001"),
                                new CatalogueItemInfo("无形资产","3002"),
                                new CatalogueItemInfo("长期待摊费用", "3003"),
                            },
                            CatalogueKind = CatalogueKind.Normal
                        },
                        new CatalogueInfo(){
                            Caption = "成本",
                            Title = "成本",
                            Items = new List<CatalogueItemInfo>
                            {
                                new CatalogueItemInfo("主营业务成本","6001"),
                                new CatalogueItemInfo("其他业务成本","6002"),
                            },
                            PayMode = payMode,
                            CatalogueKind = CatalogueKind.Normal
                        },
                        new CatalogueInfo
                        {
                            Caption = "收入",
                            Title = "收入",
                            Items = new List<CatalogueItemInfo>
                            {
                                new CatalogueItemInfo(useAlternativeIncomeNames? "捐赠收入": "主营业务收入", "5001"),
                                new CatalogueItemInfo(useAlternativeIncomeNames? "政府补助收入": "其他业务收入", "5002"),
                                new CatalogueItemInfo(useAlternativeIncomeNames? "其他收入": "营业外收入","5003")
                            },
                            PayMode = payMode,
                            CatalogueKind = CatalogueKind.Normal
                        },
                        new CatalogueInfo
                        {
                            Caption = "证明",
                            Title = "证明",
                            Items = new List<CatalogueItemInfo>
                            {
                                new CatalogueItemInfo("完税证明")
                            },
                            CatalogueKind = CatalogueKind.Logical
                        },
                        new CatalogueInfo
                        {
                            Caption = "附件",
                            Title = "附件",
                            Items = new List<CatalogueItemInfo>
                            {
                                new CatalogueItemInfo("工资附件", "9001"),
                                new CatalogueItemInfo("银行存款余额调节表", "9002")
                            },
                            CatalogueKind = CatalogueKind.Attachment
                        },
                        custom,
                    };

                    return list;
                }
                catch (Exception e)
                {
                    message = e.Message;
                    Trace.Write(e, "Error");
                    return null;
                }
            }

            /// <summary>
            /// 新添加用户目录
            /// </summary>
            /// <param name="customerId"></param>
            /// <param name="period"></param>
            /// <param name="dirname"></param>
            /// <returns></returns>
            public static Result<string> CreateCustomeCatalogue(string customerId, string period, string dirname)
            {
                // No try block: a failed request or unparsable reply throws to the caller, and a
                // null reply reaches CheckTimeOut and throws there.
                string jsonResult = GalvaraApiHelper.CreateCustomeCatalogue(customerId, period, dirname);
                Result<string> result = JsonConvert.DeserializeObject<Result<string>>(jsonResult);
                CheckTimeOut(result);
                return result;
            }

            /// <summary>
            /// 获取用户目录
            /// </summary>
            /// <param name="customerId"></param>
            /// <param name="period"></param>
            /// <param name="returnResult"></param>
            /// <returns></returns>
            public static Result<List<CatalogueItemInfo>> GetCustomCatalogue(string customerId, string period, out string returnResult)
            {
                // Exceptions from this first fetch and parse are not caught here; GetAllCatalogues
                // catches them.
                var json = GalvaraApiHelper.GetCustomCatalogue(customerId, period);

                Result testResult = JsonConvert.DeserializeObject<Result>(json);
                CheckTimeOut(testResult);
                // The server answers "create_directory" in Data while it is still creating the
                // directory, so the call waits one second and asks once more.
                if ("create_directory".Equals(testResult.Data))
                {
                    System.Threading.Thread.Sleep(1000);
                    json = GalvaraApiHelper.GetCustomCatalogue(customerId, period);
                }
                // Re-parses whichever reply is current, the first one or the retried one.
                testResult = JsonConvert.DeserializeObject<Result>(json);
                if ("create_directory".Equals(testResult.Data))
                {
                    // If the directory is still being created after the retry, the reply is
                    // replaced by one with an empty data list that keeps the server's code and
                    // message.
                    json = @"{""data"":[],""code"":" + testResult.Code + @",""message"":" + testResult.Msg + @"}";
                }

                // Pre-filled with the code and message from the loose parse so that a failure of
                // the typed parse below still returns them.
                var result = new Result<List<CatalogueItemInfo>>();
                if (testResult != null)
                {
                    result.Code = testResult.Code;
                    result.Msg = testResult.Msg;
                }
                // Hands back the final JSON text (the retried or replaced one) so callers can
                // include it in error messages.
                returnResult = json;
                try
                {
                    // The typed parse replaces the pre-filled result when it succeeds.
                    result = JsonConvert.DeserializeObject<Result<List<CatalogueItemInfo>>>(json);
                    CheckTimeOut(result);
                    return result;
                }
                catch (Exception e)
                {
                    Trace.Write(e.Message, "Error");
                    return result;
                }
            }
        }
        #endregion
        #region 单据 Document
        /// <summary>
        /// Staff, department, position and document calls, plus the bill upload path used for
        /// documents.
        /// </summary>
        public static class DocumentApi
        {
            #region 1.0.5新增

            /// <summary>
            /// 获取人员列表
            /// </summary>
            /// <param name="customerId">客户编号</param>
            /// <param name="employeeInfos">人员列表</param>
            /// <param name="departmentInfos">部门列表</param>
            /// <param name="jobInfos">职位列表</param>
            /// <returns></returns>
            public static Result GetDocumentInfo(string customerId, ref List<EmployeeInfo> employeeInfos, ref List<DepartmentInfo> departmentInfos, ref List<JobInfo> jobInfos)
            {
                // The ref lists are replaced with new empty lists before the request, so callers
                // see empty lists on every early return.
                employeeInfos = new List<EmployeeInfo>();
                departmentInfos = new List<DepartmentInfo>();
                jobInfos = new List<JobInfo>();
                var json = GalvaraApiHelper.GetEmployeeList(customerId);
                if (string.IsNullOrEmpty(json))
                    return null;
                var result = JsonConvert.DeserializeObject<Result>(json);
                CheckTimeOut(result);
                // A reply whose Data is not a JSON object yields null; the three lists stay empty.
                if (result.Data is JObject == false)
                    return null;
                var data = (JObject)result.Data;
                // staffList is an array of objects with id and name; departmentId and position are
                // optional and become null when absent.
                if (data["staffList"] is JArray)
                {
                    foreach (JObject item in (JArray)data["staffList"])
                    {
                        employeeInfos.Add(new EmployeeInfo
                        {
                            Id = item["id"].ToString(),
                            Name = item["name"].ToString(),
                            DepartmentId = item["departmentId"]?.ToString(),
                            JobId = item["position"]?.ToString()
                        });
                    }
                }
                // Each of the three lists is sorted by name with the default culture comparison
                // before returning.
                employeeInfos.Sort((x, y) => x.Name.CompareTo(y.Name));
                // departmentList and positionList are JSON objects mapping id to name, e.g.
                // {"3":"Sales"} becomes Id "3", Name "Sales".
                JObject dl = data["departmentList"] as JObject;
                if (dl != null)
                {
                    foreach (var item in dl.Properties())
                    {
                        departmentInfos.Add(new DepartmentInfo
                        {
                            Id = item.Name,
                            Name = item.Value.ToString()
                        });
                    }
                }
                departmentInfos.Sort((x, y) => x.Name.CompareTo(y.Name));
                JObject pl = data["positionList"] as JObject;
                if (pl != null)
                {
                    foreach (var item in pl.Properties())
                    {
                        jobInfos.Add(new JobInfo
                        {
                            Id = item.Name,
                            Name = item.Value.ToString()
                        });
                    }
                }
                jobInfos.Sort((x, y) => x.Name.CompareTo(y.Name));
                // Success is signalled by a default Result; the data itself is returned only
                // through the ref lists.
                return new Result();
            }
            /// <summary>
            /// 修改职位
            /// </summary>
            /// <param name="customer"></param>
            /// <param name="employee"></param>
            /// <param name="job"></param>
            public static Result<EmployeeInfo> Changejob(CustomerInfoEx customer, EmployeeInfo employee, JobInfo job)
            {
                try
                {
                    // Sends the customer, employee and target job ids; the employee object is
                    // updated locally only after the server confirms.
                    var json = GalvaraApiHelper.ChangeJob(customer.Id, employee.Id, job.Id);
                    if (string.IsNullOrEmpty(json))
                        return null;
                    Result<Dictionary<string, string>> result =
                        JsonConvert.DeserializeObject<Result<Dictionary<string, string>>>(json);
                    CheckTimeOut(result);
                    // Confirmation requires Code "0" and a non-null Data dictionary; otherwise the
                    // employee keeps its old job id but is still returned with the server's code
                    // and message.
                    if (result != null && result.Code == "0" && result.Data != null)
                    {
                        employee.JobId = job.Id;
                    }
                    // A null reply object throws here and the catch turns it into a null return.
                    return new Result<EmployeeInfo>
                    {
                        Code = result.Code,
                        Msg = result.Msg,
                        Data = employee
                    };
                }
                catch (Exception e)
                {
                    Log.Error("修改员工所属职位失败：" + e.Message);
                    Trace.WriteLine("修改员工所属职位失败：" + e.Message, e.StackTrace);
                }
                return null;
            }
            /// <summary>
            /// 获取员工列表
            /// </summary>
            /// <param name="customerId"></param>
            /// <returns></returns>
            public static List<EmployeeInfo> GetEmployeeList(string customerId)
            {
                // Never returns null: empty replies and failures give an empty or partial list.
                List<EmployeeInfo> result = new List<EmployeeInfo>();
                try
                {
                    var json = GalvaraApiHelper.GetEmployeeList(customerId);
                    if (string.IsNullOrEmpty(json))
                        return result;
                    var reply = JsonConvert.DeserializeObject<Result>(json);
                    CheckTimeOut(reply);
                    // Reads the same staffList shape as GetDocumentInfo, but departmentId is read
                    // directly here and position is ignored.
                    JObject data = reply.Data as JObject;
                    if (data != null)
                    {
                        var staffList = data["staffList"] as JArray;
                        if (staffList == null)
                            return result;
                        foreach (JObject item in staffList)
                        {
                            result.Add(new EmployeeInfo
                            {
                                Id = item["id"].ToString(),
                                Name = item["name"].ToString(),
                                DepartmentId = item["departmentId"].ToString()
                            });
                        }
                    }
                    // Sorted by name, as in GetDocumentInfo.
                    result.Sort((x, y) => x.Name.CompareTo(y.Name));
                    return result;
                }
                catch (Exception e)
                {
                    Log.Error("获取员工列表失败：" + e.Message);
                    Trace.Write("获取员工列表失败：" + e.Message, e.StackTrace);
                }
                return result;
            }
            /// <summary>
            /// 获取部门列表
            /// </summary>
            /// <param name="customerId"></param>
            /// <returns></returns>
            public static List<DepartmentInfo> GetDepartmentList(string customerId)
            {
                // Same reply shape as the departmentList in GetDocumentInfo: a JSON object of id
                // to name pairs.
                List<DepartmentInfo> result = new List<DepartmentInfo>();
                try
                {
                    var json = GalvaraApiHelper.GetDepartmentList(customerId);
                    if (string.IsNullOrEmpty(json))
                        return result;
                    var reply = JsonConvert.DeserializeObject<Result>(json);
                    CheckTimeOut(reply);
                    JObject data = reply.Data as JObject;
                    if (data != null)
                    {
                        var list = data["departmentList"] as JObject;
                        if (list == null)
                            return result;
                        foreach (var item in list.Properties())
                        {
                            result.Add(new DepartmentInfo
                            {
                                Id = item.Name,
                                Name = item.Value.ToString()
                            });
                        }
                    }
                    result.Sort((x, y) => x.Name.CompareTo(y.Name));
                    return result;
                }
                catch (Exception e)
                {
                    Log.Error("获取部门列表失败：" + e.Message);
                    Trace.Write("获取部门列表失败：" + e.Message, e.StackTrace);
                }
                return result;
            }
            /// <summary>
            /// 创建员工
            /// </summary>
            /// <param name="customer"></param>
            /// <param name="name"></param>
            /// <param name="department"></param>
            /// <returns></returns>
            public static Result<EmployeeInfo> AddEmployee(CustomerInfoEx customer, string name, DepartmentInfo department = null)
            {
                try
                {
                    // The department is optional; without one, no department id is sent and the
                    // new employee has none.
                    var json = GalvaraApiHelper.AddEmployee(customer.Id, name, department?.Id);
                    if (string.IsNullOrEmpty(json))
                        return null;
                    Result<Dictionary<string, string>> result =
                        JsonConvert.DeserializeObject<Result<Dictionary<string, string>>>(json);
                    CheckTimeOut(result);
                    EmployeeInfo employee = null;
                    // The new employee's id comes from the "staffId" entry of the reply; on
                    // failure Data is null but the code and message are still returned.
                    if (result.Code == "0" && result.Data != null)
                    {
                        string staffId = result.Data["staffId"];
                        employee = new EmployeeInfo
                        {
                            Id = staffId,
                            Name = name,
                            DepartmentId = department?.Id
                        };
                    }
                    return new Result<EmployeeInfo>
                    {
                        Code = result.Code,
                        Msg = result.Msg,
                        Data = employee
                    };
                }
                catch (Exception e)
                {
                    Log.Error("添加员工失败：" + e.Message);
                    Trace.Write("添加员工失败：" + e.Message, e.StackTrace);
                }
                return null;
            }
            /// <summary>
            /// 创建部门
            /// </summary>
            /// <param name="customer"></param>
            /// <param name="name"></param>
            /// <param name="departmentType"></param>
            /// <returns></returns>
            public static Result<DepartmentInfo> AddDepartment(CustomerInfoEx customer, string name, string departmentType)
            {
                // Departments are created as auxiliary items; acId 3 is passed as given and
                // departmentType travels as the category type and becomes the department's Kind.
                var result = GalvaraApi.AddAuxiliaryItem(customer.Id, name, 3, departmentType);
                DepartmentInfo department = null;
                if (result != null && result.Code == "0" && result.Data != null)
                {
                    department = new DepartmentInfo
                    {
                        Id = result.Data.Id.ToString(),
                        Name = result.Data.Name,
                        Kind = departmentType
                    };
                }
                // Always returns an object; when the auxiliary call returned null, Code and Msg
                // are null as well as Data.
                return new Result<DepartmentInfo>
                {
                    Code = result?.Code,
                    Msg = result?.Msg,
                    Data = department
                };
            }

            /// <summary>
            /// 修改员工部门
            /// </summary>
            /// <param name="customer"></param>
            /// <param name="employee"></param>
            /// <param name="department"></param>
            public static Result<EmployeeInfo> ChangeDepartment(CustomerInfoEx customer, EmployeeInfo employee, DepartmentInfo department)
            {
                try
                {
                    var json = GalvaraApiHelper.ChangeDepartment(customer.Id, employee.Id, department.Id);
                    if (string.IsNullOrEmpty(json))
                        return null;
                    Result<Dictionary<string, string>> result =
                        JsonConvert.DeserializeObject<Result<Dictionary<string, string>>>(json);
                    CheckTimeOut(result);
                    // As in Changejob, the local department id changes only when the server
                    // replies with Code "0" and a data dictionary.
                    if (result != null && result.Code == "0" && result.Data != null)
                    {
                        employee.DepartmentId = department.Id;
                    }
                    return new Result<EmployeeInfo>
                    {
                        Code = result?.Code,
                        Msg = result?.Msg,
                        Data = employee
                    };
                }
                catch (Exception e)
                {
                    Log.Error("修改员工所属部门失败：" + e.Message);
                    Trace.Write("修改员工所属部门失败：" + e.Message, e.StackTrace);
                }
                return null;
            }

            /// <summary>
            /// 上传单据
            /// </summary>
            /// <param name="document">上传对象</param>
            public static DocumentInfo UploadDocument(UploadableDocumentInfo document)
            {
                // A document without a real scan uses the default image; it is swapped for a
                // second default file and the server is told through the "over" field.
                string sourceLogo = "Images/defaultDocument.jpg";
                string targetLogo = "Images/defaultDocumentFile.jpg";
                bool isDefaultImage = false;
                // Compares against the absolute form of the default image path, so only the exact
                // placeholder file triggers the swap.
                if (document.FilePath == sourceLogo.ToAbsolutePath())
                {
                    document.FilePath = targetLogo;
                    isDefaultImage = true;
                }
                SelnoDex.Providers.Operation.Operation.Log(
                    "开始上传", document.Document.Id, "单据", null, null, "开始上传单据");
                string url = GalvaraApiHelper.BillUploadUrl;
                string cid = document.Document.Customer.Id;//当前客户
                string period = document.Document.Period.period;
                // The server's bill category is the document kind's numeric value plus one, e.g.
                // kind 0 is sent as "1".
                int billCategory = (int)document.Document.Kind + 1;  //单据类型
                String costType = ((int)document.Document.CostType).ToString();   //摊销类型
                string aux_ids = null;
                if (document.Document.Auxiliaries != null)
                {
                    // Employee and department auxiliaries are left out of auxids; those travel as
                    // staffId and departmentId fields instead.
                    List<string> auxIds = document.Document.Auxiliaries.Where(i => i.Category != "员工" && i.Category != "部门").Select(i => i.Id.ToString()).ToList();
                    // Sorts the remaining ids numerically: 12, 3 becomes "3,12".
                    auxIds = auxIds.Select(i => int.Parse(i)).OrderBy(i => i).Select(i => i.ToString()).ToList(); //辅助核算条目id
                    aux_ids = string.Join(",", auxIds.ToArray());
                }

                string folderId = "-1";
                string dirCode = "8000";
                List<ProjectInfo> prolist = document.Document.ProjectInfos;
                string project_items = null;
                if (prolist != null && prolist.Count > 0)
                {
                    // Builds a JSON object of project id to percentage with two decimals, e.g. ids
                    // 5 and 7 at 12.5 and 87.5 give {"5":12.50,"7":87.50}.
                    string[] values = prolist.Select(i => string.Format("\"{0}\":{1:F2}", i.Id, i.Percentage)).ToArray();
                    project_items = "{" + string.Join(",", values) + "}";
                }

                // Documents always use folder "-1" and directory code "8000", never a reupload,
                // and always settle type 0, which UploadHandler sends as 1.
                Dictionary<string, string> result = UploadHandler(document, url, cid, period, folderId, Convert.ToString(billCategory), costType, reuploadNumber: null, dir_code: dirCode, directory_path: null, aux_ids: aux_ids, af_item: null, settle_type: 0, isDefaultImage: isDefaultImage, project_items: project_items);
                if (result != null)
                {
                    // The reply must contain "billNo" and "folderId" for documents; "imageName" is
                    // optional.
                    document.Document.Number = result["billNo"];

                    // The folder id assigned by the server is kept on the document; UploadBill
                    // later sends it as the folder for bills attached to this document.
                    document.Document.FolderId = result["folderId"];
                    if (result.ContainsKey("imageName"))
                    {
                        document.Document.ImageNameServer = result["imageName"];
                    }
                    // Document and wrapper states are set together, as in the bill and attachment
                    // uploads.
                    document.UploadState = document.Document.UploadState = UploadStateEnum.Uploaded;
                    string content = "billNo:" + document.Document.Number + ",folderId:" + document.Document.FolderId + ",imageName:" + document.Document.ImageNameServer;
                    SelnoDex.Providers.Operation.Operation.Log(
                        "上传成功", document.Document.Id, "单据", null, null, content);
                }
                else
                {
                    document.UploadState = document.Document.UploadState = UploadStateEnum.Failed;
                    SelnoDex.Providers.Operation.Operation.Log(
                        "上传失败", document.Document.Id, "单据", null, null, "上传失败");
                }
                document.Update();
                return document.Document;
            }
            #endregion

            #region 2.0及以后

            /// <summary>
            /// 上传票据(单据)
            /// </summary>
            /// <param name="uploadable"></param>
            public static BillInfo UploadBill(UploadableBillInfo uploadable)
            {
                string cid = uploadable.Bill.Customer.Id;
                string period = uploadable.Bill.Period.period;
                SelnoDex.Providers.Operation.Operation.Log(
                    "开始上传",
                    uploadable.Bill.Id,
                    "票据",
                    null,
                    null,
                    "开始上传票据(单据)");
                // Bills attached to a document go into the document's server folder, or "-1" when
                // there is none, with directory code "8000" and the bill's reupload number if any.
                var result = UploadHandler(uploadable, GalvaraApiHelper.BillUploadUrl, cid, period, uploadable.Bill.DocumentInfo?.FolderId, "0", null, null, uploadable.Bill.ReuploadNumber, "8000");
                if (result != null)
                {
                    // Only the bill number is copied back here; an imageName in the reply is not
                    // stored on this path.
                    uploadable.Bill.Number = result["billNo"];
                    uploadable.UploadState = uploadable.Bill.State = UploadStateEnum.Uploaded;
                    SelnoDex.Providers.Operation.Operation.Log(
                        "上传成功",
                        uploadable.Bill.Id,
                        "票据",
                        null,
                        null,
                        "billNo:" + uploadable.Bill.Number);
                }
                else
                {
                    uploadable.UploadState = uploadable.Bill.State = UploadStateEnum.Failed;
                    SelnoDex.Providers.Operation.Operation.Log(
                        "上传失败",
                        uploadable.Bill.Id,
                        "票据",
                        null,
                        null,
                        "上传失败");
                }
                uploadable.Update();
                return uploadable.Bill;
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
