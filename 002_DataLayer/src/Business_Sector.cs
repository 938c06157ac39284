/*
 * Minimal lookup row: an int key and a name.
 */
namespace DataLayer
{
    public class Business_Sector
    {
        public int BusSector_ID { get; set; }
        public string BusSector_Name { get; set; }
    }
}
