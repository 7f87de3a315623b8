namespace SelnoDex.Data.Bill
{
    /// <summary>
    /// 上传状态。存为int，-1、0、3由SQL语句固定。
    /// </summary>
    public enum UploadStateEnum
    {
        /// <summary>
        /// 本地，未加入上传队列
        /// </summary>
        Normal = -1,
        /// <summary>
        /// 等待
        /// </summary>
        Waiting = 0,
        /// <summary>
        /// 上传中
        /// </summary>
        Uploading = 1,
        /// <summary>
        /// 上传失败
        /// </summary>
        Failed = 2,
        /// <summary>
        /// 上传成功
        /// </summary>
        Uploaded = 3,
        /// <summary>
        /// 主记录已上传，附件待上传
        /// </summary>
        HeaderUploaded = 4
    }
}
