using Solredex.CC.MainModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Solredex.CC.AppStaticHelper
{
    /// <summary>
    /// 客户端静态数据
    /// </summary>
    public static class AppStaticData
    {
        /// <summary>
        /// 当前名片列表（分组ID，该组名片）
        /// </summary>
        public static Dictionary<int?, ObservableCollection<FriedCarte>> CurrentCarteList = new Dictionary<int?, ObservableCollection<FriedCarte>>();
    }
}
