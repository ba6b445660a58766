using System.ComponentModel;

/// <summary>
/// Cached PropertyChanged arguments for ActivationViewModel's properties.
/// </summary>
internal static class PropertyChangedArgsCache
{
    internal static readonly PropertyChangedEventArgs ChangedArgs01 = new PropertyChangedEventArgs("IsEnableUnbindBtn");
    internal static readonly PropertyChangedEventArgs ChangedArgs02 = new PropertyChangedEventArgs("ActiveCode");
    internal static readonly PropertyChangedEventArgs ChangedArgs03 = new PropertyChangedEventArgs("IsActivating");
    internal static readonly PropertyChangedEventArgs ChangedArgs04 = new PropertyChangedEventArgs("LicenseStatus");
    internal static readonly PropertyChangedEventArgs ChangedArgs05 = new PropertyChangedEventArgs("ExpirationDate");
    internal static readonly PropertyChangedEventArgs ChangedArgs06 = new PropertyChangedEventArgs("RemainingRebinds");
}
