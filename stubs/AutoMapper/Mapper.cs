// Stand-in for AutoMapper's old static API (Mapper.CreateMap / Map / Initialize), which no served
// AutoMapper version has: only the members the project calls. A map copies the properties that
// source and destination share by name, mapping nested types and lists through their own maps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace AutoMapper
{
    public static class Mapper
    {
        private static readonly object locker = new object();
        private static HashSet<Tuple<Type, Type>> maps = new HashSet<Tuple<Type, Type>>();

        /// <summary>
        /// Drops every map made so far and lets the action make the new ones.
        /// </summary>
        public static void Initialize(Action<IConfiguration> action)
        {
            var configuration = new Configuration();
            action(configuration);
            lock (locker)
                maps = configuration.Maps;
        }

        /// <summary>
        /// Returns nothing here, so no member options such as ForMember can follow; AutoMapper's
        /// CreateMap returns an expression for them.
        /// </summary>
        public static void CreateMap<TSource, TDestination>()
        {
            lock (locker)
                maps.Add(Tuple.Create(typeof(TSource), typeof(TDestination)));
        }

        /// <summary>
        /// Maps source to a new TDestination. Lists map element by element. As with AutoMapper, a
        /// pair of types that has no map throws.
        /// </summary>
        public static TDestination Map<TSource, TDestination>(TSource source)
        {
            return (TDestination)Map(source, typeof(TSource), typeof(TDestination));
        }

        private static bool HasMap(Type source, Type destination)
        {
            lock (locker)
                return maps.Contains(Tuple.Create(source, destination));
        }

        private static object Map(object source, Type sourceType, Type destinationType)
        {
            Type sourceElement = ElementType(sourceType), destinationElement = ElementType(destinationType);
            if (sourceElement != null && destinationElement != null)
            {
                // A null list maps to null here; AutoMapper gives an empty list by default.
                if (source == null)
                    return null;
                var items = ((IEnumerable)source).Cast<object>().Select(item => MapValue(item, sourceElement, destinationElement)).ToList();
                if (destinationType.IsArray)
                {
                    Array array = Array.CreateInstance(destinationElement, items.Count);
                    for (int i = 0; i < items.Count; i++)
                        array.SetValue(items[i], i);
                    return array;
                }
                var list = (IList)Activator.CreateInstance(destinationType.IsInterface ? typeof(List<>).MakeGenericType(destinationElement) : destinationType);
                foreach (var item in items)
                    list.Add(item);
                return list;
            }
            if (!HasMap(sourceType, destinationType))
                throw new InvalidOperationException("Missing type map configuration: " + sourceType.FullName + " -> " + destinationType.FullName);
            if (source == null)
                return null;

            object destination = Activator.CreateInstance(destinationType);
            foreach (PropertyInfo destinationProperty in destinationType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Only an exact name match copies here; AutoMapper also flattens, filling
                // CustomerName from Customer.Name.
                PropertyInfo sourceProperty = sourceType.GetProperty(destinationProperty.Name, BindingFlags.Public | BindingFlags.Instance);
                if (sourceProperty == null || !sourceProperty.CanRead || !destinationProperty.CanWrite
                    || sourceProperty.GetIndexParameters().Length > 0 || destinationProperty.GetIndexParameters().Length > 0)
                    continue;
                object value = sourceProperty.GetValue(source, null);
                if (TryConvert(value, sourceProperty.PropertyType, destinationProperty.PropertyType, out object converted))
                    destinationProperty.SetValue(destination, converted, null);
            }
            return destination;
        }

        private static object MapValue(object value, Type sourceType, Type destinationType)
        {
            if (TryConvert(value, sourceType, destinationType, out object converted))
                return converted;
            return Map(value, value == null ? sourceType : value.GetType(), destinationType);
        }

        /// <summary>
        /// Assignable values copy as they are; types with a map, and lists of mapped, assignable or
        /// simple elements, are mapped; enums, nullables and simple values convert. Anything else
        /// is left out, as is a value that does not convert.
        /// </summary>
        private static bool TryConvert(object value, Type sourceType, Type destinationType, out object converted)
        {
            converted = null;
            if (value == null)
                return !destinationType.IsValueType || Nullable.GetUnderlyingType(destinationType) != null;
            Type valueType = value.GetType();
            if (destinationType.IsAssignableFrom(valueType))
            {
                converted = value;
                return true;
            }
            if (HasMap(valueType, destinationType) || HasMap(sourceType, destinationType))
            {
                converted = Map(value, HasMap(valueType, destinationType) ? valueType : sourceType, destinationType);
                return true;
            }
            Type sourceElement = ElementType(valueType), destinationElement = ElementType(destinationType);
            if (sourceElement != null && destinationElement != null)
            {
                if (!destinationElement.IsAssignableFrom(sourceElement) && !HasMap(sourceElement, destinationElement)
                    && !(IsSimple(sourceElement) && IsSimple(destinationElement)))
                    return false;
                converted = Map(value, valueType, destinationType);
                return true;
            }
            Type target = Nullable.GetUnderlyingType(destinationType) ?? destinationType;
            if (!IsSimple(valueType) || !IsSimple(target))
                return false;
            try
            {
                if (target.IsEnum)
                    converted = value is string ? Enum.Parse(target, (string)value, true) : Enum.ToObject(target, value);
                else if (target == typeof(string))
                    converted = value.ToString();
                else
                    converted = Convert.ChangeType(value, target);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
        }

        private static Type ElementType(Type type)
        {
            if (type == typeof(string))
                return null;
            if (type.IsArray)
                return type.GetElementType();
            Type enumerable = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                ? type : type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable == null ? null : enumerable.GetGenericArguments()[0];
        }

        private class Configuration : IConfiguration
        {
            public readonly HashSet<Tuple<Type, Type>> Maps = new HashSet<Tuple<Type, Type>>();

            public void CreateMap<TSource, TDestination>()
            {
                Maps.Add(Tuple.Create(typeof(TSource), typeof(TDestination)));
            }
        }
    }

    /// <summary>
    /// What Mapper.Initialize hands its action.
    /// </summary>
    public interface IConfiguration
    {
        void CreateMap<TSource, TDestination>();
    }
}
