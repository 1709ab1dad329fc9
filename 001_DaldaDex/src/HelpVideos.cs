/*
 * Keeps a static table that maps short help codes such as "C-003" to YouTube embed addresses, and
 * opens the matching video when asked. xLoadKX empties and refills the table with a fixed set of
 * entries, and xShowKX looks a code up in it, so xLoadKX has to run first or every lookup misses.
 * A known code is handed to the operating system shell, which opens the address with its default
 * handler. An unknown code brings up a message box instead. Neither method lets an exception from
 * loading or launching reach the caller.
 */
using System.Collections.Generic;

namespace DaldaDex
{
    /// <summary>
    /// Holds only static members, so the table is shared by every caller in the process and is
    /// never tied to an instance.
    /// </summary>
    public class HelpVideos
    {
        /// <summary>
        /// Rebuilds the code-to-address table from the fixed list below; calling it again gives the
        /// same contents rather than adding to them.
        /// </summary>
        public static void xLoadKX()
        {
            // Dictionary.Add throws when a key is already present, and this empty catch would then
            // end the load quietly, keeping only the entries added before that point.
            try
            {
                // Clearing first is what makes a second load safe: without it, the first Add on a
                // reload would find "A-000" already present, throw, and skip the whole list.
                mLstKX.Clear();
                // Only keys must differ, so several codes may share one address, as K-004 with
                // I-010 and HM-003 with G-006 do; the order of the Add calls does not affect
                // lookups.
                mLstKX.Add("A-000", "https://www.youtube.com/embed/zytkXCBe-zw");
                mLstKX.Add("A-001", "https://www.youtube.com/embed/b6dvaYY97GU");
                mLstKX.Add("A-002", "https://www.youtube.com/embed/jc0Zgu8CViI");
                mLstKX.Add("B-001", "https://www.youtube.com/embed/4IGIkfZlUGI");
                mLstKX.Add("B-002", "https://www.youtube.com/embed/zNJaPF6DXuM");
                mLstKX.Add("C-001", "https://www.youtube.com/embed/Rx0dG9o4K2E");
                mLstKX.Add("C-002", "https://www.youtube.com/embed/SRlFt8-L1gQ");
                mLstKX.Add("C-003", "https://www.youtube.com/embed/H3G9teucb9k");
                mLstKX.Add("C-004", "https://www.youtube.com/embed/qpF_5muadeE");
                mLstKX.Add("C-005", "https://www.youtube.com/embed/R7kKbqAzAYI");
                mLstKX.Add("C-006", "https://www.youtube.com/embed/zyK7jA2fClg");
                mLstKX.Add("C-007", "https://www.youtube.com/embed/1w8puVCoRII");
                mLstKX.Add("C-008", "https://www.youtube.com/embed/a7pgkkqrv0E");
                mLstKX.Add("C-009", "https://www.youtube.com/embed/iOrIYXZT3Rw");
                mLstKX.Add("C-010", "https://www.youtube.com/embed/JoUgSWlcIl8");
                mLstKX.Add("D-001", "https://www.youtube.com/embed/aXKoIh7ztMw");
                mLstKX.Add("E-002", "https://www.youtube.com/embed/ODA2Pc2YyDw");
                mLstKX.Add("E-003", "https://www.youtube.com/embed/Rbg48qcSk3w");
                mLstKX.Add("E-004", "https://www.youtube.com/embed/_pnnOPb38TQ");
                mLstKX.Add("E-005", "https://www.youtube.com/embed/OnDSHCOX5xc");
                mLstKX.Add("E-007", "https://www.youtube.com/embed/bsBWCUg92Uk");
                mLstKX.Add("F-001", "https://www.youtube.com/embed/5Hw1vyRXAdc");
                mLstKX.Add("F-003", "https://www.youtube.com/embed/poOxqq2tNh4");
                mLstKX.Add("F-005", "https://www.youtube.com/embed/-GV-M60dnBs");
                mLstKX.Add("E-008", "https://www.youtube.com/embed/J_7fXit0qrk");
                mLstKX.Add("G-001", "https://www.youtube.com/embed/R9G4tJOQ3ak");
                mLstKX.Add("G-002", "https://www.youtube.com/embed/hEMSzZUj8B8");
                mLstKX.Add("G-004", "https://www.youtube.com/embed/Hr-M-q-nPis");
                mLstKX.Add("G-005", "https://www.youtube.com/embed/xscW7EbOJTM");
                mLstKX.Add("G-006", "https://www.youtube.com/embed/DW-TatCtnxc");
                mLstKX.Add("HC-001", "https://www.youtube.com/embed/uDg_M5cbHfg");
                mLstKX.Add("HC-002", "https://www.youtube.com/embed/zoDIQkxo3GI");
                mLstKX.Add("HC-003", "https://www.youtube.com/embed/2hut2h64cgw");
                mLstKX.Add("HC-007", "https://www.youtube.com/embed/W3c15KklDWA");
                mLstKX.Add("HC-008", "https://www.youtube.com/embed/93sIHW6XOsc");
                mLstKX.Add("HC-009", "https://www.youtube.com/embed/GQDFh_ngk3s");
                mLstKX.Add("HC-010", "https://www.youtube.com/embed/NuhaVrgP6bM");
                mLstKX.Add("HC-011", "https://www.youtube.com/embed/ZxMOF5FjIE0");
                mLstKX.Add("HC-012", "https://www.youtube.com/embed/K1NyJrZm9ZM");
                mLstKX.Add("HC-013", "https://www.youtube.com/embed/SsK0Q1iSV7M");
                mLstKX.Add("HC-017", "https://www.youtube.com/embed/qpFGQ51AUmk");
                mLstKX.Add("HC-018", "https://www.youtube.com/embed/uY0x6d-ohKY");
                mLstKX.Add("HC-019", "https://www.youtube.com/embed/jRmz6N0_aFQ");
                mLstKX.Add("HC-020", "https://www.youtube.com/embed/QxVIqXGuAMA");
                mLstKX.Add("HC-021", "https://www.youtube.com/embed/VFq0fOh6hOs");
                mLstKX.Add("HC-022", "https://www.youtube.com/embed/paEfih85N0I");
                mLstKX.Add("HC-024", "https://www.youtube.com/embed/cVrEDSRFDE8");
                mLstKX.Add("HC-026", "https://www.youtube.com/embed/V0XJQtfYLYk");
                mLstKX.Add("HC-027", "https://www.youtube.com/embed/36tPgw2D2hA");
                mLstKX.Add("HC-028", "https://www.youtube.com/embed/Tj4pb_hkqPU");
                mLstKX.Add("HC-030", "https://www.youtube.com/embed/H1J7WscE8vA");
                mLstKX.Add("HC-031", "https://www.youtube.com/embed/vK9dZBmAXRc");
                mLstKX.Add("HC-032", "https://www.youtube.com/embed/ceo3ozH87lA");
                mLstKX.Add("HC-101", "https://www.youtube.com/embed/6esaFcV56wI");
                mLstKX.Add("HC-102", "https://www.youtube.com/embed/bghVzz1_L00");
                mLstKX.Add("HC-103", "https://www.youtube.com/embed/PL73T3fcui4");
                mLstKX.Add("HC-104", "https://www.youtube.com/embed/MN9-Z9I9vk0");
                mLstKX.Add("HL-001", "https://www.youtube.com/embed/lqKBctqjJoA");
                mLstKX.Add("HL-002", "https://www.youtube.com/embed/hFJ7CzpNrng");
                mLstKX.Add("HL-005", "https://www.youtube.com/embed/pmKMcLNX1fs");
                mLstKX.Add("HL-006", "https://www.youtube.com/embed/2Obem8vwAoo");
                mLstKX.Add("HL-007", "https://www.youtube.com/embed/vu6d_xT6YX8");
                mLstKX.Add("HL-009", "https://www.youtube.com/embed/oAnLtzSBzSM");
                mLstKX.Add("HD-001", "https://www.youtube.com/embed/fD8j9HuAWVI");
                mLstKX.Add("HD-002", "https://www.youtube.com/embed/p1MGHNfGQ-A");
                mLstKX.Add("HD-007", "https://www.youtube.com/embed/z-mtqBuOwCo");
                mLstKX.Add("HP-001", "https://www.youtube.com/embed/TV0iXiV42gc");
                mLstKX.Add("HP-002", "https://www.youtube.com/embed/aCYCcxZlOuk");
                mLstKX.Add("HP-003", "https://www.youtube.com/embed/WgOGUwI2320");
                mLstKX.Add("HP-004", "https://www.youtube.com/embed/5QRl3DnLDUA");
                mLstKX.Add("HP-005", "https://www.youtube.com/embed/Pzp0MSKQcBA");
                mLstKX.Add("HP-006", "https://www.youtube.com/embed/hI0JBpGIg9E");
                mLstKX.Add("HM-001", "https://www.youtube.com/embed/r17c9Kt8c2c");
                mLstKX.Add("HM-003", "https://www.youtube.com/embed/DW-TatCtnxc");
                mLstKX.Add("I-000", "https://www.youtube.com/embed/3ue0p8YwwJo");
                mLstKX.Add("I-001", "https://www.youtube.com/embed/EZ4G-Zve43Q");
                mLstKX.Add("I-002", "https://www.youtube.com/embed/SRYdVE8YSkM");
                mLstKX.Add("I-003", "https://www.youtube.com/embed/VQiDKo78J88");
                mLstKX.Add("I-004", "https://www.youtube.com/embed/CL-D3-v_XY4");
                mLstKX.Add("I-005", "https://www.youtube.com/embed/lHcxU2EvWpI");
                mLstKX.Add("I-006", "https://www.youtube.com/embed/0gzIGZ_EAj0");
                mLstKX.Add("I-007", "https://www.youtube.com/embed/RhXJTsamNX0");
                mLstKX.Add("I-008", "https://www.youtube.com/embed/LWcBFPetpDk");
                mLstKX.Add("I-009", "https://www.youtube.com/embed/4Vjm5IJETEc");
                mLstKX.Add("I-010", "https://www.youtube.com/embed/E06iQiUxD-E");
                mLstKX.Add("I-012", "https://www.youtube.com/embed/G_bPJVJNJ8M");
                mLstKX.Add("I-013", "https://www.youtube.com/embed/Y5qzgGkbKPA");
                mLstKX.Add("I-014", "https://www.youtube.com/embed/EPLI0oAcn4Q");
                mLstKX.Add("I-016", "https://www.youtube.com/embed/gt9PZCHBm8I");
                mLstKX.Add("K-000", "https://www.youtube.com/embed/knXYEpLEnlw");
                mLstKX.Add("K-001", "https://www.youtube.com/embed/xXHMg1GOV1Q");
                mLstKX.Add("K-002", "https://www.youtube.com/embed/0SXpcCPFjF4");
                mLstKX.Add("K-004", "https://www.youtube.com/embed/E06iQiUxD-E");
                mLstKX.Add("K-005", "https://www.youtube.com/embed/nAUUN6zQHlE");
                // Suffixed codes are keys of their own, so a lookup needs the full text "K-006-A"
                // and a plain "K-006" is not found.
                mLstKX.Add("K-006-A", "https://www.youtube.com/embed/6P93eaRcQBc");
                mLstKX.Add("K-006-B", "https://www.youtube.com/embed/sbor7nowfNI");
                mLstKX.Add("K-007", "https://www.youtube.com/embed/Jv0SHtI2LRg");
                mLstKX.Add("K-008", "https://www.youtube.com/embed/U_5ZtQXKmmA");
                mLstKX.Add("K-011", "https://www.youtube.com/embed/46iUqexWQd0");
                mLstKX.Add("M-001", "https://www.youtube.com/embed/G3kK8tLMmSc");
                mLstKX.Add("M-003", "https://www.youtube.com/embed/zKymjvnRUQc");
                mLstKX.Add("N-001", "https://www.youtube.com/embed/qgMd7FPLSuQ");

            }
            catch { }
        }
        /// <summary>
        /// Looks the code up with the dictionary's default comparer, which is exact and
        /// case-sensitive, and either launches the address or reports that it is missing. For
        /// example, "C-003" is in the table and opens its video, while "E-001" is not, since the E
        /// codes jump from nothing to E-002, so it shows the message. With xOpen false, a known
        /// code does nothing at all and only a missing code produces the message.
        /// </summary>
        public static void xShowKX(string xFileName, bool xOpen = true)
        {
            // The empty string is only a starting value, because TryGetValue always assigns the
            // out parameter.
            string xURL = "";
            // This lookup sits outside any try, so a null code makes TryGetValue throw
            // ArgumentNullException to the caller instead of showing the message.
            if (!mLstKX.TryGetValue(xFileName, out xURL))
            { System.Windows.Forms.MessageBox.Show("Video Will Be Released Shortly."); return; }

            // Only reached when the code was found, so xURL here is never the null that a failed
            // TryGetValue leaves behind.
            // OpenFile only opens an existing file, so the web address is started directly.
            if (xOpen == true) { try { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xURL) { UseShellExecute = true }); } catch (System.Exception) { } }
        }
        /// <summary>
        /// Created empty when the type is first used, and it stays empty until xLoadKX fills it, so
        /// xShowKX called before loading reports every code as missing.
        /// </summary>
        private static Dictionary<string, string> mLstKX = new Dictionary<string, string>();
    }
}
