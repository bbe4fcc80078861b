/*
 * Shared helpers for WPF views and view models: reading and writing object properties along dotted
 * paths by reflection, turning parameterized PropertyPath strings into plain names, joining depth
 * values into sorted text, and extracting property names from lambda expressions. SetPropertyValue
 * and GetPropertyValue use the same path walk and differ only in what they return on failure and
 * in how they treat a null item or a lone dot. An attached string property lets DataGrid columns
 * carry a sort path.
 */
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.Probes;
using GalaSoft.MvvmLight;
using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace Geolog.Helpers;

internal static class CommonHelpers
{
    public static bool IsInDesignMode => ViewModelBase.IsInDesignModeStatic;

    /// <summary>
    /// Attached string property for DataGrid columns, default null; it is only stored and read
    /// through the accessors below.
    /// </summary>
    public static readonly DependencyProperty SortPropertyPathProperty =
        DependencyProperty.RegisterAttached("SortPropertyPath", typeof(string), typeof(CommonHelpers), new UIPropertyMetadata(null));

    private const char DotChar = '.';

    public static void SetSortPropertyPath(DataGridColumn element, string value)
    {
        element.SetValue(SortPropertyPathProperty, value);
    }

    public static string GetSortPropertyPath(DataGridColumn element)
    {
        return (string)element.GetValue(SortPropertyPathProperty);
    }

    /// <summary>
    /// Walks a dotted path such as "Address.City": each segment is looked up on the current runtime
    /// type, and every segment but the last is read to get the object to descend into, so the final
    /// property is set on that parent object rather than on item. Returns false for a null item, a
    /// null link in the chain, a missing property or a read-only one; a missing property throws
    /// GeologException instead while a debugger is attached.
    /// </summary>
    public static bool SetPropertyValue<T>(string propertyName, T item, object value) where T : class
    {
        if (item == null)
        {
            return false;
        }
        // A lone dot means the item itself, which cannot be assigned through a property, so it is
        // rejected.
        if (propertyName == DotChar.ToString())
        {
            throw new GeologException("Невозможно задавать значение контейнера свойства");
        }
        PropertyInfo property = null;
        var obj = (object)item;
        if (propertyName.Contains(DotChar))
        {
            var strings = propertyName.Split(DotChar);
            var current = item.GetType();
            var numberOfProps = strings.Count();
            for (var i = 0; i < numberOfProps; i++)
            {
                var s = strings[i];
                property = current.GetProperty(s);
                if (property == null)
                {
                    if (Debugger.IsAttached)
                    {
                        throw new GeologException(
                            $"Свойство '{s}' не найдено в типе '{current}'.\n" +
                            $"Полный путь к свойству: '{propertyName}', тип, в котором вёлся поиск: '{item.GetType()}'");
                    }
                    return false;
                }
                if (i != numberOfProps - 1)
                {
                    obj = property.GetValue(obj, null);
                    if (obj == null)
                    {
                        return false;
                    }
                    current = obj.GetType();
                }
            }
        }
        else
        {
            property = item.GetType().GetProperty(propertyName);
        }
        // Only a path without dots can still have a null property here; the dotted branch has
        // already returned on its own misses.
        if (property == null)
        {
            if (Debugger.IsAttached)
            {
                throw new GeologException($"Свойство '{propertyName}' не знайдено в типе '{item.GetType()}'.");
            }
            return false;
        }
        if (!property.CanWrite)
        {
            return false;
        }
        property.SetValue(obj, value);
        return true;
    }

    /// <summary>
    /// Reads a value along the same dotted-path walk as SetPropertyValue, but a null item throws
    /// ArgumentNullException, and a miss or a null intermediate object yields null. Because null is
    /// also a valid property value, a caller cannot tell a failed lookup from a null result.
    /// </summary>
    public static object GetPropertyValue<T>(string propertyName, T item) where T : class
    {
        if (item == null)
        {
            throw new ArgumentNullException(nameof(item));
        }
        // A lone dot returns the item itself, as a binding path of "." refers to its source.
        if (propertyName == DotChar.ToString())
        {
            return item;
        }
        PropertyInfo property = null;
        var obj = (object)item;
        if (propertyName.Contains(DotChar))
        {
            var strings = propertyName.Split(DotChar);
            var current = item.GetType();
            var numberOfProps = strings.Count();
            for (var i = 0; i < numberOfProps; i++)
            {
                var s = strings[i];
                property = current.GetProperty(s);
                if (property == null)
                {
                    if (Debugger.IsAttached)
                    {
                        throw new GeologException($"Свойство '{s}' не найдено в типе '{current}'.\n" +
                            $"Полный путь к свойству: '{propertyName}'. Тип, в котором произведен поиск: '{item.GetType()}'");
                    }
                    return null;
                }
                if (i != numberOfProps - 1)
                {
                    obj = property.GetValue(obj, null);
                    if (obj == null)
                    {
                        return null;
                    }
                    current = obj.GetType();
                }
            }
        }
        else
        {
            property = item.GetType().GetProperty(propertyName);
        }
        if (property == null)
        {
            if (Debugger.IsAttached)
            {
                throw new GeologException($"Свойство '{propertyName}' не знайдено в типе '{item.GetType()}'.");
            }
            return null;
        }
        return property.GetValue(obj, null);
    }

