using System;

/// <summary>
/// Thrown when a LicenseSnapshot or LicenseData is not in a state that can be converted.
/// </summary>
internal sealed class ValidationException : Exception
{
    public ValidationException(string message)
        : base(message)
    {
    }
}
