// BelvaRix's own string.ParseTo<T>() extension, written from its callers: the DataConverter.ParseTo<T>
// conversion called on a string.
using System;

namespace BelvaRix
{
    public static class StringExtensions
    {
        public static T ParseTo<T>(this string tekst) where T : IConvertible
        {
            return DataConverter.ParseTo<T>(tekst);
        }
    }
}
