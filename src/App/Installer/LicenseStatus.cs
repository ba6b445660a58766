namespace App.Installer {
    /// <summary>
    /// NotActivated is 0, so an uninitialized status reads as not activated rather than valid.
    /// </summary>
    public enum LicenseStatus : int {
        NotActivated = 0,
        Valid = 1,
        Expired = 2,
        Invalid = 3,
        InvalidSignature = 4,
        HardwareMismatch = 5,
        FilesInconsistent = 6,
        Error = 7,
    }
}
