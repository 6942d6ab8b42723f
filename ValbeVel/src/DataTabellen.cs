using System.Collections.Generic;

namespace ValbeVel
{
    /// <summary>
    /// Static holder whose list field starts empty when the type is first used; the two fill
    /// methods are the only code in this class that writes it. Because the field is static, every
    /// caller in the process shares one list. Filling one variant replaces the other for all
    /// readers, not just for the caller that asked. A caller that needs the IB mapping after
    /// something else loaded VPB has to call the IB filler again.
    /// </summary>
    public static class DataTabellen
    {
        /// <summary>
        /// Fiscale bridenex codes
        /// </summary>
        public static List<FiscaleCodeBridenex> FiscaleCodesBridenex = new List<FiscaleCodeBridenex>();
        #region FiscaleCodesBridenexVullenIB
        /// <summary>
        /// FISCALE CODES BRIDENEX
        /// </summary>
        public static void FiscaleCodesBridenexVullenIB()
        {
            // Emptying first makes each fill a full replacement rather than an append. Without it,
            // a second call would leave 514 rows with every Id listed twice. A call after the VPB
            // filler would mix both variants, including VPB's two "1.13" rows. Clear keeps the
            // same List instance, so code that kept a reference to FiscaleCodesBridenex sees the
            // new rows rather than old ones. Repeated calls always end with the same 257 rows.
            FiscaleCodesBridenex.Clear();
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.0", FiscaleCode = "3a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.1", FiscaleCode = "3b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.2", FiscaleCode = "3c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.3", FiscaleCode = "3d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.4", FiscaleCode = "3e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.5", FiscaleCode = "3f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.6", FiscaleCode = "3f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.7", FiscaleCode = "3f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.0", FiscaleCode = "4a4" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.1", FiscaleCode = "4c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.2", FiscaleCode = "4d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.3", FiscaleCode = "4e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.4", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.5", FiscaleCode = "4f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.6", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.7", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.8", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.9", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.10", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.11", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.2.0", FiscaleCode = "5a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.2.1", FiscaleCode = "5d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.2.2", FiscaleCode = "5e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.2.3", FiscaleCode = "5g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.2.4", FiscaleCode = "5g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.2.5", FiscaleCode = "5f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.0", FiscaleCode = "6c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.1", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.2", FiscaleCode = "6a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.3", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.4", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.5", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.6", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.7", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.8", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.9", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.10", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.1", FiscaleCode = "6b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.0", FiscaleCode = "7b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.1", FiscaleCode = "7d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.2", FiscaleCode = "7c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.0", FiscaleCode = "7g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.1", FiscaleCode = "7g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.2", FiscaleCode = "7a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.3", FiscaleCode = "7a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.4", FiscaleCode = "7a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.5", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.6", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.7", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.8", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.9", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.10", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.11", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.12", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.13", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.14", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.15", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.16", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.4", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.5", FiscaleCode = "7c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.6", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.7", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.8", FiscaleCode = "7f" });
            // 0.0.5 is a three-segment leaf, the only Id under 0.0.5 and the only row giving "8a".
            // Rows such as "1.2", "1.5" and "1.6" are shorter still, with two segments. Depth
            // varies from branch to branch, so code that reads these Ids cannot assume a fixed
            // number of segments.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.5", FiscaleCode = "8a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.6.0", FiscaleCode = "9a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.6.1", FiscaleCode = "9b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.6.2", FiscaleCode = "9b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.6.3", FiscaleCode = "9b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.6.4", FiscaleCode = "9b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.0", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.1", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.0", FiscaleCode = "11a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.1", FiscaleCode = "11c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.2", FiscaleCode = "11d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.3", FiscaleCode = "11e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.4", FiscaleCode = "11e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.5", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.6", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.7", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.8", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.9", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.3", FiscaleCode = "13a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.4", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.0", FiscaleCode = "12c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.1", FiscaleCode = "12f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.2", FiscaleCode = "12b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.3", FiscaleCode = "12d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.4", FiscaleCode = "12a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.5", FiscaleCode = "12f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.6", FiscaleCode = "12e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.7", FiscaleCode = "12f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.8", FiscaleCode = "12f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.9", FiscaleCode = "12f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.10", FiscaleCode = "12f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.0", FiscaleCode = "13a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.1", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.2", FiscaleCode = "13b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.3", FiscaleCode = "13c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.4", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.5", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.6", FiscaleCode = "13f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.7", FiscaleCode = "13h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.8", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.9", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.0", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.1", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.2", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.3", FiscaleCode = "13f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.4", FiscaleCode = "13h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.5", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.6", FiscaleCode = "13e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.0", FiscaleCode = "13i" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.1", FiscaleCode = "13i" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.2", FiscaleCode = "13l" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.3", FiscaleCode = "13l" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.4", FiscaleCode = "13l" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.5", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.6", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.7", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.8", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.9", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.10", FiscaleCode = "13j" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.11", FiscaleCode = "13k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.12", FiscaleCode = "13k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.13", FiscaleCode = "13k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.14", FiscaleCode = "13k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.15", FiscaleCode = "13k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.16", FiscaleCode = "13k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.8", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.9", FiscaleCode = "13f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.10", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.11", FiscaleCode = "13m" });
            // The 1 branch opens with 1.0.0, 1.0.1 and 1.0.3, and there is no row for 1.0.2. A
            // search of the list for that Id finds nothing, as for any path not written here. Each
            // of the three rows gives a different "15" code.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.0.0", FiscaleCode = "15a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.0.1", FiscaleCode = "15b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.0.3", FiscaleCode = "15c" });
            // 1.1.0, 1.1.1 and 1.1.3 all give "16a"; only 1.1.2 gives "16b".
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.1.0", FiscaleCode = "16a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.1.1", FiscaleCode = "16a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.1.2", FiscaleCode = "16b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.1.3", FiscaleCode = "16a" });
            // 1.2 is a two-segment leaf directly under the 1 branch. Its code "15p" also comes
            // from 1.11.0. Other "15" codes come from the 1.0, 1.8 and 1.9.0 groups, so codes with
            // the same leading number are spread over groups that are not next to each other.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.2", FiscaleCode = "15p" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.0", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.1", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.2", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.3", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.4", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.5", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.6", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.7", FiscaleCode = "17e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.8", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.9", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.10", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.11", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.12", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.13", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.14", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.15", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.16", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.17", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.18", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.19", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.20", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.1", FiscaleCode = "17b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.2", FiscaleCode = "17c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.3", FiscaleCode = "17d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.0", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.1", FiscaleCode = "18a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.2", FiscaleCode = "18a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.3", FiscaleCode = "18a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.4", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.5", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.6", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.7", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.0", FiscaleCode = "18b4" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.1", FiscaleCode = "18d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.2", FiscaleCode = "18e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.3", FiscaleCode = "18f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.4", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.5", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.6", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.7", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.8", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.9", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.10", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.11", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.12", FiscaleCode = "18g" });
            // 1.5 and 1.6 are two-segment leaves, each the only Id for its code ("19i" and "19j").
            // From here the 1 branch switches code families group by group: 1.5 to 1.7 give "19"
            // codes, 1.8 and 1.9.0 give "15" codes, and 1.9.1 and 1.10 give "19" codes again.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.5", FiscaleCode = "19i" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.6", FiscaleCode = "19j" });
            // Under 1.7 the first five children each take a different code, in no letter order:
            // 1.7.0 gives "19b", 1.7.1 "19c" and 1.7.2 "19a". Seven rows, 1.7.3 and 1.7.5 to
            // 1.7.10, all give "19n".
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.0", FiscaleCode = "19b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.1", FiscaleCode = "19c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.2", FiscaleCode = "19a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.3", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.4", FiscaleCode = "19d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.5", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.6", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.7", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.8", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.9", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.10", FiscaleCode = "19n" });
            // The four 1.8 children map one to one onto four different "15" codes: "15k", "15l",
            // "15h" and "15o". No two rows in this group share a code.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.8.0", FiscaleCode = "15k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.8.1", FiscaleCode = "15l" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.8.2", FiscaleCode = "15h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.8.3", FiscaleCode = "15o" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.0", FiscaleCode = "15d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.1", FiscaleCode = "15f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.2", FiscaleCode = "15d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.3", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.4", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.5", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.6", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.7", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.8", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.9", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.10", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.11", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.12", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.13", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.14", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.15", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.16", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.17", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.18", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.19", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.0", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.1", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.2", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.3", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.4", FiscaleCode = "19e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.5", FiscaleCode = "19f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.6", FiscaleCode = "19e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.7", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.8", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.9", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.10", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.11", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.12", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.13", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.14", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.15", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.16", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.17", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.18", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.19", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.20", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.21", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.22", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.23", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.24", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.25", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.26", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.10.0", FiscaleCode = "19h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.10.1", FiscaleCode = "19h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.10.2", FiscaleCode = "19k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.10.3", FiscaleCode = "19k" });
            // 1.11.0 repeats the "15p" of 1.2, and 1.11.1 repeats the "19n" of the 1.7 group. Each
            // of these codes is therefore reached from Ids in two separate groups.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.11.0", FiscaleCode = "15p" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.11.1", FiscaleCode = "19n" });
            // The IB variant ends with the two 1.14 rows and has no rows for 1.12 or 1.13, so
            // after this method a search for "1.13" finds nothing. This method leaves 257 rows in
            // the list. Each Id occurs once, and no row sets DC.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.14.0", FiscaleCode = "20a2" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.14.1", FiscaleCode = "20b5" });
        }
        #endregion
        #region FiscaleCodesBridenexVullenVPB
        /// <summary>
        /// FISCALE CODES BRIDENEX VPB
        /// </summary>
        public static void FiscaleCodesBridenexVullenVPB()
        {
            // Like the IB filler, this empties the shared list before filling it, so it replaces
            // IB rows entirely rather than adding to them. It leaves 259 rows. They are the 257 IB
            // Ids in the same order, with the same codes except for three Ids under 0.0.4, plus
            // two "1.13" rows placed before the 1.14 rows. Calling the IB filler afterwards
            // removes those two rows again.
            FiscaleCodesBridenex.Clear();
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.0", FiscaleCode = "3a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.1", FiscaleCode = "3b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.2", FiscaleCode = "3c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.3", FiscaleCode = "3d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.4", FiscaleCode = "3e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.5", FiscaleCode = "3f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.6", FiscaleCode = "3f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.0.7", FiscaleCode = "3f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.0", FiscaleCode = "4a4" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.1", FiscaleCode = "4c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.2", FiscaleCode = "4d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.3", FiscaleCode = "4e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.4", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.5", FiscaleCode = "4f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.6", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.7", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.8", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.9", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.10", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.1.11", FiscaleCode = "4g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.2.0", FiscaleCode = "5a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.2.1", FiscaleCode = "5d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.2.2", FiscaleCode = "5e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.2.3", FiscaleCode = "5g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.2.4", FiscaleCode = "5g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.2.5", FiscaleCode = "5f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.0", FiscaleCode = "6c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.1", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.2", FiscaleCode = "6a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.3", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.4", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.5", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.6", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.7", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.8", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.9", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.0.10", FiscaleCode = "6d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.3.1", FiscaleCode = "6b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.0", FiscaleCode = "7b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.1", FiscaleCode = "7c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.2", FiscaleCode = "7d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.0", FiscaleCode = "7g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.1", FiscaleCode = "7g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.2", FiscaleCode = "7a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.3", FiscaleCode = "7a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.4", FiscaleCode = "7a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.5", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.6", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.7", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.8", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.9", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.10", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.11", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.12", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.13", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.14", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.15", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.3.16", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.4", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.5", FiscaleCode = "7d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.6", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.7", FiscaleCode = "7h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.4.8", FiscaleCode = "7f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.5", FiscaleCode = "8a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.6.0", FiscaleCode = "9a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.6.1", FiscaleCode = "9b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.6.2", FiscaleCode = "9b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.6.3", FiscaleCode = "9b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.0.6.4", FiscaleCode = "9b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.0", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.1", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.0", FiscaleCode = "11a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.1", FiscaleCode = "11c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.2", FiscaleCode = "11d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.3", FiscaleCode = "11e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.4", FiscaleCode = "11e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.5", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.6", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.7", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.8", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.2.9", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.3", FiscaleCode = "13a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.4", FiscaleCode = "11f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.0", FiscaleCode = "12c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.1", FiscaleCode = "12f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.2", FiscaleCode = "12b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.3", FiscaleCode = "12d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.4", FiscaleCode = "12a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.5", FiscaleCode = "12f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.6", FiscaleCode = "12e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.7", FiscaleCode = "12f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.8", FiscaleCode = "12f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.9", FiscaleCode = "12f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.5.10", FiscaleCode = "12f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.0", FiscaleCode = "13a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.1", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.2", FiscaleCode = "13b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.3", FiscaleCode = "13c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.4", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.5", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.6", FiscaleCode = "13f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.7", FiscaleCode = "13h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.8", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.6.9", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.0", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.1", FiscaleCode = "13d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.2", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.3", FiscaleCode = "13f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.4", FiscaleCode = "13h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.5", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.6", FiscaleCode = "13e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.0", FiscaleCode = "13i" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.1", FiscaleCode = "13i" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.2", FiscaleCode = "13l" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.3", FiscaleCode = "13l" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.4", FiscaleCode = "13l" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.5", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.6", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.7", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.8", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.9", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.10", FiscaleCode = "13j" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.11", FiscaleCode = "13k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.12", FiscaleCode = "13k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.13", FiscaleCode = "13k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.14", FiscaleCode = "13k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.15", FiscaleCode = "13k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.7.16", FiscaleCode = "13k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.8", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.9", FiscaleCode = "13f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.10", FiscaleCode = "13n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "0.1.7.11", FiscaleCode = "13m" });
            // The 1 branch begins exactly as in IB, again with no 1.0.2 row between 1.0.1 and
            // 1.0.3.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.0.0", FiscaleCode = "15a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.0.1", FiscaleCode = "15b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.0.3", FiscaleCode = "15c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.1.0", FiscaleCode = "16a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.1.1", FiscaleCode = "16a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.1.2", FiscaleCode = "16b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.1.3", FiscaleCode = "16a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.2", FiscaleCode = "15p" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.0", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.1", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.2", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.3", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.4", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.5", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.6", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.7", FiscaleCode = "17e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.8", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.9", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.10", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.11", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.12", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.13", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.14", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.15", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.16", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.17", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.18", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.19", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.0.20", FiscaleCode = "17a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.1", FiscaleCode = "17b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.2", FiscaleCode = "17c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.3.3", FiscaleCode = "17d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.0", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.1", FiscaleCode = "18a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.2", FiscaleCode = "18a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.3", FiscaleCode = "18a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.4", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.5", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.6", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.0.7", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.0", FiscaleCode = "18b4" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.1", FiscaleCode = "18d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.2", FiscaleCode = "18e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.3", FiscaleCode = "18f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.4", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.5", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.6", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.7", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.8", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.9", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.10", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.11", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.4.1.12", FiscaleCode = "18g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.5", FiscaleCode = "19i" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.6", FiscaleCode = "19j" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.0", FiscaleCode = "19b" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.1", FiscaleCode = "19c" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.2", FiscaleCode = "19a" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.3", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.4", FiscaleCode = "19d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.5", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.6", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.7", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.8", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.9", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.7.10", FiscaleCode = "19n" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.8.0", FiscaleCode = "15k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.8.1", FiscaleCode = "15l" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.8.2", FiscaleCode = "15h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.8.3", FiscaleCode = "15o" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.0", FiscaleCode = "15d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.1", FiscaleCode = "15f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.2", FiscaleCode = "15d" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.3", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.4", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.5", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.6", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.7", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.8", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.9", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.10", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.11", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.12", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.13", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.14", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.15", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.16", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.17", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.18", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.0.19", FiscaleCode = "15g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.0", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.1", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.2", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.3", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.4", FiscaleCode = "19e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.5", FiscaleCode = "19f" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.6", FiscaleCode = "19e" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.7", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.8", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.9", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.10", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.11", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.12", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.13", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.14", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.15", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.16", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.17", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.18", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.19", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.20", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.21", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.22", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.23", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.24", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.25", FiscaleCode = "19g" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.9.1.26", FiscaleCode = "19g" });
            // The numeric-segment order holds here too: 1.10 follows 1.9.1.26. The two extra 1.13
            // rows sit after 1.11.1 and before 1.14.0, which is where 1.13 falls in that order.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.10.0", FiscaleCode = "19h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.10.1", FiscaleCode = "19h" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.10.2", FiscaleCode = "19k" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.10.3", FiscaleCode = "19k" });
            // 1.11.0 and 1.11.1 give "15p" and "19n" as in IB. They are the last shared rows
            // before the two rows only this variant has.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.11.0", FiscaleCode = "15p" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.11.1", FiscaleCode = "19n" });
            // Only these two rows set DC, and both use Id "1.13", so in this variant an Id is not
            // unique. The "C" row gives "15i" and the "D" row gives "19l". A search by Id alone
            // that returns the first match, such as List.Find, gets this "C" row at index 255,
            // right after 1.11.1 at index 254. Every other row leaves DC unset.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.13", FiscaleCode = "15i", DC = "C" });
            // This "D" row sits at index 256, directly after its "C" twin, so Id and DC together
            // are needed to pick one of them. The IB variant has neither row, so there "1.13"
            // gives no match at all.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.13", FiscaleCode = "19l", DC = "D" });
            // Both variants end with the same two 1.14 rows, "20a2" and "20b5". The final index is
            // 258 here against 256 in IB, and the difference is exactly the two 1.13 rows.
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.14.0", FiscaleCode = "20a2" });
            FiscaleCodesBridenex.Add(new FiscaleCodeBridenex { Id = "1.14.1", FiscaleCode = "20b5" });
        }
        #endregion
    }
}
