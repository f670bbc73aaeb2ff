 /// <summary>
 /// Holds one link record; every field, including is_current, is a string.
 /// </summary>
 public class SpotifyClass 
{
    public string spotify_id { get; set; }
    public string url { get; set; }
    public string is_current { get; set; }
    public string website_id { get; set; }

}
