/*
 * Receives one machine user row: a required Machine_ID, the user's name and an optional machine
 * key.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    public partial class Usp_DDL_GetUnused_MachineNames_Result
    {

        public int Machine_ID { get; set; }

        public string User_Machine_Name { get; set; }

        public Nullable<int> FK_Machine_ID { get; set; }

    }

}
