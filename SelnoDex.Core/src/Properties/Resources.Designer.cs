namespace SelnoDex.Core.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelnoDex.Core.Properties.Resources", typeof(Resources).Assembly);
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

        public static string LoginUrl
        {
            get
            {
                return ResourceManager.GetString("LoginUrl", resourceCulture);
            }
        }

        public static string GetCustomerListUrl
        {
            get
            {
                return ResourceManager.GetString("GetCustomerListUrl", resourceCulture);
            }
        }

        public static string GetCompanyNumber
        {
            get
            {
                return ResourceManager.GetString("GetCompanyNumber", resourceCulture);
            }
        }

        public static string PrepareUploadUrl
        {
            get
            {
                return ResourceManager.GetString("PrepareUploadUrl", resourceCulture);
            }
        }

        public static string GetBillStatisticsUrl
        {
            get
            {
                return ResourceManager.GetString("GetBillStatisticsUrl", resourceCulture);
            }
        }

        public static string GetAuxiliaryCategoryListUrl
        {
            get
            {
                return ResourceManager.GetString("GetAuxiliaryCategoryListUrl", resourceCulture);
            }
        }

        public static string AddAuxCategoryUrl
        {
            get
            {
                return ResourceManager.GetString("AddAuxCategoryUrl", resourceCulture);
            }
        }

        public static string AddAuxInfoUrl
        {
            get
            {
                return ResourceManager.GetString("AddAuxInfoUrl", resourceCulture);
            }
        }

        public static string DelAuxInfoUrl
        {
            get
            {
                return ResourceManager.GetString("DelAuxInfoUrl", resourceCulture);
            }
        }

        public static string GetAuxFolderUrl
        {
            get
            {
                return ResourceManager.GetString("GetAuxFolderUrl", resourceCulture);
            }
        }

        public static string AddAuxFolderUrl
        {
            get
            {
                return ResourceManager.GetString("AddAuxFolderUrl", resourceCulture);
            }
        }

        public static string DelAuxFolderUrl
        {
            get
            {
                return ResourceManager.GetString("DelAuxFolderUrl", resourceCulture);
            }
        }

        public static string GetCustomDirectory
        {
            get
            {
                return ResourceManager.GetString("GetCustomDirectory", resourceCulture);
            }
        }

        public static string AddCustomDirectory
        {
            get
            {
                return ResourceManager.GetString("AddCustomDirectory", resourceCulture);
            }
        }

        public static string GetSubjectListUrl
        {
            get
            {
                return ResourceManager.GetString("GetSubjectListUrl", resourceCulture);
            }
        }

        public static string GetEmployeeListUrl
        {
            get
            {
                return ResourceManager.GetString("GetEmployeeListUrl", resourceCulture);
            }
        }

        public static string AddEmployeeUrl
        {
            get
            {
                return ResourceManager.GetString("AddEmployeeUrl", resourceCulture);
            }
        }

        public static string ChangeDepartmentUrl
        {
            get
            {
                return ResourceManager.GetString("ChangeDepartmentUrl", resourceCulture);
            }
        }

        public static string GetPingZhengUrl
        {
            get
            {
                return ResourceManager.GetString("GetPingZhengUrl", resourceCulture);
            }
        }

        public static string GetMingXiZhangData
        {
            get
            {
                return ResourceManager.GetString("GetMingXiZhangData", resourceCulture);
            }
        }

        public static string GetSubjectbalanceData
        {
            get
            {
                return ResourceManager.GetString("GetSubjectbalanceData", resourceCulture);
            }
        }

        public static string BillUploadUrl
        {
            get
            {
                return ResourceManager.GetString("BillUploadUrl", resourceCulture);
            }
        }

        public static string AttachmentUploadUrl
        {
            get
            {
                return ResourceManager.GetString("AttachmentUploadUrl", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Blue_btnDown
        {
            get
            {
                object obj = ResourceManager.GetObject("Blue_btnDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Blue_btnNormal
        {
            get
            {
                object obj = ResourceManager.GetObject("Blue_btnNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap tc_pic
        {
            get
            {
                object obj = ResourceManager.GetObject("tc_pic", resourceCulture);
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

        public static System.Drawing.Bitmap CloseDownBack
        {
            get
            {
                object obj = ResourceManager.GetObject("CloseDownBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CloseMouseBack
        {
            get
            {
                object obj = ResourceManager.GetObject("CloseMouseBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CloseNormlBack
        {
            get
            {
                object obj = ResourceManager.GetObject("CloseNormlBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap closeMouse
        {
            get
            {
                object obj = ResourceManager.GetObject("closeMouse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap MaxDownBack
        {
            get
            {
                object obj = ResourceManager.GetObject("MaxDownBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap MaxMouseBack
        {
            get
            {
                object obj = ResourceManager.GetObject("MaxMouseBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap MaxNormlBack
        {
            get
            {
                object obj = ResourceManager.GetObject("MaxNormlBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap MiniDownBack
        {
            get
            {
                object obj = ResourceManager.GetObject("MiniDownBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap MiniMouseBack
        {
            get
            {
                object obj = ResourceManager.GetObject("MiniMouseBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap MiniNormlBack
        {
            get
            {
                object obj = ResourceManager.GetObject("MiniNormlBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RestoreDownBack
        {
            get
            {
                object obj = ResourceManager.GetObject("RestoreDownBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RestoreMouseBack
        {
            get
            {
                object obj = ResourceManager.GetObject("RestoreMouseBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RestoreNormlBack
        {
            get
            {
                object obj = ResourceManager.GetObject("RestoreNormlBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap loading
        {
            get
            {
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap netcheck
        {
            get
            {
                object obj = ResourceManager.GetObject("netcheck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap green_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("green_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap error_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("error_icon", resourceCulture);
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

        public static System.Drawing.Bitmap toggle_off
        {
            get
            {
                object obj = ResourceManager.GetObject("toggle_off", resourceCulture);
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
    }
}
