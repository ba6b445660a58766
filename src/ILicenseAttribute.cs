/// <summary>
/// Name and value pair exposed through explicit get and set methods.
/// </summary>
public interface ILicenseAttribute {
    string get_Name();
    void set_Name(string p0);
    string get_Value();
    void set_Value(string p0);
}
