namespace WebAccess.Model
{
    /// <summary>
    /// 手动验证码信息
    /// </summary>
    public class HxValiCodeInfo
    {
        /// <summary>
        /// 图片url
        /// </summary>
        public string image_url;

        /// <summary>
        /// 验证码key
        /// </summary>
        public string key;

        /// <summary>
        /// 刷新url
        /// </summary>
        public string refresh_url;
    }
}
