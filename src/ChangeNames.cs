using System.ComponentModel;

/// <summary>
/// Cached PropertyChanging arguments for ActivationViewModel's properties.
/// </summary>
internal static class ChangeNames
{
    internal static readonly PropertyChangingEventArgs ChangingArgs01 = new PropertyChangingEventArgs("IsEnableUnbindBtn");
    internal static readonly PropertyChangingEventArgs ChangingArgs02 = new PropertyChangingEventArgs("ActiveCode");
    internal static readonly PropertyChangingEventArgs ChangingArgs03 = new PropertyChangingEventArgs("IsActivating");
    internal static readonly PropertyChangingEventArgs ChangingArgs04 = new PropertyChangingEventArgs("LicenseStatus");
    internal static readonly PropertyChangingEventArgs ChangingArgs05 = new PropertyChangingEventArgs("ExpirationDate");
    internal static readonly PropertyChangingEventArgs ChangingArgs06 = new PropertyChangingEventArgs("RemainingRebinds");
}
