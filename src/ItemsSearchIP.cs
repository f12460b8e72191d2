/*
 * Carries original and searched network strings, a file name and raw data.
 */
namespace IpCalc
{
    public class ItemsSearchIP
    {
        public string OrgNetwork { get; set; }

        public string SearchNetwork { get; set; }

        public string SearchFile { get; set; }

        public string RawData { get; set; }
    }
}
