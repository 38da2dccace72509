/*
 * Offers the known collation names as a suggested drop-down list to type-descriptor consumers,
 * while still letting any other string be typed in.
 */
using System.ComponentModel;

namespace SelsaRen.Build.Core.Enums
{
    internal class CollationTypeConverter : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Collation.GetKnownCollations());
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
