/// <summary>
/// Refresh and Rebuild are separate operations.
/// </summary>
public interface IRefreshable {
    void Refresh();
    void Rebuild();
}
