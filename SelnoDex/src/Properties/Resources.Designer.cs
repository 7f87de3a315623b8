namespace SelnoDex.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelnoDex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        public static System.Drawing.Bitmap _14_10
        {
            get
            {
                object obj = ResourceManager.GetObject("_14_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap _14_13
        {
            get
            {
                object obj = ResourceManager.GetObject("_14_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap _14_15
        {
            get
            {
                object obj = ResourceManager.GetObject("_14_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap _14_17
        {
            get
            {
                object obj = ResourceManager.GetObject("_14_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap _14_19
        {
            get
            {
                object obj = ResourceManager.GetObject("_14_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap _2_03
        {
            get
            {
                object obj = ResourceManager.GetObject("_2_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap _2_启动台
        {
            get
            {
                object obj = ResourceManager.GetObject("2 启动台", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap _2_启动台1
        {
            get
            {
                object obj = ResourceManager.GetObject("2 启动台1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap @add
        {
            get
            {
                object obj = ResourceManager.GetObject("add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap add_1
        {
            get
            {
                object obj = ResourceManager.GetObject("add_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap add_2
        {
            get
            {
                object obj = ResourceManager.GetObject("add_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap add_blue
        {
            get
            {
                object obj = ResourceManager.GetObject("add_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap add_blue_text
        {
            get
            {
                object obj = ResourceManager.GetObject("add_blue_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap addLocal
        {
            get
            {
                object obj = ResourceManager.GetObject("addLocal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap aio_setting_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("aio_setting_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bakground
        {
            get
            {
                object obj = ResourceManager.GetObject("bakground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bg_galvara
        {
            get
            {
                object obj = ResourceManager.GetObject("bg_galvara", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap billMark
        {
            get
            {
                object obj = ResourceManager.GetObject("billMark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap blue
        {
            get
            {
                object obj = ResourceManager.GetObject("blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_added_tax_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_added_tax_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_added_tax_sliding
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_added_tax_sliding", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_additional_tax_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_additional_tax_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_additonal_tax_sliding
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_additonal_tax_sliding", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_annual_settlement_norma
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_annual_settlement_norma", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_annual_settlement_sliding
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_annual_settlement_sliding", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_bill_upload_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_bill_upload_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_bill_upload_sliding
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_bill_upload_sliding", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_business_tax_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_business_tax_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_business_tax_sliding
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_business_tax_sliding", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_financial_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_financial_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_financial_sliding
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_financial_sliding", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_individual_tax_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_individual_tax_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap btn_individual_tax_silding
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_individual_tax_silding", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap clear
        {
            get
            {
                object obj = ResourceManager.GetObject("clear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap createNew
        {
            get
            {
                object obj = ResourceManager.GetObject("createNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap defaultDocument
        {
            get
            {
                object obj = ResourceManager.GetObject("defaultDocument", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap defaultDocumentFile
        {
            get
            {
                object obj = ResourceManager.GetObject("defaultDocumentFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap del
        {
            get
            {
                object obj = ResourceManager.GetObject("del", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap down
        {
            get
            {
                object obj = ResourceManager.GetObject("down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DropDown
        {
            get
            {
                object obj = ResourceManager.GetObject("DropDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap emptybill
        {
            get
            {
                object obj = ResourceManager.GetObject("emptybill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Exclamation_black
        {
            get
            {
                object obj = ResourceManager.GetObject("Exclamation_black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Exclamation_gray
        {
            get
            {
                object obj = ResourceManager.GetObject("Exclamation_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap feeback
        {
            get
            {
                object obj = ResourceManager.GetObject("feeback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string fileDialogFilter
        {
            get
            {
                return ResourceManager.GetString("fileDialogFilter", resourceCulture);
            }
        }

        public static string fileDialogTitle
        {
            get
            {
                return ResourceManager.GetString("fileDialogTitle", resourceCulture);
            }
        }

        public static string FirstRun
        {
            get
            {
                return ResourceManager.GetString("FirstRun", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap folder
        {
            get
            {
                object obj = ResourceManager.GetObject("folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap fuzhuhesuan
        {
            get
            {
                object obj = ResourceManager.GetObject("fuzhuhesuan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap hisleft
        {
            get
            {
                object obj = ResourceManager.GetObject("hisleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap hisright
        {
            get
            {
                object obj = ResourceManager.GetObject("hisright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap info
        {
            get
            {
                object obj = ResourceManager.GetObject("info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap kong_btn
        {
            get
            {
                object obj = ResourceManager.GetObject("kong_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap left
        {
            get
            {
                object obj = ResourceManager.GetObject("left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap leftEx
        {
            get
            {
                object obj = ResourceManager.GetObject("leftEx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LoadBillsError1
        {
            get
            {
                object obj = ResourceManager.GetObject("LoadBillsError1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LoadBillsError2
        {
            get
            {
                object obj = ResourceManager.GetObject("LoadBillsError2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string LocalBill
        {
            get
            {
                return ResourceManager.GetString("LocalBill", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap login_back
        {
            get
            {
                object obj = ResourceManager.GetObject("login_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap login_norml
        {
            get
            {
                object obj = ResourceManager.GetObject("login_norml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon logo
        {
            get
            {
                object obj = ResourceManager.GetObject("logo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap logo_pic
        {
            get
            {
                object obj = ResourceManager.GetObject("logo_pic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap mainback
        {
            get
            {
                object obj = ResourceManager.GetObject("mainback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap menu
        {
            get
            {
                object obj = ResourceManager.GetObject("menu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap menu_print
        {
            get
            {
                object obj = ResourceManager.GetObject("menu_print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap menu_upload
        {
            get
            {
                object obj = ResourceManager.GetObject("menu_upload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap mingxizhang
        {
            get
            {
                object obj = ResourceManager.GetObject("mingxizhang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap network
        {
            get
            {
                object obj = ResourceManager.GetObject("network", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap num
        {
            get
            {
                object obj = ResourceManager.GetObject("num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap num1
        {
            get
            {
                object obj = ResourceManager.GetObject("num1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap number
        {
            get
            {
                object obj = ResourceManager.GetObject("number", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap pdf
        {
            get
            {
                object obj = ResourceManager.GetObject("pdf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap pinzheng_printleft
        {
            get
            {
                object obj = ResourceManager.GetObject("pinzheng_printleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap printback
        {
            get
            {
                object obj = ResourceManager.GetObject("printback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PrintBtn
        {
            get
            {
                object obj = ResourceManager.GetObject("PrintBtn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap printleft
        {
            get
            {
                object obj = ResourceManager.GetObject("printleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap printTitle
        {
            get
            {
                object obj = ResourceManager.GetObject("printTitle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap q
        {
            get
            {
                object obj = ResourceManager.GetObject("q", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap qr_refresh_btn
        {
            get
            {
                object obj = ResourceManager.GetObject("qr_refresh_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap reload
        {
            get
            {
                object obj = ResourceManager.GetObject("reload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap right
        {
            get
            {
                object obj = ResourceManager.GetObject("right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Right_black
        {
            get
            {
                object obj = ResourceManager.GetObject("Right_black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Right_gray
        {
            get
            {
                object obj = ResourceManager.GetObject("Right_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap rightBig
        {
            get
            {
                object obj = ResourceManager.GetObject("rightBig", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap rightEx
        {
            get
            {
                object obj = ResourceManager.GetObject("rightEx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap rightTax
        {
            get
            {
                object obj = ResourceManager.GetObject("rightTax", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap scanBill
        {
            get
            {
                object obj = ResourceManager.GetObject("scanBill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap search_btn
        {
            get
            {
                object obj = ResourceManager.GetObject("search_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap selectprint
        {
            get
            {
                object obj = ResourceManager.GetObject("selectprint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap selectupload
        {
            get
            {
                object obj = ResourceManager.GetObject("selectupload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap smallblue
        {
            get
            {
                object obj = ResourceManager.GetObject("smallblue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap tips
        {
            get
            {
                object obj = ResourceManager.GetObject("tips", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap tipsback
        {
            get
            {
                object obj = ResourceManager.GetObject("tipsback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap title
        {
            get
            {
                object obj = ResourceManager.GetObject("title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap toggle_off
        {
            get
            {
                object obj = ResourceManager.GetObject("toggle_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap toggle_on
        {
            get
            {
                object obj = ResourceManager.GetObject("toggle_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap up
        {
            get
            {
                object obj = ResourceManager.GetObject("up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap upAnddown
        {
            get
            {
                object obj = ResourceManager.GetObject("upAnddown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap upAnddown1
        {
            get
            {
                object obj = ResourceManager.GetObject("upAnddown1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap upFailed
        {
            get
            {
                object obj = ResourceManager.GetObject("upFailed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap uploadBill
        {
            get
            {
                object obj = ResourceManager.GetObject("uploadBill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string UpLoadedBill
        {
            get
            {
                return ResourceManager.GetString("UpLoadedBill", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap uploading
        {
            get
            {
                object obj = ResourceManager.GetObject("uploading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap waiting
        {
            get
            {
                object obj = ResourceManager.GetObject("waiting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap white
        {
            get
            {
                object obj = ResourceManager.GetObject("white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string WorkedBill
        {
            get
            {
                return ResourceManager.GetString("WorkedBill", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap wu
        {
            get
            {
                object obj = ResourceManager.GetObject("wu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 上传票据
        {
            get
            {
                object obj = ResourceManager.GetObject("上传票据", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 打印下载
        {
            get
            {
                object obj = ResourceManager.GetObject("打印下载", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
