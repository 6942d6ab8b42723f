/*
 * Shapes for vouchers read from the accounting API through Json.NET. A voucher carries its date,
 * text, number series, modification time, attachment references and an array of rows. Each row
 * holds debit and credit amounts for an account, with optional cost centres, VAT code and project.
 */
namespace ObriZa.Galbemex_eAccounting.Models {
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// Internal, so only code in the same assembly can name it, for example as the type argument of
    /// Inlezen.
    /// </summary>
    internal class Voucher {

        public string Id { get; set; }

        public System.DateTime VoucherDate { get; set; }

        public string VoucherText { get; set; }

        public VoucherRow[] Rows { get; set; }

        public string NumberAndNumberSeries { get; set; }

        public string NumberSeries { get; set; }

        public VoucherAttachments Attachments { get; set; }

        public System.DateTime ModifiedUtc { get; set; }

        public string VoucherType { get; set; }

        public string SourceId { get; set; }
    }

    public class VoucherAttachments {
        public string DocumentId { get; set; }

        public string DocumentType { get; set; }

        public string[] AttachmentIds { get; set; }
    }

    public class VoucherRow {
        /// <summary>
        /// The account number is an int here, unlike the string account codes and numbers in the
        /// other models.
        /// </summary>
        public int AccountNumber { get; set; }

        public string AccountDescription { get; set; }

        public decimal DebitAmount { get; set; }

        public decimal CreditAmount { get; set; }

        public string TransactionText { get; set; }

        public string CostCenterItemId1 { get; set; }

        public string CostCenterItemId2 { get; set; }

        public string CostCenterItemId3 { get; set; }

        public string VatCodeId { get; set; }

        public string VatCodeAndPercent { get; set; }

        public string Quantity { get; set; }

        public string Weight { get; set; }

        public string DeliveryDate { get; set; }

        public string HarvestYear { get; set; }

        public string ProjectId { get; set; }
    }

}
