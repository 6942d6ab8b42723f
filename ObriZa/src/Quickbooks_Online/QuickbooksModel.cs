namespace ObriZa.Quickbooks_Online {
    /// <summary>
    /// Plain data classes filled by Newtonsoft.Json from the QuickBooks Online token and report
    /// answers, with the members the connectors and their screen read.
    /// </summary>
    public class QuickbooksState {
        public string Access_Token { get; set; }
        public string Refresh_Token { get; set; }
        public int Expires_In { get; set; }
    }

    public class TableResponse {
        public TableRows Rows { get; set; }
    }

    public class TableRows {
        public TableRow[] Row { get; set; }
    }

    public class TableRow {
        public ColData[] ColData { get; set; }
    }

    public class ColData {
        public string id { get; set; }
        public string value { get; set; }
    }

    public class CompanyInfoResponse {
        public CompanyInfo CompanyInfo { get; set; }
    }

    public class CompanyInfo {
        public string CompanyName { get; set; }
    }
}
