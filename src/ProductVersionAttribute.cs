using System;
using System.Globalization;

/// <summary>
/// Assembly attribute carrying a date, read by ChainExtensions.FilterByAssemblies.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly)]
internal sealed class ProductVersionAttribute : Attribute
{
    private readonly DateTime date;

    public ProductVersionAttribute(string date)
    {
        this.date = DateTime.Parse(date, CultureInfo.InvariantCulture);
    }

    public DateTime GetDate()
    {
        return date;
    }
}
