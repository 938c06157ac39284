/*
 * Receives a diagram's nullable version and its definition as a raw byte array.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    public partial class sp_helpdiagramdefinition1_Result
    {

        public Nullable<int> version { get; set; }

        public byte[] definition { get; set; }

    }

}
