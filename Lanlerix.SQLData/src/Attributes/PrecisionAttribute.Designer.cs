namespace Lanlerix.SQLData.Attributes
{
    using System;
    using System.Data.Entity;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class PrecisionAttribute : Attribute
    {
        public PrecisionAttribute(byte precision, byte scale)
        {
            this.Precision = precision;
            this.Scale = scale;
        }

        public static void ConfigureModelBuilder(DbModelBuilder modelBuilder)
        {
            modelBuilder.Properties().Where(delegate (PropertyInfo x) {
                return x.GetCustomAttributes(false).OfType<PrecisionAttribute>().Any<PrecisionAttribute>();
            }).Configure(c => c.HasPrecision(c.ClrPropertyInfo.GetCustomAttributes(false).OfType<PrecisionAttribute>().First<PrecisionAttribute>().Precision, c.ClrPropertyInfo.GetCustomAttributes(false).OfType<PrecisionAttribute>().First<PrecisionAttribute>().Scale));
        }

        public byte Precision { get; set; }

        public byte Scale { get; set; }
    }
}
