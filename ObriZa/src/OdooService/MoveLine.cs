/*
 * Move line shape: date and balance as text, account id untyped.
 */
using System;

namespace ObriZa.OdooService
{
    public class MoveLine
    {
        public string Date { get; set; }
        public Object Account_Id { get; set; }
        public string Balance { get; set; }
    }
}
