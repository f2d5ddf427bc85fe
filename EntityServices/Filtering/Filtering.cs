using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using EntityServices.Filtering.Services;

namespace EntityServices.Filtering
{
    /// <summary>
    /// An id and name pair offered as a lookup value in the property grid.
    /// </summary>
    public class FilterTypeBase
    {
        public long Id { get; set; }

        /// <summary>
        /// The id as a nullable value, for nullable columns.
        /// </summary>
        public long? Id_Nullable => Id;

        public string Name { get; set; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// Base of the objects edited in a property grid.
    /// </summary>
    public abstract class BaseFilterProperties
    {
    }
}

namespace EntityServices.Filtering.Services
{
    /// <summary>
    /// The employees offered by <see cref="Converters.EmployeeNameConverter"/>.
    /// </summary>
    public static class EmployeeNameService
    {
        private static List<FilterTypeBase> _list = new List<FilterTypeBase>();

        public static void SetFilterList(List<FilterTypeBase> list) => _list = list ?? new List<FilterTypeBase>();

        public static List<FilterTypeBase> GetFilterList() => _list;
    }

    /// <summary>
    /// The hours offered by <see cref="Converters.HourFilterConverter"/>.
    /// </summary>
    public static class HourFilterService
    {
        private static List<FilterTypeBase> _list = new List<FilterTypeBase>();

        public static void SetFilterList(List<FilterTypeBase> list) => _list = list ?? new List<FilterTypeBase>();

        public static List<FilterTypeBase> GetFilterList() => _list;
    }
}

namespace EntityServices.Filtering.Converters
{
    /// <summary>
    /// Offers a list of <see cref="FilterTypeBase"/> values in the property grid, shown and typed by name.
    /// </summary>
    public abstract class FilterListConverter : TypeConverter
    {
        protected abstract List<FilterTypeBase> List { get; }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => new StandardValuesCollection(List);

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            value is string name ? List.FirstOrDefault(f => f.Name == name) : base.ConvertFrom(context, culture, value);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) =>
            destinationType == typeof(string) ? (value as FilterTypeBase)?.Name ?? string.Empty : base.ConvertTo(context, culture, value, destinationType);
    }

    /// <summary>
    /// The employee lookup of the property grid.
    /// </summary>
    public class EmployeeNameConverter : FilterListConverter
    {
        protected override List<FilterTypeBase> List => EmployeeNameService.GetFilterList();
    }

    /// <summary>
    /// The hour lookup of the property grid.
    /// </summary>
    public class HourFilterConverter : FilterListConverter
    {
        protected override List<FilterTypeBase> List => HourFilterService.GetFilterList();
    }
}
