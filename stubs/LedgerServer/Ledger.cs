// Stand-in for the bookkeeping service: its state (users, customers, ledgers, auxiliary data, uploads)
// and the answers to the programs' API calls, over HttpListener. Paths come from SelnoDex.Core's resources.
// It has nothing that collates bills: the statistics answer "collat" 0 for every month.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Md5Helper = SelnoDex.Core.Common.Md5Helper;
using Res = SelnoDex.Core.Properties.Resources;

namespace LedgerServer
{
    public class User { public int Uid; public string Account, Password, UserName, CompanyName, CompanyId; public List<string> Customers = new List<string>(); }
    public class Subject { public string Code, Name, Dc; }
    public class Line { public string Exp, Code; public decimal Debit, Credit; }
    public class VoucherRec { public int Id, No, Attach; public string Period, Date, Maker, Auditor, Recorder; public List<Line> Entries = new List<Line>(); }
    public class Folder { public string Id, Name, Ids; }
    public class Dir { public string Id, Name, Path, Period; }
    public class Customer
    {
        public string Id, CustomerName, MnemonicCode, InitPeriod, CurrentPeriod, CompanyNumber, ServiceExpirationDate;
        public int System;
        public Dictionary<string, decimal> Opening = new Dictionary<string, decimal>();
        public List<VoucherRec> Vouchers = new List<VoucherRec>();
        public List<Folder> Folders = new List<Folder>();
        public List<Dir> Dirs = new List<Dir>();
    }
    public class Category { public int Id, Isadd; public string Name; public List<string> Attr = new List<string>(); }
    public class Item { public int Id, Category; public string CustomerId, Name, Type; }
    public class Staff { public int Id; public string CustomerId, Name, DepartmentId = "0", Position = "0"; }
    public class Upload { public string BillNo, ImageName, CustomerId, Period, FolderId, Type, BillCategory, DirCode, DirectoryPath, Parent, ResetId, File; }
    public class Seed
    {
        public List<User> Users = new List<User>();
        public List<Customer> Customers = new List<Customer>();
        public List<Subject> Subjects = new List<Subject>();
        public List<Category> Categories = new List<Category>();
        public List<Item> Items = new List<Item>();
        public List<Staff> Staff = new List<Staff>();
    }

    /// <summary>
    /// A refusal: answered as an error envelope carrying the message (code 401 for an expired login).
    /// </summary>
    public class Fail : Exception
    {
        public int Code;
        public Fail(string message, int code = 1) : base(message) { Code = code; }
    }

    public class Ledger
    {
        const string Ua = "c#client";
        static readonly string[] Keys = { "token", "param", "uri", "uid", "ua", "nonce", "timestamp" };
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        readonly HttpListener _listener = new HttpListener();
        readonly string _basePath, _dataDir, _loginPath;
        readonly object _lock = new object();
        readonly Dictionary<string, Func<Call, object>> _routes = new Dictionary<string, Func<Call, object>>();
        readonly Dictionary<string, User> _tokens = new Dictionary<string, User>();
        readonly Dictionary<string, byte[]> _downloads = new Dictionary<string, byte[]>();
        internal readonly Seed S;
        internal readonly List<Upload> Uploads = new List<Upload>();
        int _nextId;

        public class Call { public User User; public Customer Customer; public JObject Body; public NameValueCollection Form; public string FileName; public byte[] File; public string Root; }

        public Ledger(string prefix, string seedFile, string dataDir)
        {
            S = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(seedFile, Encoding.UTF8));
            _dataDir = dataDir;
            Directory.CreateDirectory(dataDir);
            string index = Path.Combine(dataDir, "uploads.jsonl");
            if (File.Exists(index))
                foreach (string line in File.ReadAllLines(index, Encoding.UTF8))
                    Uploads.Add(JsonConvert.DeserializeObject<Upload>(line));
            _nextId = 1 + S.Items.Select(i => i.Id).Concat(S.Staff.Select(s => s.Id)).Concat(S.Categories.Select(c => c.Id))
                .Concat(S.Customers.SelectMany(c => c.Folders.Select(f => int.Parse(f.Id)).Concat(c.Dirs.Select(d => int.Parse(d.Id))))).DefaultIfEmpty(0).Max();

