/*
 * A StringWriter that reports UTF-8 as its encoding, while the text itself still accumulates in
 * memory as a string.
 */
using System;
using System.IO;
using System.Text;

namespace ObriZa
{
    public class Utf8StringWriter : StringWriter
    {
        public Utf8StringWriter() { }

        public Utf8StringWriter(StringBuilder sb) : base(sb) { }

        public Utf8StringWriter(IFormatProvider formatProvider) : base(formatProvider) { }

        public Utf8StringWriter(StringBuilder sb, IFormatProvider formatProvider) : base(sb, formatProvider) { }

        /// <summary>
        /// The base StringWriter reports UTF-16, so writers that read this property, such as
        /// XmlWriter, would declare that encoding.
        /// </summary>
        public override Encoding Encoding => Encoding.UTF8;
    }
}
