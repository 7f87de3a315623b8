/*
 * Base class for items in the upload queue. It holds the shared file details and progress fields
 * and maps a few upload states to display messages. It also defines the hooks a subclass
 * implements: UploadFile to send the file, GetChildren for dependent items, and Wating, Success
 * and Fail to persist state changes. Update raises UpdateEvent so observers can refresh.
 */
using System;
using System.Collections.Generic;
using SelnoDex.Data.Bill;
using SelnoDex.Providers;

namespace SelnoDex.Data.Common
{
    public abstract class UploadableBase
    {
        /// <summary>
        /// This field is protected so subclasses can change the state without going through the
        /// setter that rewrites Message.
        /// </summary>
        protected UploadStateEnum uploadState;

        public UploadableBase Parent { get; set; }

        /// <summary>
        /// 文件MD5
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// 客户名
        /// </summary>
        public string CustomerName { get; set; }
        
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        public long FileSize { get; protected set; } = -1;

        /// <summary>
        /// 已上传大小
        /// </summary>
        public long UploadedSize { get; set; }

        public int UploadPercentage { get; set; }

        /// <summary>
        /// Sets Message for Waiting, Uploading and Uploaded only. Any other state, such as Failed
        /// or HeaderUploaded, leaves the previous message in place.
        /// </summary>
        public UploadStateEnum UploadState
        {
            get
            {
                return uploadState;
            }
            set
            {
                uploadState = value;
                if (value == UploadStateEnum.Waiting)
                {
                    Message = "等待";
                }
                else if (value == UploadStateEnum.Uploading)
                {
                    Message = "上传中";
                }
                else if (value == UploadStateEnum.Uploaded)
                {
                    Message = "上传成功";
                }
            }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message { get; set; }

        public object Tag { get; set; }


        /// <summary>
        /// 上传文件
        /// </summary>
        /// <returns></returns>
        public abstract bool UploadFile();

        public event Action<UploadableBase> UpdateEvent;

        /// <summary>
        /// 获取子项
        /// </summary>
        /// <returns></returns>
        public abstract List<UploadableBase> GetChildren();

        /// <summary>
        /// Passes this item to each UpdateEvent handler. Nothing happens when there are no
        /// handlers.
        /// </summary>
        public void Update()
        {
            UpdateEvent?.Invoke(this);
        }

        /// <summary>
        /// Returns an empty name by default. The document and attachment items override it to build
        /// a padded name.
        /// </summary>
        public virtual string GetUploadFileName()
        {
            return string.Empty;
        }

        public abstract void Wating();

        public abstract void Success();

        public abstract void Fail();
    }
}
