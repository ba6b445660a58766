/// <summary>
/// Values start at 1, so a default of 0 is not a defined edition.
/// </summary>
public enum LicenseEdition : int {
    Trial = 1,
    Standard = 2,
}
