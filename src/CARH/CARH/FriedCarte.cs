namespace Solredex.CC.MainModel
{
    /// <summary>
    /// 好友名片
    /// </summary>
    public class FriedCarte
    {
        /// <summary>
        /// 帐户ID
        /// </summary>
        public int AccountID { get; set; }

        /// <summary>
        /// 用户账户
        /// </summary>
        public string UserAccount { get; set; }
    }
}
