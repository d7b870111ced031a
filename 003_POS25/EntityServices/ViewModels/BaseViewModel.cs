using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// The base of the view models: raises PropertyChanged for the screens that bind to it, and fills a view model from the
    /// entity or view model it is built from (each readable property of the source sets the writable property of the same name).
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> _properties = new ConcurrentDictionary<Type, PropertyInfo[]>();

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private static PropertyInfo[] PropertiesOf(Type type)
        {
            return _properties.GetOrAdd(type, t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).ToArray());
        }

        /// <summary>Copies the source's values into the properties of the same name; values that do not fit the property's type are left out.</summary>
        protected void CopyFrom(object source)
        {
            if (source == null || source is string || source.GetType().IsPrimitive)
                return;
            // A property hidden by a derived one of the same name (WorkOrderProductViewModel.WorkOrderId) is left out.
            var targets = PropertiesOf(GetType()).Where(p => p.CanWrite).GroupBy(p => p.Name)
                .ToDictionary(g => g.Key, g => g.First(p => !g.Any(o => o.DeclaringType.IsSubclassOf(p.DeclaringType))));
            foreach (var property in PropertiesOf(source.GetType()))
            {
                if (!property.CanRead || !targets.TryGetValue(property.Name, out var target) || property.DeclaringType == typeof(System.Data.DataRow))
                    continue;
                object value;
                try
                {
                    value = property.GetValue(source);
                }
                catch (TargetInvocationException)
                {
                    continue;
                }
                Set(target, value);
            }
        }

        /// <summary>Sets the named property to the value, converted to the property's type where it can be.</summary>
        protected void Set(string propertyName, object value)
        {
            var target = GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (target != null && target.CanWrite)
                Set(target, value);
        }

        private void Set(PropertyInfo target, object value)
        {
            var type = Nullable.GetUnderlyingType(target.PropertyType) ?? target.PropertyType;
            if (value == null || value is DBNull)
            {
                if (!target.PropertyType.IsValueType || Nullable.GetUnderlyingType(target.PropertyType) != null)
                    target.SetValue(this, null);
                return;
            }
            if (!type.IsInstanceOfType(value))
            {
                if (!(value is IConvertible) || !typeof(IConvertible).IsAssignableFrom(type))
                    return;
                try
                {
                    value = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
                }
                catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
                {
                    return;
                }
            }
            target.SetValue(this, value);
        }
    }
}
