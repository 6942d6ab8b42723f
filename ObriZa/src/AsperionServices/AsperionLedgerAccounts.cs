/*
 * Describes ledger accounts as plain data. A wrapper pairs an array of accounts with a Meta value,
 * and each account nests one AsperionLedgerRcsfi record of string codes. No type holds logic: each
 * property only reads or writes its backing field, so values stay exactly as set, including null.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft;
using System.Data.Odbc;

namespace ObriZa.AsperionServices
{
    public class AsperionLedgeraccounts
    {
        private AsperionLedgerAccount[] _data;
        private Meta _meta;

        public AsperionLedgerAccount[] _Data { get => _data; set => _data = value; }
        public Meta _Meta { get => _meta; set => _meta = value; }
    }

    public class AsperionLedgerAccount
    {
        private string id;
        private int type;
        private string description;
        /// <summary>
        /// Typed as object, so it accepts a value of any shape without conversion; readers must
        /// check its runtime type before using it.
        /// </summary>
        private object vatCode;
        private bool disabled;
        /// <summary>
        /// Null until set, so code reading Rcsfi must allow for an account that has no such record.
        /// </summary>
        private AsperionLedgerRcsfi rcsfi;

        public string Id
        {
            get => id;
            set => id = value;
        }
        public int Type
        {
            get => type;
            set => type = value;
        }
        public string Description
        {
            get => description;
            set => description = value;
        }
        public object VatCode
        {
            get => vatCode;
            set => vatCode = value;
        }
        public bool Disabled
        {
            get => disabled;
            set => disabled = value;
        }
        public AsperionLedgerRcsfi Rcsfi
        {
            get => rcsfi;
            set => rcsfi = value;
        }
    }

    public class AsperionLedgerRcsfi
    {
        private string code;
        private string turnOverCode;
        private string description;
        /// <summary>
        /// Kept as a string rather than a bool or enum, so nothing limits which values it can hold.
        /// </summary>
        private string debitCredit;
        private string number;

        public string Code
        {
            get => code;
            set => code = value;
        }
        public string TurnOverCode
        {
            get => turnOverCode;
            set => turnOverCode = value;
        }
        public string Description
        {
            get => description;
            set => description = value;
        }
        public string DebitCredit
        {
            get => debitCredit;
            set => debitCredit = value;
        }
        public string Number
        {
            get => number;
            set => number = value;
        }
    }

}
