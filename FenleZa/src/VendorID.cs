/// <summary>
/// Lists vendor identifiers as int values; Telbetor is the only one defined.
/// </summary>
public enum VendorID : int
{
    Telbetor = 0x1834
}