    /// <summary>
    /// Rewrites the path in place to its plain form and then clears the parameters; the clear must
    /// come after the rewrite, which reads them.
    /// </summary>
    internal static void ConvertPath(this PropertyPath path)
    {
        path.Path = GetPropertyPath(path);
        path.PathParameters.Clear();
    }

    internal static string GetPropertyPath(this PropertyPath path)
    {
        if (path.PathParameters.Count == 0)
        {
            return path.Path;
        }
        // Each "(n)" placeholder is replaced by the Name of the parameter at index n; for example,
        // Path "(0).Depth" with parameter property Probe becomes "Probe.Depth". Every parameter
        // must be a PropertyInfo for the cast.
        return path.PathParameters.Cast<PropertyInfo>().Aggregate(path.Path,
            (current, info) => current.Replace(string.Format("({0})", path.PathParameters.IndexOf(info)), info.Name));
    }

    /// <summary>
    /// Sorts ascending and formats with the invariant culture, so the decimal separator is a dot:
    /// {2.5, 1} gives "1; 2.5". An empty sequence gives an empty string.
    /// </summary>
    public static string AggregateDepths(this System.Collections.Generic.IEnumerable<double> depths)
    {
        return string.Join("; ",
           depths.OrderBy(d => d).Select(d => d.ToString(System.Globalization.CultureInfo.InvariantCulture)));
    }

    /// <summary>
    /// Same ordering and "; " separator, but each depth is formatted by
    /// UppvDepthConverter.ToString.
    /// </summary>
    public static string AggregateWaterDepths(this System.Collections.Generic.IEnumerable<double> depths)
    {
        return string.Join("; ",
           depths.OrderBy(d => d).Select(ValueConverters.UppvDepthConverter.ToString));
    }


    /// <summary>
    /// Orders probes by their Depth, then renders each Depth through its InterfaceDepth, joined
    /// with "; ".
    /// </summary>
    public static string AggregateDepths(this System.Collections.Generic.IEnumerable<SoilProbeVM> probes)
    {
        return string.Join("; ",
            probes
            .Select(probe => probe.Depth)
            .OrderBy(d => d)
            .Select(d => d.InterfaceDepth));
    }

    /// <summary>
    /// Accepts a lambda whose body is a property access, possibly wrapped in a conversion; any
    /// other body, such as a method call or a constant, throws ArgumentException, as does an access
    /// to a field.
    /// </summary>
    private static PropertyInfo GetPropertyInfoFromExpression(LambdaExpression expression)
    {
        var unaryExpression = expression.Body as UnaryExpression;

        // используем UnaryExpression, если стоимовое значение свойства - не объект. По факту будет инт/дабл/боль
        var memberExpression = unaryExpression == null
            ? expression.Body as MemberExpression
            : unaryExpression.Operand as MemberExpression;
        if (memberExpression == null)
        {
            throw new ArgumentException($"Cant get member access expression from '{expression}'. Please provide a lambda expression like 'n => n.PropertyName'");
        }

        var property = memberExpression.Member as PropertyInfo;
        if (property == null)
        {
            throw new ArgumentException($"Expression '{expression}' refers to a field, not a property.");
        }
        return property;
    }

    /// <summary>
    /// Возвращает название запрошенного свойства
    /// </summary>
    /// <param name="expression"></param>
    /// <returns></returns>
    public static string GetInstancePropertyName(Expression<Func<object>> expression)
    {
        return GetPropertyInfoFromExpression(expression).Name;
    }

    /// <summary>
    /// Retrieves the property name from the property using compile safe lambdas: O.GetPropertyName(o => o.Property);
    /// </summary>
    /// <typeparam name="TSource">The source object</typeparam>
    /// <param name="propertyLambda">The Property expression</param>
    /// <returns>PropertyName</returns>
    /// <exception cref="System.Data.NoNullAllowedException">if the reflected type is null</exception>
    /// <exception cref="ArgumentException">if the expression does not match the required type or is no property</exception>
    public static string GetTypePropertyName<TSource>(Expression<Func<TSource, object>> propertyLambda)
    {
        // The property's ReflectedType must be TSource itself or a base class of it; a property
        // reached on another type throws ArgumentException, and a missing ReflectedType throws
        // NoNullAllowedException.
        PropertyInfo prop = GetPropertyInfoFromExpression(propertyLambda);
        if (prop.ReflectedType == null)
        {
            throw new System.Data.NoNullAllowedException();
        }

        Type type = typeof(TSource);
        if (type != prop.ReflectedType && !type.IsSubclassOf(prop.ReflectedType))
        {
            throw new ArgumentException($"Expresion '{propertyLambda}' refers to a property that is not from type {type}.");
        }
        return prop.Name;
    }
}
