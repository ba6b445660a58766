/// <summary>
/// The numeric values 0 to 3 are part of the contract; do not renumber them.
/// </summary>
internal enum LeapSecondWarning : int {
    NoWarning = 0,
    LastMinuteHas61Seconds = 1,
    LastMinuteHas59Seconds = 2,
    AlarmCondition = 3,
}
