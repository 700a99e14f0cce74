/*
 * Helpers for contact cards: one method downloads an account's card image from a fixed web address
 * into a local folder, and three SearchCarte overloads look up a card in
 * AppStaticData.CurrentCarteList, a shared collection of group-key to
 * ObservableCollection<FriedCarte> pairs. The lookups scan either every group in enumeration order
 * or one group chosen by key, and return null when nothing matches or an exception is caught.
 */
using Solredex.CC.AppStaticHelper;
using Solredex.CC.MainModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;

namespace Solredex.CC.CarteHelper
{
    /// <summary>
    /// 名片操作辅助类
    /// </summary>
    public static class CarteOperatingHelper
    {
        /// <summary>
        /// 下载名片头像（请使用Task进行下载）
        /// </summary>
        /// <param name="path">保存目录</param>
        /// <param name="account">用户账户</param>
        public static void DownloadCarteImage(string path, string account)
        {

            try
            {
                // The folder is created first so the FileStream below can open its file;
                // Directory.CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                WebClient client = new WebClient();
                // DownloadData blocks until the whole image is in memory, which is why the summary
                // asks callers to run this method in a Task.
                Byte[] data = client.DownloadData(new Uri(string.Format("http://203.0.113.10/UserTempCard/{0}.jpg", account), UriKind.RelativeOrAbsolute));
                // FileMode.Create overwrites an existing <account>.jpg; if the download or the
                // write throws, the catch ends the method without a result.
                using (FileStream fileSta = new FileStream(Path.Combine(path, account + ".jpg"), FileMode.Create, FileAccess.Write))
                {
                    fileSta.Write(data, 0, data.Count());
                }

            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// 查询名片，通过账户Id
        /// </summary>
        /// <param name="AccuntID">帐户ID</param>
        /// <returns>查询对象</returns>
        public static FriedCarte SearchCarte(int AccuntID)
        {
            FriedCarte userCarte = null;
            try
            {
                // The first card with a matching AccountID wins, so if an account appears in two
                // groups, the card from the group enumerated earlier is returned.
                foreach (var item in AppStaticData.CurrentCarteList)
                {
                    ObservableCollection<FriedCarte> userList = item.Value;
                    userCarte = userList.FirstOrDefault(c => c.AccountID == AccuntID);
                    // Without this break, the next group's FirstOrDefault would replace a found
                    // card with null.
                    if (userCarte != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {

            }

            return userCarte;
        }
        /// <summary>
        /// 查询名片，通过账户
        /// </summary>
        /// <param name="UserAccunt">用户账户</param>
        /// <returns>查询对象</returns>
        public static FriedCarte SearchCarte(string UserAccunt)
        {
            FriedCarte userCarte = null;
            try
            {
                foreach (var item in AppStaticData.CurrentCarteList)
                {
                    ObservableCollection<FriedCarte> userList = item.Value;
                    // This is the same scan as the AccountID overload, but it matches on
                    // UserAccount with case-sensitive ordinal string equality.
                    userCarte = userList.FirstOrDefault(c => c.UserAccount == UserAccunt);
                    if (userCarte != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {

            }

            return userCarte;
        }
        /// <summary>
        /// 查询名片
        /// </summary>
        public static FriedCarte SearchCarte(int? GroupID, string UserAccunt)
        {
            FriedCarte userCarte = null;
            // First throws when no group has the key GroupID, and a null GroupID matches only a
            // null key; the catch then leaves userCarte null.
            try
            {
                //分组集合
                KeyValuePair<int?, ObservableCollection<FriedCarte>> groupPair = AppStaticData.CurrentCarteList.First(c => c.Key == GroupID);
                // This check covers a group that exists but holds a null collection.
                if (groupPair.Value != null)
                {
                    userCarte = groupPair.Value.FirstOrDefault(c => c.UserAccount == UserAccunt);
                }
            }
            catch (Exception ex)
            {

            }
            return userCarte;
        }
    }
}