            _loginPath = Route(Res.LoginUrl, Login);
            Route(Res.GetCustomerListUrl, c => CustomerList(c.User));
            Route(Res.GetCompanyNumber, c => new JObject { ["companyNumber"] = Cust(c).CompanyNumber });
            Route(Res.PrepareUploadUrl, PrepareUpload);
            Route(Res.GetBillStatisticsUrl, Statistics);
            Route(Res.GetAuxiliaryCategoryListUrl, c => new JArray(S.Categories.Select(t => CategoryJson(t, Cust(c)))));
            Route(Res.AddAuxInfoUrl, AddAuxItem);
            Route(Res.GetAuxFolderUrl, c => new JArray(Cust(c).Folders.Select(FolderJson)));
            Route(Res.DelAuxFolderUrl, DelFolder);
            Route(Res.GetCustomDirectory, c => new JArray(Cust(c).Dirs.Where(d => d.Period == Str(c, "period")).Select(DirJson)));
            Route(Res.AddCustomDirectory, AddDirectory);
            Route(Res.GetEmployeeListUrl, Employees);
            Route(Res.AddEmployeeUrl, AddEmployee);
            Route(Res.ChangeDepartmentUrl, ChangeStaff);
            Route(Res.GetPingZhengUrl, c => Serve(c, PrintData.Vouchers(this, Cust(c), c.Body)));
            Route(Res.GetMingXiZhangData, c => Serve(c, PrintData.SubsidiaryLedger(this, Cust(c), c.Body)));
            Route(Res.GetSubjectbalanceData, c => Serve(c, PrintData.SubjectBalances(this, Cust(c), c.Body)));
            _routes["/" + Res.BillUploadUrl] = c => Receive(c, false);
            _routes["/upload/" + Res.AttachmentUploadUrl] = c => Receive(c, true);

            _listener.Prefixes.Add(prefix);
            _basePath = new Uri(prefix.Replace("://+", "://localhost").Replace("://*", "://localhost")).AbsolutePath.TrimEnd('/');
        }

        public void Start()
        {
            _listener.Start();
            _listener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            _listener.Close();
        }

        // The client's path rule (GalvaraApiHelper.DoWork): print and book calls at the root, the rest under /openapi/upload/.
        string Route(string api, Func<Call, object> handler)
        {
            bool root = api.StartsWith("books") || api.StartsWith("v5") || api.Contains("print");
            string path = (root ? "/" : "/openapi/upload/") + api;
            _routes[path] = handler;
            return path;
        }

        void OnContext(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try { ctx = _listener.EndGetContext(ar); }
            catch (Exception) { return; }
            _listener.BeginGetContext(OnContext, null);
            try { Handle(ctx); }
            catch (Exception ex) { Console.WriteLine("出错：" + ex); }
            finally { ctx.Response.Close(); }
        }

