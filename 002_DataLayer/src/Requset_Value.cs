/*
 * The value one employee request holds for one custom field.
 */
namespace DataLayer
{
public partial class Requset_Value
{

    public long Req_Val_ID { get; set; }

    /// <summary>
    /// Both keys are non-nullable longs, so they are 0 on a new instance and must be set before
    /// saving.
    /// </summary>
    public long FK_Req_Attrib_ID { get; set; }

    public long FK_Emp_Req_ID { get; set; }

    /// <summary>
    /// Every value is stored as a string whatever the field's type, so callers convert it, for
    /// example "5" to 5.
    /// </summary>
    public string Req_Val_Value { get; set; }



    public virtual Employee_Request Employee_Request { get; set; }

    public virtual Request_Attribute Request_Attribute { get; set; }

}

}
