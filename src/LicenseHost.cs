internal sealed class LicenseHost : ILicenseManager {
    private static readonly string _valueOne;
    private static readonly string _valueTwo;
    private static readonly string _valueThree;
    private App.Installer.LicenseStatus _status;

    public LicenseHost() {
    }

    static LicenseHost() {
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "69", null);
    }

    App.Installer.LicenseStatus ILicenseManager.GetStatus() {
        return _status;
    }

    public string GetKeyText() {
        object[] args = new object[1];
        args[0] = this;
        return (string)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "125", args);
    }

    public IPackageInfo GetLicense() {
        object[] args = new object[1];
        args[0] = this;
        return (IPackageInfo)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "186", args);
    }

    public System.Collections.Generic.List<ILicenseAttribute> GetAttributes(IPackageInfo package) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = package;
        return (System.Collections.Generic.List<ILicenseAttribute>)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "147", args);
    }

    public App.Installer.LicenseStatus Validate(IPackageInfo package) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = package;
        return (App.Installer.LicenseStatus)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "75", args);
    }

    public void SetActivationKey(string key) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = key;
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "26", args);
    }

    public bool IsBound(IPackageInfo package) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = package;
        return (bool)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "147", args);
    }

    public string ComputeChecksum(string text) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = text;
        return (string)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "74", args);
    }

    private string EncodeKey(string text) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = text;
        return (string)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "39", args);
    }

    public bool IsExpired() {
        object[] args = new object[1];
        args[0] = this;
        return (bool)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "22", args);
    }

    public bool CheckLicense(IPackageInfo package) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = package;
        return (bool)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "152", args);
    }

    public App.Installer.LicenseStatus Validate() {
        object[] args = new object[1];
        args[0] = this;
        return (App.Installer.LicenseStatus)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "52", args);
    }

    public bool IsHardwareBound() {
        object[] args = new object[1];
        args[0] = this;
        return (bool)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "8", args);
    }

    private void StoreKey(string key) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = key;
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "91", args);
    }

    private string LoadStoredKey() {
        object[] args = new object[1];
        args[0] = this;
        return (string)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "70", args);
    }

    private string GetKeyText(string text) {
        object[] args = new object[2];
        args[0] = this;
        args[1] = text;
        return (string)ResourceLoader.GetDispatcher().Invoke(ResourceLoader.OpenResourceStream(), "7", args);
    }

    private void ClearKey() {
        object[] args = new object[1];
        args[0] = this;
        ResourceLoader.GetDispatcher().Execute(ResourceLoader.OpenResourceStream(), "3", args);
    }

    [System.Serializable]
    private sealed class FilterCache {
        public static System.Predicate<IPackageInfo> StandardLicenseFilter;
        public static System.Func<ILicenseAttribute, bool> TagFilterOne;
        public static System.Func<ILicenseAttribute, bool> TagFilterTwo;
        public static System.Predicate<IPackageInfo> StandardLicenseFilterAlt;
        public static System.Func<ILicenseAttribute, bool> TagFilterThree;
        public static System.Func<ILicenseAttribute, bool> TagFilterFour;
        public static readonly LicenseHost.FilterCache Instance = new LicenseHost.FilterCache();

        public FilterCache() {
        }

        internal bool IsStandardLicense(IPackageInfo package) {
            return package.GetEdition() == LicenseEdition.Standard;
        }

        internal bool HasTagOne(ILicenseAttribute attribute) {
            return attribute.Name.Contains(StringCache.GetString(-319199859));
        }

        internal bool HasTagTwo(ILicenseAttribute attribute) {
            return attribute.Name.Contains(StringCache.GetString(-319199845));
        }

        internal bool IsStandardLicenseAlt(IPackageInfo package) {
            return package.GetEdition() == LicenseEdition.Standard;
        }

        internal bool HasTagThree(ILicenseAttribute attribute) {
            return attribute.Name.Contains(StringCache.GetString(-319199859));
        }

        internal bool HasTagFour(ILicenseAttribute attribute) {
            return attribute.Name.Contains(StringCache.GetString(-319199845));
        }
    }
}
