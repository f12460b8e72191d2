/*
 * Holds a network value and its length, both as strings.
 */
namespace IpCalc
{
    public class ItemsIP
    {
        public string Network { get; set; }

        public string Len { get; set; }

    }
}
