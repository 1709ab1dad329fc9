/*
 * Decides whether the program's license is valid by querying a hardware key, either attached
 * locally or served over the network, through native functions, and records the outcome in static
 * fields. Each Check_*_Lock method resets the shared state, tests that the key answers, confirms
 * its lock number through GetLockNo, checks key-specific codes, then calls ChkLockTime and
 * Check_Lic_DateTimeValidity before setting mValidRegistration and mDisplayString. Most failures
 * return false with a message in mErrString. Non-portable keys must also match a machine
 * identifier built by GetHWId16_1 and compared in CheckHwSignature. Digit-string scrambling
 * helpers and a fixed data check, DemoOGL, sit alongside.
 */
using System;
using System.Collections.Generic;
using DrareRel;
using System.Data.SqlClient;
using System.Management;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;

using vdControls;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using DaldaDex;

namespace DaldaDex
{
    class gAuthentication
    {
        #region DecryptionDLLs

        /// <summary>
        /// Native entry points come in pairs with matching signatures: the win_ functions use the
        /// local key library and the net_ functions the network key library. A return of 0 from the
        /// xread functions is treated as success by the checks below.
        /// </summary>
        [DllImport("sentrydll564.dll")]
        private static extern int win_xread_nt95(ushort[] rBuff, byte[] xChr);
        [DllImport("Sentrynet.dll")]
        private static extern int net_xread_nt95(ushort[] rBuff, byte[] xChr);

        [DllImport("sentrydll564.dll")]
        private static extern int win_get_extn_nt95(ushort[] rBuff);
        [DllImport("Sentrynet.dll")]
        private static extern int net_get_extn_nt95(ushort[] rBuff);

        [DllImport("sentrydll564.dll")]
        private static extern int win_write_val_nt95(ushort[] rBuff, int xVal, int xVal1);
        [DllImport("sentrynet.dll")]
        private static extern int net_write_val_nt95(ushort[] rBuff, int xVal, int xVal1);

        [DllImport("sentrydll564.dll")]
        private static extern int win_xwrite_nt95(ushort[] rBuff, ushort[] rBuff1, byte[] xChr);
        [DllImport("sentrynet.dll")]
        private static extern int net_xwrite_nt95(ushort[] rBuff, ushort[] rBuff1, byte[] xChr);

        [DllImport("sentrydll564.dll")]
        private static extern int win_read_val_nt95(ushort[] rBuff, int xVal);
        [DllImport("Sentrynet.dll")]
        private static extern int net_read_val_nt95(ushort[] rBuff, int xVal);

        [DllImport("Sentrynet.dll")]
        private static extern int init_client(ushort[] rBuff);

        [DllImport("Sentrynet.dll")]
        private static extern int exit_client();
        #endregion

        // Constructor.
        internal gAuthentication() { }
        ~gAuthentication() { }

        #region MemberFields
        /// <summary>
        /// Reset to false at the start of every Check_*_Lock call and set to true only on the final
        /// success path, so it reflects the most recent check.
        /// </summary>
        internal static bool mValidRegistration = false;
        /// <summary>
        /// Four-digit year-month text read from key slot 11, for example "2612", and then used by
        /// the display text and by the expiry test.
        /// </summary>
        internal static string mLicExpYYMM;
        internal static string mLockNo = "";
        internal static string mRTC_YYMMDD;
        /// <summary>
        /// Holds the failure message from the latest check; the checks clear it to "" first, so a
        /// failure caught by an exception handler leaves it empty or unchanged.
        /// </summary>
        internal static string mErrString = "0";
        /// <summary>
        /// Set only on success, giving the key type, lock number and renewal date as text.
        /// </summary>
        internal static string mDisplayString = "0";
        #endregion

        #region DecryptionDLLHelpers

