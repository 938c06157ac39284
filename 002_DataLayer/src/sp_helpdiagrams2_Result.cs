/*
 * Receives one diagram listing row with database, diagram name, ID, owner and owner ID.
 */
namespace DataLayer
{
    using System.Data.Objects.DataClasses;

    public partial class sp_helpdiagrams2_Result
    {

        public string Database { get; set; }

        public string Name { get; set; }

        public int ID { get; set; }

        public string Owner { get; set; }

        public int OwnerID { get; set; }

    }

}
