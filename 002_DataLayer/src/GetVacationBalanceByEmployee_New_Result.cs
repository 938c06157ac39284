/*
 * Holds three nullable integer vacation counts, any of which may be null.
 */
using System;

namespace DataLayer
{
    public class GetVacationBalanceByEmployee_New_Result
    {
        public Nullable<int> CountractsVacCount { get; set; }
        public Nullable<int> restvac { get; set; }
        public Nullable<int> VacationDays { get; set; }
    }
}
