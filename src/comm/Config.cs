namespace msgSystem.comm
{
    /// <summary>
    /// 当前登录信息
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 登录的用户名，登录成功时设置
        /// </summary>
        public static string UserName = "";
    }
}
