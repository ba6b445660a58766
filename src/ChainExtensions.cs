/*
 * Fluent extension methods that add filter rules to a chain for one package. Each Filter or With
 * method casts the chain to FilterChain, opens a rule with BeginItem and sets its predicate and
 * default attribute. It then returns the same object as IFilterResult. The chain must come from
 * CreateChain, because the as cast yields null for any other IFilterChain.
 */
using System;
using System.Linq;
using System.Reflection;

internal static class ChainExtensions
{
    public static IFilterChain CreateChain(this IPackageInfo package)
    {
        return new FilterChain(package);
    }

    public static IFilterResult FilterNewerThan(this IFilterChain chain)
    {
        // Uses the current local time as the threshold.
        return FilterNewerThan(chain, DateTime.Now);
    }

    public static IFilterResult FilterNewerThan(this IFilterChain chain, DateTime threshold)
    {
        var filterChain = chain as FilterChain;
        var rule = filterChain.BeginItem();
        // True only for dates strictly after the threshold. FilterChain.GetEntries reports a rule
        // only when its predicate is false.
        rule.SetFilter(package => package.GetDate() > threshold);
        rule.SetDefaultAttribute(new SimpleEntry
        {
            Name = StringCache.GetString(-319201184),
            Value = StringCache.GetString(-319201202)
        });
        return filterChain;
    }

    public static IFilterResult FilterByAssemblies(this IFilterChain chain, Assembly[] assemblies)
    {
        var filterChain = chain as FilterChain;
        var rule = filterChain.BeginItem();
        // True when each ProductVersionAttribute date on every assembly is earlier than the
        // package date. An empty array or assemblies with no such attribute also pass.
        rule.SetFilter(package => assemblies.All(assembly =>
            assembly.GetCustomAttributes(typeof(ProductVersionAttribute), false)
                .Cast<ProductVersionAttribute>()
                .All(attribute => attribute.GetDate() < package.GetDate())));
        rule.SetDefaultAttribute(new SimpleEntry
        {
            Name = StringCache.GetString(-319201184),
            Value = StringCache.GetString(-319201202)
        });
        return filterChain;
    }

    public static IFilterResult WithFilter(this IFilterChain chain, Predicate<IPackageInfo> predicate, ILicenseAttribute attribute)
    {
        var filterChain = chain as FilterChain;
        var rule = filterChain.BeginItem();
        rule.SetFilter(predicate);
        // A null attribute makes GetEntries yield a FallbackEntry for this rule instead.
        rule.SetDefaultAttribute(attribute);
        return filterChain;
    }

    public static IFilterResult FilterByName(this IFilterChain chain, string name)
    {
        var filterChain = chain as FilterChain;
        var rule = filterChain.BeginItem();
        rule.SetFilter(package => package.HasName(name));
        rule.SetDefaultAttribute(new TextEntry
        {
            Name = StringCache.GetString(-319201046),
            Value = StringCache.GetString(-319201068)
        });
        return filterChain;
    }
}
