/*
 * Builds a display string by passing each space-separated word of the base ToString through the
 * language module's general lookup, keeping the word when the lookup throws or returns empty.
 */
using System;
using System.Linq;
using BelvaRix;

namespace ValbeVel
{
    public class VertaalbaarKeyValueComb<T, N> : KeyValueComb<T, N>
    {
        protected VertaalbaarKeyValueComb()
            : base()
        {
        }

        public VertaalbaarKeyValueComb(T key, N value)
            : base(key, value)
        {
        }

        public override string ToString()
        {
            string s = base.ToString();
            string[] sarr = s.Split(new string[] { " " }, StringSplitOptions.None);
            for (int i = 0; i < sarr.Length; i++)
            {
                try
                {
                    // Words of two or fewer characters are never looked up; in "A to B" none are.
                    if (sarr[i].Length > 2)
                    {
                        string t = Taalmodule.GetInstance().Algemeen(sarr[i]);
                        if (!string.IsNullOrEmpty(t))
                        {
                            sarr[i] = t;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // Splitting with StringSplitOptions.None keeps empty entries, so repeated spaces
            // survive the rejoin.
            return string.Join(" ", sarr);
        }
    }
}
