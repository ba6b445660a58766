using System;
using System.Linq;
using System.Reflection;
using Xunit;

[assembly: ProductVersion("2024-06-01")]

public class LicenseRuleChainTests
{
    private static readonly DateTime BuildDate = new DateTime(2024, 6, 1);

    private sealed class Package : IPackageInfo
    {
        private readonly DateTime date;
        private readonly string[] names;

        public Package(DateTime date, params string[] names)
        {
            this.date = date;
            this.names = names;
        }

        public DateTime GetDate() => date;

        public bool HasName(string name) => names.Contains(name);

        public LicenseEdition GetEdition() => LicenseEdition.Standard;
    }

    private static string[] FailedNames(IPackageInfo package, Func<IFilterChain, ILicenseEntriesSource> rules)
    {
        return rules(package.CreateChain()).GetEntries().Select(entry => entry.Name).ToArray();
    }

    [Fact]
    public void DateRulesPassOnlyStrictlyLaterPackages()
    {
        Assembly[] assemblies = { typeof(LicenseRuleChainTests).Assembly };

        Assert.Empty(FailedNames(new Package(BuildDate.AddDays(1)), chain => chain.FilterNewerThan(BuildDate).GetLicenseSet().FilterByAssemblies(assemblies)));
        Assert.Equal(new[] { "-319201184", "-319201184" }, FailedNames(new Package(BuildDate), chain => chain.FilterNewerThan(BuildDate).GetLicenseSet().FilterByAssemblies(assemblies)));
    }

    [Fact]
    public void NameRuleFailsWithoutNameUnlessItsPredicateSkipsIt()
    {
        Package package = new Package(BuildDate, "other");

        Assert.Equal(new[] { "-319201046" }, FailedNames(package, chain => chain.FilterByName("pro")));
        Assert.Empty(FailedNames(package, chain => chain.FilterByName("other")));
        Assert.Empty(FailedNames(package, chain => chain.FilterByName("pro").FindLicenses(p => p.GetEdition() == LicenseEdition.Trial)));
        Assert.Equal(new[] { "-319201046" }, FailedNames(package, chain => chain.FilterByName("pro").FindLicenses(p => p.GetEdition() == LicenseEdition.Standard)));
    }

    [Fact]
    public void RuleWithoutEntryReportsGenericEntry()
    {
        ILicenseAttribute entry = Assert.Single(new Package(BuildDate).CreateChain().WithFilter(p => false, null!).GetEntries());

        Assert.IsType<FallbackEntry>(entry);
        Assert.Equal("-319200940", entry.Name);
    }
}
