/// <summary>
/// Holds a region's identifier and name, both kept as strings.
/// </summary>
public class USStateClass
{
    public string region_id { get; set; }
    public string region_name { get; set; }
}
