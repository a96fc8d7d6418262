// Stand-in for SYRALIO.LicenseKey, the maker's licence service, which can't be had. It carries
// only the members Program.cs uses, written from those callers. CheckKey refuses every key: no key
// is made here and nothing passes the check. GetMacAddress and GetSerialCode do their real work
// from this machine's network adapter.
using System;
using System.Net.NetworkInformation;

namespace SYRALIO
{
    /// <summary>
    /// ライセンスキークラス(代替)
    /// </summary>
    public class LicenseKey
    {
        #region プロパティ

        /// <summary>オフラインコード</summary>
        public string OfflineCode { get; set; } = string.Empty;

        /// <summary>製品コード</summary>
        public string ProductsCode { get; set; } = string.Empty;

        /// <summary>シフト値</summary>
        public int Shift { get; set; }

        /// <summary>シリアルコード</summary>
        public string SerialCode { get; set; } = string.Empty;

        /// <summary>有効期限(キーが通った場合のみ意味を持つ)</summary>
        public DateTime ExpirationDate { get; private set; } = new DateTime(2000, 1, 1);

        #endregion

        #region メソッド

        /// <summary>
        /// ライセンスキーをチェックする
        /// </summary>
        /// <param name="licenseKey">ライセンスキー</param>
        /// <returns>常にfalse(代替品はどのキーも通さない)</returns>
        public bool CheckKey(string licenseKey)
        {
            return false;
        }

        /// <summary>
        /// 稼働中のLANアダプタのMACアドレスを取得する
        /// </summary>
        /// <returns>MACアドレス(16進12桁)。見つからない場合は空文字</returns>
        public string GetMacAddress()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                if (ni.OperationalStatus != OperationalStatus.Up) continue;

                string mac = ni.GetPhysicalAddress().ToString();
                if (mac.Trim('0') != string.Empty) return mac;
            }
            return string.Empty;
        }

        /// <summary>
        /// MACアドレスからシリアルコードを作成する
        /// </summary>
        /// <returns>シリアルコード(例: 02FC-0000-0001)。LANアダプタがない場合は空文字</returns>
        public string GetSerialCode()
        {
            string mac = GetMacAddress();
            if (mac == string.Empty) return string.Empty;

            string serial = mac.Substring(0, 4);
            for (int i = 4; i < mac.Length; i += 4)
                serial += "-" + mac.Substring(i, Math.Min(4, mac.Length - i));
            return serial;
        }

        #endregion
    }
}
