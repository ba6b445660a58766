/*
 * Holds the filter rules for one package and reports the license attributes of the rules that
 * fail. Rules are built one at a time: BeginItem makes a pending rule and CommitItem moves it into
 * the list.
 */
using System;
using System.Collections.Generic;

internal sealed class FilterChain : IFilterChain, IHiddenMarker, IFilterResult, ILicenseFinder, IPredicateChain, ILicenseSource, ILicenseEntriesSource
{
    private readonly List<ILicenseFilter> filters;
    private ILicenseFilter currentFilter;
    private readonly IPackageInfo package;

    public FilterChain(IPackageInfo package)
    {
        this.package = package;
        filters = new List<ILicenseFilter>();
    }

    /// <summary>
    /// Starting a new rule before a commit drops the pending one.
    /// </summary>
    public ILicenseFilter BeginItem()
    {
        return currentFilter = new FilterRule();
    }

    public void CommitItem()
    {
        if (currentFilter == null)
            return;

        filters.Add(currentFilter);
        currentFilter = null;
    }

    public IPredicateChain FindLicenses(Predicate<IPackageInfo> predicate)
    {
        // Needs a pending rule from BeginItem, since currentFilter is dereferenced unchecked.
        currentFilter.SetFallbackFilter(predicate);
        return this;
    }

    public IFilterChain GetLicenseSet()
    {
        CommitItem();
        return this;
    }

    public IEnumerable<ILicenseAttribute> GetEntries()
    {
        // GetEntries is an iterator, so this commit runs on first enumeration, not at the call.
        CommitItem();

        foreach (var filter in filters)
        {
            // A fallback filter acts as a gate: when it is set and false, the rule yields nothing.
            if (filter.GetFallbackFilter() != null && !filter.GetFallbackFilter()(package))
                continue;

            if (filter.GetFilter()(package))
                continue;

            yield return filter.GetDefaultAttribute()
                ?? new FallbackEntry { Name = StringCache.GetString(-319200940) };
        }
    }

    Type IHiddenMarker.GetMarkerType()
    {
        return GetType();
    }
}
