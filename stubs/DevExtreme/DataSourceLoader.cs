// Stand-in for DevExtreme.AspNet.Data (not served here): only the members that MY.ApiCore calls. The grid's
// filter, sort, skip/take and total count are applied to the IQueryable through System.Linq.Dynamic.Core.
using System.Collections;
using System.Globalization;
using System.Linq.Dynamic.Core;
using System.Reflection;
using DevExtreme.AspNet.Data.ResponseModel;

namespace DevExtreme.AspNet.Data
{
    public class SortingInfo
    {
        public string Selector { get; set; }
        public bool Desc { get; set; }
    }

    /// <summary>What a grid asks for: a filter in the grid's array form, sorting, paging and the total count.</summary>
    public class DataSourceLoadOptionsBase
    {
        public int Skip { get; set; }
        public int Take { get; set; }
        public bool RequireTotalCount { get; set; }
        public SortingInfo[] Sort { get; set; }

        /// <summary>["field", "op", value], ["field", value], [cond, "and"|"or", cond, ...] or ["!", cond].</summary>
        public IList Filter { get; set; }
    }

    public static class DataSourceLoader
    {
        /// <summary>
        /// Unlike DevExtreme.AspNet.Data, this stub ignores grouping and summaries, so GroupCount
        /// always stays -1 and Summary stays null.
        /// </summary>
        public static LoadResult Load<T>(IEnumerable<T> source, DataSourceLoadOptionsBase options)
        {
            var query = source.AsQueryable();
            var result = new LoadResult();
            if (options?.Filter is { Count: > 0 })
            {
                var arguments = new List<object>();
                query = query.Where(FilterExpression(typeof(T), options.Filter, arguments), arguments.ToArray());
            }

            if (options?.RequireTotalCount == true)
                result.TotalCount = query.Count();

            if (options?.Sort is { Length: > 0 })
                query = query.OrderBy(string.Join(", ", options.Sort.Select(s => Member(typeof(T), s.Selector).Path + (s.Desc ? " desc" : ""))));
            if (options?.Skip > 0)
                query = query.Skip(options.Skip);
            if (options?.Take > 0)
                query = query.Take(options.Take);

            result.Data = query.ToList();
            return result;
        }

        public static Task<LoadResult> LoadAsync<T>(IEnumerable<T> source, DataSourceLoadOptionsBase options, CancellationToken cancellationToken = default)
        {
            // This runs Load synchronously and ignores cancellationToken, whereas the library's
            // LoadAsync can run the query asynchronously and observe cancellation.
            return Task.FromResult(Load(source, options));
        }

        private static string FilterExpression(Type type, IList filter, List<object> arguments)
        {
            if (filter[0] is "!")
                return "!(" + FilterExpression(type, (IList)filter[1], arguments) + ")";

            if (filter[0] is IList)
            {
                var parts = new List<string>();
                foreach (var item in filter)
                    parts.Add(item is IList condition ? "(" + FilterExpression(type, condition, arguments) + ")" : item.ToString() == "or" ? "||" : "&&");
                // Conditions written side by side without an operator are joined with "and".
                for (var i = parts.Count - 1; i > 0; i--)
                    if (parts[i] is not ("||" or "&&") && parts[i - 1] is not ("||" or "&&"))
                        parts.Insert(i, "&&");
                return string.Join(" ", parts);
            }

            var (path, memberType) = Member(type, (string)filter[0]);
            var operation = filter.Count == 2 ? "=" : ((string)filter[1]).ToLowerInvariant();
            var value = ConvertValue(filter[filter.Count - 1], operation is "contains" or "notcontains" or "startswith" or "endswith" ? typeof(string) : memberType);
            var argument = "@" + arguments.Count;
            arguments.Add(value);
            return operation switch
            {
                "=" => $"{path} == {argument}",
                "<>" => $"{path} != {argument}",
                ">" or ">=" or "<" or "<=" => $"{path} {operation} {argument}",
                "contains" => $"{path}.Contains({argument})",
                "notcontains" => $"!{path}.Contains({argument})",
                "startswith" => $"{path}.StartsWith({argument})",
                "endswith" => $"{path}.EndsWith({argument})",
                _ => throw new ArgumentException($"Unknown filter operation '{operation}'")
            };
        }

        /// <summary>The property path as declared (the grid sends names in any case) and the type it ends in.</summary>
        private static (string Path, Type Type) Member(Type type, string selector)
        {
            var names = new List<string>();
            foreach (var name in selector.Split('.'))
            {
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
                               ?? throw new ArgumentException($"{type.Name} has no member '{name}'");
                names.Add(property.Name);
                type = property.PropertyType;
            }

            return (string.Join(".", names), type);
        }

        private static object ConvertValue(object value, Type type)
        {
            if (value == null)
                return null;

            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum)
                return value is string name ? Enum.Parse(type, name, true) : Enum.ToObject(type, Convert.ToInt64(value));
            if (type == typeof(DateTime) && value is string text)
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(Guid))
                return Guid.Parse(value.ToString());
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}

namespace DevExtreme.AspNet.Data.ResponseModel
{
    public class LoadResult
    {
        public IEnumerable Data { get; set; }
        public int TotalCount { get; set; } = -1;
        public int GroupCount { get; set; } = -1;
        public object[] Summary { get; set; }
    }
}

namespace DevExtreme.AspNet.Data.Helpers
{
    using System.Text.Json;

    public static class DataSourceLoadOptionsParser
    {
        /// <summary>Fills the options from the grid's query-string keys, read through getter.</summary>
        public static void Parse(DataSourceLoadOptionsBase loadOptions, Func<string, string> getter)
        {
            if (int.TryParse(getter("skip"), out var skip))
                loadOptions.Skip = skip;
            if (int.TryParse(getter("take"), out var take))
                loadOptions.Take = take;
            if (bool.TryParse(getter("requireTotalCount"), out var requireTotalCount))
                loadOptions.RequireTotalCount = requireTotalCount;

            var sort = getter("sort");
            if (!string.IsNullOrEmpty(sort))
                loadOptions.Sort = JsonSerializer.Deserialize<SortingInfo[]>(sort, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

            var filter = getter("filter");
            if (!string.IsNullOrEmpty(filter))
                loadOptions.Filter = JsonSerializer.Deserialize<List<JsonElement>>(filter).Select(ToFilterItem).ToList();
        }

        private static object ToFilterItem(JsonElement element)
        {
            return element.ValueKind switch
            {
                JsonValueKind.Array => element.EnumerateArray().Select(ToFilterItem).ToList(),
                JsonValueKind.String => element.GetString(),
                JsonValueKind.Number => element.GetDecimal(),
                JsonValueKind.True => true,
                JsonValueKind.False => false,
                _ => null
            };
        }
    }
}

namespace DevExtreme.AspNet.Mvc
{
    public class DataSourceLoadOptions : Data.DataSourceLoadOptionsBase
    {
    }
}
