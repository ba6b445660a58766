/// <summary>
/// The values 3 and 4 are fixed; zero is not a defined member.
/// </summary>
internal enum ConnectionRole : int {
    Client = 3,
    Server = 4,
}
