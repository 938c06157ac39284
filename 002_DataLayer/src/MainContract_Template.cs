/*
 * A contract template record with name, status, file path and work field, plus two references to
 * templates of its own type.
 */
namespace DataLayer
{
    using System;
    
public partial class MainContract_Template
{
    public int MainContract_Type_ID { get; set; }

    public string MainContract_Type_Name { get; set; }

    public Nullable<bool> MainContract_Type_Status { get; set; }

    public string MainContract_Path { get; set; }

    public Nullable<int> FK_Work_Field_ID { get; set; }



    /// <summary>
    /// These two properties point to the same type, forming self-relations; the model decides which
    /// key backs each one.
    /// </summary>
    public virtual MainContract_Template MainContract_Template1 { get; set; }

    public virtual MainContract_Template MainContract_Template2 { get; set; }

    public virtual Work_Field Work_Field { get; set; }

}

}
