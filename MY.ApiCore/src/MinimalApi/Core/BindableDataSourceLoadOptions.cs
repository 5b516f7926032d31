/*
 * Lets minimal API handlers take DevExtreme load options as a parameter: the static BindAsync
 * parses the filtering, sorting and paging keys from the query string into a new instance.
 */
using DevExtreme.AspNet.Data.Helpers;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;

namespace MY.ApiCore.MinimalApi.Core;

public class BindableDataSourceLoadOptions : DevExtreme.AspNet.Mvc.DataSourceLoadOptions
{
    public static ValueTask<BindableDataSourceLoadOptions> BindAsync(HttpContext httpContext)
    {
        var loadOptions = new BindableDataSourceLoadOptions();
        DataSourceLoadOptionsParser.Parse(loadOptions, key => (string)httpContext.Request.Query[key]);
        return ValueTask.FromResult(loadOptions);
    }
}
