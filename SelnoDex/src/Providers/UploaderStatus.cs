/*
 * Lists the uploader states; Idle is an alias of Normal with value 0, so the two compare equal.
 */
namespace SelnoDex.Providers
{
    /// <summary>
    /// 上传器状态
    /// </summary>
    public enum UploaderStatus
    {
        Normal = 0,
        Idle = Normal,
        Uploading = 1,
        Uploaded = 2,
        Failed = 3
    }
}
