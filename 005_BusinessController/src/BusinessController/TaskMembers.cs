/*
 * Holds three nullable integer values, any of which may stay unset.
 */
using System;
namespace BusinessController
{
    public class TaskMembers
    {

        public Int32? FK_ProTskMem_Mem_ID { get; set; }


        public Int32? FK_JobTitle { get; set; }

        public Int32? FK_Dpt_ID { get; set; }

    }
}
