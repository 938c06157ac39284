/*
 * Pairs an addition type label with an amount that may be null.
 */
namespace BusinessControllers.CustomizedObjects
{
    public class EmployeeAdditionsCustom
    {
        public string AdditionType { get; set; }
        public decimal? Amount { get; set; }
    }
}
