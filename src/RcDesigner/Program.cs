/*
 * Starts the designer application after a chain of startup checks, each of which can end the
 * program early with a message box. Settings are loaded through static Rcd members, then the
 * license key is validated against the serial code and its expiration date. If the key is missing,
 * invalid or expired, a license key dialog must supply a new expiration date or startup stops.
 * Only then is an Rcd instance created and handed to the designer form, which runs modally until
 * it is closed.
 */
using RcDesigner;

using System;
using System.Windows.Forms;

namespace RcDesigner
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Rcd Rcd = null;
            frmLicenseKey frmLicenseKey = null;
            frmDesigner frmDesigner = null;

            try
            {
                ApplicationConfiguration.Initialize();

                // Registers the code page encodings, which .NET Core does not provide by default,
                // such as Shift_JIS.
                System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);

                //-------------------------------------------------------------------------
                //  ユーザーデータファイル，ユーザー設定データファイル読込
                //-------------------------------------------------------------------------

                Rcd.ReadProfile();


                //-------------------------------------------------------------------------
                //  ライセンスキーデータ，ネットワーク接続チェック
                //-------------------------------------------------------------------------

                if (Rcd.OfflineCode == string.Empty)
                {
                    // A network connection is required only while no offline code is stored.
                    if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                    {
                        System.Windows.Forms.MessageBox.Show("初回起動時はｲﾝﾀｰﾈｯﾄに接続している必要があります。");
                        return;
                    }
                }


                //-------------------------------------------------------------------------
                //  ライセンスチェック
                //-------------------------------------------------------------------------

                var LicenseKey = new SYRALIO.LicenseKey();

                LicenseKey.OfflineCode = Rcd.OfflineCode;
                string MacAddress = LicenseKey.GetMacAddress();

                string ms = string.Empty;
                // An empty MAC address ends startup, because the license check cannot proceed
                // without one.
                if (MacAddress == string.Empty)
                {
                    ms = "LANｱﾀﾞﾌﾟﾀが見つかりません。本ｱﾌﾟﾘｹｰｼｮﾝはLAN環境を必要とするため、\nｱﾌﾟﾘｹｰｼｮﾝを起動できません。";
                    System.Windows.Forms.MessageBox.Show(ms, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                LicenseKey.ProductsCode = Rcd.ProductsCode;
                LicenseKey.Shift = Rcd.Shift;

                var ExpirationDate = new System.DateTime(2000, 1, 1);
                bool Result = false;
                bool Expired = false;

                // This must run before SerialCode and LicenseKey are read below.
                Rcd.ReadSetup();

                if (Rcd.SerialCode != string.Empty)
                {
                    if (Rcd.LicenseKey != string.Empty)
                    {
                        LicenseKey.SerialCode = Rcd.SerialCode;
                        Result = LicenseKey.CheckKey(Rcd.LicenseKey);
                        if (Result)
                        {
                            ExpirationDate = LicenseKey.ExpirationDate;

                            // A key that expires on 2024/05/31 still passes on that day and counts
                            // as expired from 2024/06/01.
                            Expired = System.DateTime.Today > ExpirationDate;
                        }
                    }
                }

                if (Expired)
                {
                    ms = "ﾗｲｾﾝｽｷｰ有効期限 " + LicenseKey.ExpirationDate.ToString("yyyy/MM/dd") + " を過ぎています。";
                    ms = ms + "\n継続してご利用の場合は、新しいﾗｲｾﾝｽｷｰを入手して下さい。";
                    System.Windows.Forms.MessageBox.Show(ms, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }

                // The non-short-circuit `|` gives the same result as `||` here. The dialog opens
                // when there is no valid key or the key has expired.
                if (!Result | Expired)
                {
                    // The serial code is generated only once and then saved, so later runs show
                    // the same serial.
                    if (Rcd.SerialCode == string.Empty)
                    {
                        Rcd.SerialCode = LicenseKey.GetSerialCode();
                        Rcd.WriteSetup();
                    }

                    frmLicenseKey = new frmLicenseKey();
                    frmLicenseKey.SerialCode = Rcd.SerialCode;
                    frmLicenseKey.ShowDialog();

                    // Cancelling the dialog ends startup. On both paths that continue, the
                    // 2000/1/1 default is replaced, so it never reaches Rcd.ExpirationDate.
                    if (!frmLicenseKey.Cancel)
                        ExpirationDate = frmLicenseKey.ExpirationDate;
                    else
                        return;
                }

                Rcd.ExpirationDate = ExpirationDate;

                if (args.Length == 1)
                {
                    if (System.IO.File.Exists(args[0]))
                    {

                    }
                }

                // The instance is created only after every check has passed, so an early return
                // leaves Rcd null.
                Rcd = new Rcd();

                frmDesigner = new frmDesigner(Rcd);
                frmDesigner.ShowDialog();
            }
            catch (System.Exception ex)
            {
                // Any exception during startup or while the designer is open shows its message and
                // ends the program.
                System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            finally
            {
                // The finally block also runs after the early returns, so the null checks skip
                // objects that were never created.
                frmDesigner?.Dispose();
                Rcd?.Dispose();
                GC.Collect();
            }
        }
    }
}
