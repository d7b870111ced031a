/*
 * Gives the property grid a fixed dropdown of provider types and turns a typed name back into the
 * matching provider.
 */
using System;
using System.ComponentModel;
using System.Linq;
using EntityServices.Services;

namespace POS2_5.EpsClasses
{
    /// <summary>
    /// Lets a property grid offer a dropdown of the providers that EpsProviderFilterService lists.
    /// </summary>
    public class EpsProviderConverter : TypeConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Queries a new service on every call, so the list reflects the providers at the
            // moment the dropdown opens.
            return new StandardValuesCollection(new EpsProviderFilterService().GetProviderTypes().ToList());
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning true limits the grid to these values, with no free typing.
            return true;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string name)
            {
                // Matches the exact, case-sensitive Name, and an unknown name gives null rather
                // than an error.
                return new EpsProviderFilterService().GetProviderTypes().FirstOrDefault(x => x.Name == name);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
