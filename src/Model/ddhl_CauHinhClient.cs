/*
 * Holds a Key and Value string pair with an int Id, and has no lookups or behaviour.
 */
namespace welmeRen.Model
{
    public class ddhl_CauHinhClient
    {
        public int Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
