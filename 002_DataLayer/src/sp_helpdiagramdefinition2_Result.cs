/*
 * Receives a diagram's optional version number together with its definition bytes.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    public partial class sp_helpdiagramdefinition2_Result
    {

        public Nullable<int> version { get; set; }

        public byte[] definition { get; set; }

    }

}
