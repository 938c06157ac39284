/*
 * A custom field defined for one request type, with name, type, label and options, whose entered
 * values live in Requset_Value rows.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class Request_Attribute
{

    public Request_Attribute()
    {

        // The collection starts empty so values can be added directly.
        this.Requset_Value = new HashSet<Requset_Value>();

    }


    public long Req_Attrib_ID { get; set; }

    public string Req_Attrib_Name { get; set; }

    /// <summary>
    /// The field type and its options are both stored as free text, so any parsing of them happens
    /// in callers.
    /// </summary>
    public string Req_Attrib_Type { get; set; }

    public Nullable<bool> Req_Attrib_Status { get; set; }

    /// <summary>
    /// An int key matching Request_Type.Req_Type_ID; nullable, so a field may exist without a type.
    /// </summary>
    public Nullable<int> FK_Req_Type_ID { get; set; }

    public string Req_Attrib_Lable { get; set; }

    public string Req_Attrib_Options { get; set; }



    public virtual Request_Type Request_Type { get; set; }

    public virtual ICollection<Requset_Value> Requset_Value { get; set; }

}

}