        void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string path = req.Url.AbsolutePath.Substring(_basePath.Length);
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + req.HttpMethod + " " + path);
            if (req.HttpMethod == "GET" && path.StartsWith("/download/"))
            {
                byte[] zip;
                lock (_lock) _downloads.TryGetValue(path.Split('/')[2], out zip);
                ctx.Response.StatusCode = zip == null ? 404 : 200;
                if (zip == null) return;
                ctx.Response.ContentType = "application/zip";
                ctx.Response.ContentLength64 = zip.Length;
                ctx.Response.OutputStream.Write(zip, 0, zip.Length);
                return;
            }
            byte[] raw;
            using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); raw = ms.ToArray(); }
            JToken data = null;
            int code = 0;
            string msg = "";
            try
            {
                Func<Call, object> handler;
                if (req.HttpMethod != "POST" || !_routes.TryGetValue(path, out handler))
                    throw new Fail("接口不存在：" + path, 404);
                var call = new Call { Root = req.Url.GetLeftPart(UriPartial.Authority) + _basePath };
                var h = req.Headers;
                if ((req.ContentType ?? "").StartsWith("multipart/form-data"))
                {
                    call.Form = Multipart(raw, req.ContentType, out call.FileName, out call.File);
                    string signed = "{\"customerId\":" + h["x-cid"] + ",\"uploadPeriod\":" + call.Form["uploadPeriod"] + ",\"folderId\":";
                    // A null folder is posted as -1 but signed as empty (DocumentApi.UploadBill).
                    if (!Signed(h, signed + call.Form["folderId"] + "}", path) && !Signed(h, signed + "}", path))
                        throw new Fail("签名校验失败");
                }
                else
                {
                    string body = Encoding.UTF8.GetString(raw);
                    if (!Signed(h, body, path))
                        throw new Fail("签名校验失败");
                    try { call.Body = body.Trim().Length == 0 ? new JObject() : JObject.Parse(body); }
                    catch (JsonException) { throw new Fail("参数格式错误"); }
                }
                lock (_lock)
                {
                    if (path != _loginPath)
                    {
                        User user;
                        if (!_tokens.TryGetValue(h["x-token"] ?? "", out user) || user.Uid.ToString() != h["x-uid"])
                            throw new Fail("登录失效，请重新登录", 401);
                        call.User = user;
                        string cid = call.Form?["customerId"] ?? (string)call.Body?["customerId"] ?? h["x-cid"];
                        if (!string.IsNullOrEmpty(cid))
                        {
                            call.Customer = user.Customers.Contains(cid) ? S.Customers.FirstOrDefault(c => c.Id == cid) : null;
                            if (call.Customer == null)
                                throw new Fail("客户不存在或无权限：" + cid);
                        }
                    }
                    data = JToken.FromObject(handler(call) ?? JValue.CreateNull());
                }
            }
            catch (Fail f)
            {
                code = f.Code;
                msg = f.Message;
                Console.WriteLine("  拒绝：" + msg);
            }
            catch (Exception ex)
            {
                code = 500;
                msg = "服务器内部错误：" + ex.Message;
                Console.WriteLine("  出错：" + ex);
            }
            var reply = Encoding.UTF8.GetBytes(new JObject { ["data"] = data, ["errorCode"] = code, ["errorMsg"] = msg }.ToString(Formatting.None));
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = reply.Length;
            ctx.Response.OutputStream.Write(reply, 0, reply.Length);
        }

        // x-signature by the client's rule (GalvaraApiHelper.GetHeader, GalvaraApi.UploadHandler).
        static bool Signed(NameValueCollection h, string body, string uri)
        {
            string uid = h["x-uid"] ?? "", token = h["x-token"] ?? "", nonce = h["x-nonce"] ?? "", ts = h["x-timestamp"] ?? "";
            int k;
            if (!int.TryParse(h["x-rands"], out k) || k < 0 || k >= Keys.Length)
                return false;
            string v = new[] { token, body, uri, uid, Ua, nonce, ts }[k];
            return Md5Helper.ComputeString(body + "_" + uri + "_" + uid + "_" + Ua + "_" + nonce + "_" + ts + "_" + token + "_" + v + "&" + Keys[k]) == h["x-signature"];
        }

        static NameValueCollection Multipart(byte[] raw, string contentType, out string fileName, out byte[] file)
        {
            var form = new NameValueCollection();
            fileName = null;
            file = null;
            string boundary = "--" + Regex.Match(contentType, "boundary=\"?([^\";]+)").Groups[1].Value;
            foreach (string part in Latin1.GetString(raw).Split(new[] { boundary }, StringSplitOptions.None))
            {
                int head = part.IndexOf("\r\n\r\n");
                var name = Regex.Match(head < 0 ? "" : part.Substring(0, head), "\\bname=\"([^\"]*)\"");
                if (!name.Success)
                    continue;
                string value = part.Substring(head + 4);
                if (value.EndsWith("\r\n"))
                    value = value.Substring(0, value.Length - 2);
                var fn = Regex.Match(part.Substring(0, head), "filename=\"([^\"]*)\"");
                if (fn.Success)
                {
                    fileName = Encoding.UTF8.GetString(Latin1.GetBytes(fn.Groups[1].Value));
                    file = Latin1.GetBytes(value);
                }
                else
                    form[name.Groups[1].Value] = Encoding.UTF8.GetString(Latin1.GetBytes(value));
            }
            return form;
        }

        static string Str(Call c, string key) { return (string)c.Body[key] ?? ""; }

        static Customer Cust(Call c)
        {
            if (c.Customer == null)
                throw new Fail("缺少客户编号");
            return c.Customer;
        }

        int NewId() { return _nextId++; }

        object Login(Call c)
        {
            var user = S.Users.FirstOrDefault(u => u.Account == Str(c, "username"));
            if (user == null)
                throw new Fail("用户不存在");
            if (user.Password != Str(c, "password"))
                throw new Fail("用户名或者密码不正确");
            // A new login ends the user's earlier session: its token now gets the expired-login answer.
            foreach (var stale in _tokens.Where(t => t.Value == user).Select(t => t.Key).ToList())
                _tokens.Remove(stale);
            string token = Guid.NewGuid().ToString("N");
            _tokens[token] = user;
            return new JObject
            {
                ["uid"] = user.Uid, ["token"] = token, ["userName"] = user.UserName,
                ["companyName"] = user.CompanyName, ["companyId"] = user.CompanyId, ["customerList"] = CustomerList(user)
            };
        }

        JArray CustomerList(User user)
        {
            return new JArray(user.Customers.Select(id => S.Customers.First(c => c.Id == id)).Select(c => new JObject
            {
                ["id"] = c.Id, ["customerName"] = c.CustomerName, ["mnemonicCode"] = c.MnemonicCode, ["system"] = c.System,
                ["initPeriod"] = c.InitPeriod, ["currentPeriod"] = c.CurrentPeriod, ["serviceExpirationDate"] = c.ServiceExpirationDate,
                ["currentYear"] = int.Parse(c.CurrentPeriod.Substring(0, 4)), ["currentMonth"] = int.Parse(c.CurrentPeriod.Substring(4)),
                ["initYear"] = int.Parse(c.InitPeriod.Substring(0, 4)), ["lastYear"] = int.Parse(c.CurrentPeriod.Substring(0, 4)),
                // The current period first: the client selects index 0.
                ["periods"] = new JArray(Months(c.InitPeriod, c.CurrentPeriod).AsEnumerable().Reverse().Select(p => new JObject { ["period"] = p }))
            }));
        }

        /// <summary>
        /// yyyyMM periods from first to last; "2024-5" and "2024-05" are read as 202405.
        /// </summary>
        internal static List<string> Months(string first, string last)
        {
            var list = new List<string>();
            for (var d = ParsePeriod(first); d <= ParsePeriod(last); d = d.AddMonths(1))
                list.Add(d.ToString("yyyyMM"));
            return list;
        }

        internal static string Period(string text) { return ParsePeriod(text).ToString("yyyyMM"); }

        static DateTime ParsePeriod(string text)
        {
            var m = Regex.Match(text ?? "", "^(\\d{4})-?(\\d{1,2})");
            if (!m.Success)
                throw new Fail("期间格式错误：" + text);
            return new DateTime(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), 1);
        }

        object PrepareUpload(Call c)
        {
            var customer = Cust(c);
            if (Str(c, "company_id") != c.User.CompanyId)
                throw new Fail("公司不匹配");
            InBooks(customer, Str(c, "uploadPeriod"));
            return null;
        }

        static void InBooks(Customer customer, string period)
        {
            if (!Months(customer.InitPeriod, customer.CurrentPeriod).Contains(period ?? ""))
                throw new Fail("期间不在账期内：" + period);
        }

        object Statistics(Call c)
        {
            var customer = Cust(c);
            var data = new JObject();
            foreach (string p in Months(Str(c, "year") + "01", Str(c, "year") + "12"))
                data[p] = new JObject
                {
                    ["upload"] = Uploads.Count(u => u.CustomerId == customer.Id && u.Period == p && u.Parent == null),
                    ["collat"] = 0
                };
            return data;
        }

        JObject CategoryJson(Category t, Customer customer)
        {
            var items = t.Name == "员工"
                ? S.Staff.Where(s => s.CustomerId == customer.Id).Select(s => ItemJson(new Item { Id = s.Id, Category = t.Id, Name = s.Name }))
                : S.Items.Where(i => i.CustomerId == customer.Id && i.Category == t.Id).Select(ItemJson);
            return new JObject { ["id"] = t.Id, ["name"] = t.Name, ["isadd"] = t.Isadd, ["attr"] = new JArray(t.Attr), ["data"] = new JArray(items) };
        }

        JObject ItemJson(Item i)
        {
            var attr = new JObject();
            if (!string.IsNullOrEmpty(i.Type))
                attr["type"] = i.Type;
            return new JObject { ["id"] = i.Id, ["name"] = i.Name, ["category"] = CategoryName(i), ["attr_arr"] = attr };
        }

        object AddAuxItem(Call c)
        {
            var customer = Cust(c);
            string name = Str(c, "categoryInfoName");
            var category = S.Categories.FirstOrDefault(t => t.Id.ToString() == Str(c, "category"));
            if (category == null)
                throw new Fail("辅助核算类别不存在：" + Str(c, "category"));
            if (name.Trim().Length == 0)
                throw new Fail("名称不能为空");
            if (category.Name == "员工")
                return ItemJson(new Item { Id = NewStaff(customer, name, "0").Id, Category = category.Id, Name = name });
            if (S.Items.Any(i => i.CustomerId == customer.Id && i.Category == category.Id && i.Name == name))
                throw new Fail(category.Name + "“" + name + "”已存在");
            var item = new Item { Id = NewId(), Category = category.Id, CustomerId = customer.Id, Name = name, Type = Str(c, "type") };
            S.Items.Add(item);
            return ItemJson(item);
        }

        static JObject FolderJson(Folder f)
        {
            return new JObject { ["id"] = f.Id, ["folder_name"] = f.Name, ["folder_ids"] = f.Ids, ["fdbid"] = f.Id };
        }

        object DelFolder(Call c)
        {
            var customer = Cust(c);
            string id = Str(c, "id");
            if (Uploads.Any(u => u.CustomerId == customer.Id && u.FolderId == id))
                throw new Fail("此目录下有票据，无法删除");
            if (customer.Folders.RemoveAll(f => f.Id == id) == 0)
                throw new Fail("辅助核算文件夹不存在");
            return null;
        }

        static JObject DirJson(Dir d)
        {
            return new JObject { ["id"] = d.Id, ["name"] = d.Name, ["parent_directory_path"] = d.Path, ["upload_period"] = d.Period };
        }

        object AddDirectory(Call c)
        {
            var customer = Cust(c);
            string name = Str(c, "dirname").Trim(), period = Period(Str(c, "period"));
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                throw new Fail("目录名称无效");
            if (customer.Dirs.Any(d => d.Period == period && d.Name == name))
                throw new Fail("自定义目录“" + name + "”已存在");
            var dir = new Dir { Id = NewId().ToString(), Name = name, Period = period, Path = "自定义目录/" + name };
            customer.Dirs.Add(dir);
            return dir.Path;
        }

        Staff NewStaff(Customer customer, string name, string departmentId)
        {
            if (S.Staff.Any(s => s.CustomerId == customer.Id && s.Name == name))
                throw new Fail("员工“" + name + "”已存在");
            var staff = new Staff { Id = NewId(), CustomerId = customer.Id, Name = name, DepartmentId = Department(customer, departmentId) };
            S.Staff.Add(staff);
            return staff;
        }

        string CategoryName(Item i) { return S.Categories.First(t => t.Id == i.Category).Name; }

        // "" and "0" mean no department.
        string Department(Customer customer, string id)
        {
            if (string.IsNullOrEmpty(id) || id == "0")
                return "0";
            if (!S.Items.Any(i => i.CustomerId == customer.Id && CategoryName(i) == "部门" && i.Id.ToString() == id))
                throw new Fail("部门不存在：" + id);
            return id;
        }

        object Employees(Call c)
        {
            var customer = Cust(c);
            Func<string, JObject> list = name => new JObject(S.Items.Where(i => i.CustomerId == customer.Id && CategoryName(i) == name)
                .Select(i => new JProperty(i.Id.ToString(), i.Name)));
            return new JObject
            {
                ["staffList"] = new JArray(S.Staff.Where(s => s.CustomerId == customer.Id).Select(s => new JObject
                    { ["id"] = s.Id, ["name"] = s.Name, ["departmentId"] = s.DepartmentId, ["position"] = s.Position })),
                ["departmentList"] = list("部门"),
                ["positionList"] = list("职位")
            };
        }

        object AddEmployee(Call c)
        {
            string name = Str(c, "staffName").Trim();
            if (name.Length == 0)
                throw new Fail("员工姓名不能为空");
            return new JObject { ["staffId"] = NewStaff(Cust(c), name, Str(c, "departmentId")).Id.ToString() };
        }

        // ChangeDepartment and ChangeJob share one path: the body says which.
        object ChangeStaff(Call c)
        {
            var customer = Cust(c);
            var staff = S.Staff.FirstOrDefault(s => s.CustomerId == customer.Id && s.Id.ToString() == Str(c, "staffId"));
            if (staff == null)
                throw new Fail("员工不存在");
            if (c.Body["departmentId"] != null)
                staff.DepartmentId = Department(customer, Str(c, "departmentId"));
            else if (S.Items.Any(i => i.CustomerId == customer.Id && i.Id.ToString() == Str(c, "position") && CategoryName(i) == "职位"))
                staff.Position = Str(c, "position");
            else
                throw new Fail("职位不存在");
            return new JObject { ["staffId"] = staff.Id.ToString() };
        }

        internal bool IsLeaf(Subject s) { return !S.Subjects.Any(o => o.Code != s.Code && o.Code.StartsWith(s.Code)); }

        // Keeps the zip for the two GETs of DownFileHelper and answers its absolute address.
        object Serve(Call c, byte[] zip)
        {
            string key = Guid.NewGuid().ToString("N");
            _downloads[key] = zip;
            return c.Root + "/download/" + key + "/fb.zip";
        }

        object Receive(Call c, bool attachment)
        {
            var customer = Cust(c);
            var f = c.Form;
            if (c.File == null || c.File.Length == 0)
                throw new Fail("未收到文件");
            InBooks(customer, f["uploadPeriod"]);
            var up = new Upload
            {
                CustomerId = customer.Id, Period = f["uploadPeriod"], FolderId = f["folderId"], Type = f["type"], BillCategory = f["billCategory"],
                DirCode = f["dir_code"], DirectoryPath = f["directory_path"], ResetId = f["resetid"]
            };
            if (up.DirectoryPath != null && !customer.Dirs.Any(d => d.Path == up.DirectoryPath))
                throw new Fail("不存在自定义目录：" + up.DirectoryPath);
            if (up.ResetId != null && !Uploads.Any(u => u.CustomerId == customer.Id && u.BillNo == up.ResetId))
                throw new Fail("重传的单据编号不存在：" + up.ResetId);
            if (attachment)
            {
                var parent = Uploads.FirstOrDefault(u => u.CustomerId == customer.Id && u.ImageName == f["imageName"] && u.Parent == null);
                if (parent == null)
                    throw new Fail("附件所属的票据不存在");
                up.Parent = parent.ImageName;
                up.BillNo = parent.BillNo;
            }
            else
                up.BillNo = customer.Id + up.Period + (Uploads.Count(u => u.CustomerId == customer.Id && u.Period == up.Period && u.Parent == null) + 1).ToString("D4");
            // Every file of one customer and period is posted under the same name: the stored name is minted here.
            up.ImageName = Guid.NewGuid().ToString("N") + Path.GetExtension(c.FileName ?? "").ToLower();
            string dir = Path.Combine(_dataDir, customer.Id, up.Period);
            Directory.CreateDirectory(dir);
            up.File = Path.Combine(dir, up.ImageName);
            File.WriteAllBytes(up.File, c.File);
            if (up.Type == "1")
                up.FolderId = NewId().ToString();
            Uploads.Add(up);
            File.AppendAllText(Path.Combine(_dataDir, "uploads.jsonl"), JsonConvert.SerializeObject(up) + "\n", new UTF8Encoding(false));
            var reply = new JObject { ["billNo"] = up.BillNo, ["imageName"] = up.ImageName };
            if (up.Type == "1")
                reply["folderId"] = up.FolderId;
            return reply;
        }
    }
}