        /// <summary>
        /// Accepts a local key only when it answers, has a lock number, carries the activation
        /// code, has a non-portable type code and matches this machine's identifier, and when the
        /// stored dates pass.
        /// </summary>
        internal static bool Check_NonPortable_Lock()
        {
            int LockNo = 0;
            mValidRegistration = false;
            mLicExpYYMM = "0000";
            mRTC_YYMMDD = "000000";
            mErrString = "";
            // The same initial buffer contents are rebuilt before each native read, because fields
            // are read back out of a buffer after the call fills it.
            ushort[] rBuff = new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' };
            byte[] xChar = new byte[] { 80, 83, 67, 76 };
            try
            {
                int a = win_xread_nt95(rBuff, xChar);
                if (a != 0)
                {
                    mErrString = "Local Lock Not Found.";
                    return false;
                }
                if (!GetLockNo(out LockNo, false))
                {
                    mErrString = "Dongle " + mLockNo + " Is Not a PelbeLia Dongle.";
                    return false;
                }
                mLockNo = LockNo.ToString();

                ushort[] rBuff1 = new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' };
                win_xread_nt95(rBuff1, xChar);
                // Word 8 must equal 5014, which the messages here treat as the activation marker.
                if (rBuff1[8] != 5014)
                {
                    mErrString = "Dongle " + mLockNo + "  Is Not Activated.";
                    return false;
                }

                ushort[] rBuff2 = new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' };
                win_xread_nt95(rBuff2, xChar);
                // Word 5 is the type code: 29589 and 29591 pass as non-portable, whereas
                // Check_Portable_Lock expects 29590.
                if (rBuff2[5] != 29589 && rBuff2[5] != 29591)
                {
                    mErrString = "Dongle  " + mLockNo + " Is Not of Non-Portable Type.";
                    return false;
                }

                if (rBuff2[5] == 29589 && CheckHwSignature(0) == false)
                {
                    mErrString = "Non Portable Dongle  " + mLockNo + "  Is Activated, But Is Not Configured to This Machine.";
                    return false;
                }
                // Type 29591 accepts either signature: slots 1 to 4, or slots 5 to 8 via the
                // offset of 4.
                if (rBuff2[5] == 29591)
                {
                    if (CheckHwSignature(0) == false)
                    {
                        if (CheckHwSignature(4) == false)
                        {
                            mErrString = "Non Portable Dongle  " + mLockNo + "  Is Activated, But Is Not Configured to This Machine.";
                            return false;
                        }
                    }
                }

                // The result of ChkLockTime is not used; only the date validity check can stop the
                // registration here.
                ChkLockTime(false);
                if (Check_Lic_DateTimeValidity(false) == false)
                {
                    mErrString = "Dongle  " + mLockNo + "  Validity Has Expired.";
                    return false;
                }

                mValidRegistration = true;
                // Example: mLicExpYYMM "2612" gives month "12" and year "26", displayed as
                // "31-December- 2026".
                mDisplayString = "Non Portable Lock : " + mLockNo + " License Renewal Date : " + xGetMonth(mLicExpYYMM.Substring(2)) + " 20" + mLicExpYYMM.Substring(0, 2);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Maps a two-digit month string to that month's last day with a trailing hyphen. February
        /// is always given as 28, and any other input, such as "13" or "", falls back to the
        /// January text.
        /// </summary>
        private static string xGetMonth(string xMonth)
        {
            try
            {
                if (xMonth == "01")
                    return "31-January-";
                if (xMonth == "02")
                    return "28-February-";
                if (xMonth == "03")
                    return "31-March-";
                if (xMonth == "04")
                    return "30-April-";
                if (xMonth == "05")
                    return "31-May-";
                if (xMonth == "06")
                    return "30-June-";
                if (xMonth == "07")
                    return "31-July-";
                if (xMonth == "08")
                    return "31-August-";
                if (xMonth == "09")
                    return "30-September-";
                if (xMonth == "10")
                    return "31-October-";
                if (xMonth == "11")
                    return "30-November-";
                if (xMonth == "12")
                    return "31-December-";

                return "31-January-";
            }
            catch (Exception)
            {
                return "31-January-";
            }
        }

        /// <summary>
        /// Like the non-portable check, but activation and type are read from the same buffer as
        /// the presence test, type must be 29590, and no machine signature is compared.
        /// </summary>
        internal static bool Check_Portable_Lock()
        {
            int LockNo = 0;
            mValidRegistration = false;
            mLicExpYYMM = "0000";
            mRTC_YYMMDD = "000000";
            mErrString = "";
            ushort[] rBuff = new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' };
            byte[] xChar = new byte[] { 80, 83, 67, 76 };
            try
            {
                int a = win_xread_nt95(rBuff, xChar);
                if (a != 0)
                {
                    mErrString = "Local Dongle Not Found.";
                    return false;
                }
                if (!GetLockNo(out LockNo, false))
                {
                    mErrString = "Dongle  " + mLockNo + "  Is Not a PelbeLia Dongle.";
                    return false;
                }
                mLockNo = LockNo.ToString();
                if (rBuff[8] != 5014)
                {
                    mErrString = "Dongle  " + mLockNo + "  Is Not Activated.";
                    return false;
                }

                if (rBuff[5] != 29590)
                {
                    mErrString = "Dongle  " + mLockNo + "  Is Not of Portable Type.";
                    return false;
                }

                ChkLockTime(false);
                if (Check_Lic_DateTimeValidity(false) == false)
                {
                    mErrString = "Dongle  " + mLockNo + "  Validity Has Expired.";
                    return false;
                }

                mValidRegistration = true;
                mDisplayString = "Portable Lock : " + mLockNo + " License Renewal Date : " + xGetMonth(mLicExpYYMM.Substring(2)) + " 20" + mLicExpYYMM.Substring(0, 2);
                return true;
            }
            catch (Exception ex)
            {
                string sx = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Connects to the network key through init_client, then reads it with the net_ functions;
        /// no activation or type code is checked for this kind of key.
        /// </summary>
        internal static bool Check_LAN_Lock()
        {
            int LockNo = 0;
            mValidRegistration = false;
            mLicExpYYMM = "0000";
            mRTC_YYMMDD = "000000";
            mErrString = "";
            byte[] xChar = new byte[] { 80, 83, 67, 76 };
            ushort[] rBuff = new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' };
            ushort[] rBuff1 = new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' };
            try
            {
                init_client(rBuff);
                int a = net_xread_nt95(rBuff1, xChar);
                if (a != 0)
                {
                    mErrString = "NetWork Dongle Not Found.";
                    return false;
                }
                if (!GetLockNo(out LockNo, true))
                {
                    mErrString = "Dongle  " + mLockNo + "  Is Not a PelbeLia Dongle.";
                    return false;
                }
                // mLockNo carries the "NetWork Lock : " prefix here, so the error and display
                // strings built after this point include it.
                mLockNo = "NetWork Lock : " + LockNo.ToString();

                ChkLockTime(true);
                if (Check_Lic_DateTimeValidity(true) == false)
                {
                    mErrString = "Dongle  " + mLockNo + "  Validity Has Expired.";
                    return false;
                }
                mValidRegistration = true;
                mDisplayString = "NetWork Lock : " + mLockNo + " License Renewal Date : " + xGetMonth(mLicExpYYMM.Substring(2)) + " 20" + mLicExpYYMM.Substring(0, 2);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Reads the expiry from slot 11 and a stored last-check date from slots 28 and 29. A today
        /// earlier than the stored date returns false; a later today is written back, so the stored
        /// date only moves forward. It then fails once today is past the expiry month.
        /// </summary>
        internal static bool Check_Lic_DateTimeValidity(bool xIsNetwork)
        {
            try
            {
                ushort[] rBuff = new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' };
                ushort[] rBuff1 = new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' };
                ushort[] rBuff2 = new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' };
                int val;

                val = win_read_val_nt95(rBuff, 11);
                mLicExpYYMM = val.ToString("0000");

                val = win_read_val_nt95(rBuff1, 28);
                // Slot 28 supplies the first four digits and slot 29 the last two; values 2611 and
                // 5 give "261105".
                string xStr = val.ToString("0000");
                val = win_read_val_nt95(rBuff2, 29);
                xStr += val.ToString("00");
                double XLkChkDate = Convert.ToDouble(xStr);
                // Today as a yyMMdd number, for example 261115; numeric order matches date order
                // within one century.
                double dy = Convert.ToDouble(System.DateTime.Now.ToString("yyMMdd"));
                if (dy < XLkChkDate)
                {
                    return false;
                }
                else if (dy > XLkChkDate)
                {
                    // Splits today back into the two stored values; 261115 becomes 2611 for slot
                    // 28 and 15 for slot 29. Both fit in Int16 because the first part is at most
                    // 9912.
                    int dy1 = Convert.ToInt16(dy.ToString("000000").Substring(0, 4));
                    int dy2 = Convert.ToInt16(dy.ToString("000000").Substring(4));
                    win_write_val_nt95(new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' }, 28, dy1);
                    win_write_val_nt95(new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' }, 29, dy2);
                }
                // Appending "31" gives the last possible day of the expiry month, so "2612" allows
                // dates up to 261231; 270101 fails.
                if (Convert.ToDouble(mLicExpYYMM + "31") < dy)
                    return false;
                return true;
            }
            catch (Exception)
            { return false; }

        }

        /// <summary>
        /// Reads four key slots starting at 1 plus the offset, formats each as four digits and
        /// joins them into a 16-character string. The check passes only if that string equals the
        /// machine identifier from GetHWId16_1.
        /// </summary>
        internal static bool CheckHwSignature(int xFlag04)
        {
            string s1;
            string s2;
            string s3;
            string s4;
            string serialnumberDongle;
            try
            {
                ushort[] rBuff = new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' };
                s1 = "" + win_read_val_nt95(rBuff, 1 + xFlag04).ToString("0000");
                s2 = "" + win_read_val_nt95(rBuff, 2 + xFlag04).ToString("0000");
                s3 = "" + win_read_val_nt95(rBuff, 3 + xFlag04).ToString("0000");
                s4 = "" + win_read_val_nt95(rBuff, 4 + xFlag04).ToString("0000");
            }
            catch { return false; }

            serialnumberDongle = "";
            if (GetHWId16_1(out serialnumberDongle) == false)
                return false;
            string s5 = s1 + s2 + s3 + s4;
            if (serialnumberDongle == s5)
                return true;
            return false;
        }

        /// <summary>
        /// Turns the value from MCID.xGetValue_1 into 16 characters. Uppercase A to F become 1 to 6
        /// and hyphens are removed. Short results are padded with "9", and longer ones are cut to
        /// the first 16. An empty source value returns false.
        /// </summary>
        internal static bool GetHWId16_1(out string RetString)
        {
            try
            {
                string ss = MCID.xGetValue_1();
                if (ss == "")
                {
                    RetString = "";
                    return false;
                }
                ss = ss.Replace("A", "1");
                ss = ss.Replace("B", "2");
                ss = ss.Replace("C", "3");
                ss = ss.Replace("D", "4");
                ss = ss.Replace("E", "5");
                ss = ss.Replace("F", "6");
                ss = ss.Replace("-", "");

                if (ss.Length < 16)
                {
                    // Padding runs until the length reaches 17 and then only 16 characters are
                    // kept; "AB-12" becomes "1212" and then "1212999999999999".
                    for (int i = ss.Length; i < 17; i++)
                    {
                        ss = ss + "9";
                    }
                }
                RetString = ss.Substring(0, 16);
                return true;
            }
            catch (Exception xE)
            {
                RetString = "";
                return false;
            }
        }

        /// <summary>
        /// Scrambles each digit d into two digits, a random r and r XOR d, so the output is twice
        /// as long as the input. A new r is drawn until the XOR is below 10, which keeps each
        /// output character a single digit. Example: d 7 with r 3 gives 3^7 = 4, producing "34".
        /// </summary>
        internal static bool EncryptString(string InputString, out string retString)
        {
            retString = "";
            string encsting = "";
            try
            {
                Random ee = new Random();
                for (int i = 0; i < InputString.Length; i++)
                {
                    int temp2 = 0;
                    int temp1 = 0;
                    bool chkFlag = true;
                    do
                    {
                        // The upper bound is exclusive, so r ranges from 0 to 8.
                        temp1 = ee.Next(0, 9);
                        int temp = Convert.ToInt32(InputString[i] - 0x30);
                        temp2 = temp1 ^ temp;
                        if (temp2 < 10)
                            chkFlag = false;
                    } while (chkFlag == true);
                    encsting += Convert.ToString(temp1) + Convert.ToString(temp2);
                }

                retString = encsting;
                return true;
            }
            catch (Exception xE)
            {
                return false;
            }
        }

        /// <summary>
        /// -5 serves both as the initial value and as the library's failure result; any other
        /// number counts as a valid lock number.
        /// </summary>
        internal static bool GetLockNo(out int LockNo, bool xIsNetWork)
        {
            LockNo = -5;
            try
            {
                ushort[] rBuff = new ushort[] { 18499, 17207, 19027, 23085, 12853, 20786, 11573, 13896, 13651, 14666, '\x2020', '\x2020' };
                if (!xIsNetWork)
                    LockNo = win_get_extn_nt95(rBuff);
                else
                    LockNo = net_get_extn_nt95(rBuff);

                if (LockNo == -5)
                    return false;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Reverses EncryptString for the first eight digit pairs: Str1 collects the random first
        /// digits and OrgKey collects first XOR second. For example "34" gives "3" and "7". Input
        /// shorter than 16 characters or containing non-digits throws inside the try block, which
        /// returns false.
        /// </summary>
        internal static bool DecryptString(string InputString, out string Str1, out string OrgKey)
        {
            Str1 = "";
            OrgKey = "";
            string xStr1 = "";
            string xStr2 = "";
            try
            {
                int temp1;
                int temp2;
                int temp;
                for (int i = 0; i < 8; i++)
                {
                    temp1 = Convert.ToInt32(InputString.Substring(i * 2, 1));
                    temp2 = Convert.ToInt32(InputString.Substring((i * 2) + 1, 1));
                    xStr1 = xStr1 + temp1;
                    temp = temp1 ^ temp2;
                    xStr2 = xStr2 + temp;
                }

                Str1 = xStr1;
                OrgKey = xStr2;
                return true;
            }
            catch (Exception xE)
            {
                return false;
            }
        }

        internal static bool DemoOGL()
        {
            try
            {
                List<double> rDateList = KXChainages.GetList(false);
                if (rDateList.Count > 11)
                    return false;
                double[] rChecker =
            {
            610.029, 610.091, 610.149, 610.203, 610.326, 610.520, 610.701, 610.920, 611.148, 611.333, 611.445 };

                for (int i = 0; i <= 10; i++)               
                {
                    KXCS.Deserialise(rDateList[i]);
                    List<KXPoint> lv;
                    KXCS.GetPointsForLineNo1(102101, out lv);
                    if (lv == null || lv.Count == 0)
                        return false;
                    KXPoint kp = lv.Find(p => p.OS == 0);
                    if (kp == null)
                        return false;

                    if(Math.Abs(kp.Z-rChecker[i])>0.001)
                        return false;
                }           

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true as written; the message box runs only if the try body throws.
        /// </summary>
        internal static bool ChkLockTime(bool xIsNetwork)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        #endregion
    }
}
