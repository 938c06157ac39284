/*
 * Receives one diagram listing row: database name, diagram name and ID, owner name and owner ID.
 */
namespace DataLayer
{
    using System.Data.Objects.DataClasses;

    public partial class sp_helpdiagrams1_Result
    {

        public string Database { get; set; }

        public string Name { get; set; }

        public int ID { get; set; }

        public string Owner { get; set; }

        public int OwnerID { get; set; }

    }

}
