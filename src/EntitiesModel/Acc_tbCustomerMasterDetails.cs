/*
 * Holds one Acc_tbCustomerMasterDetails row and is also the XML shape the import reads:
 * XmlSerializer matches element names to these properties, and an element left out keeps its
 * default, null or 0.
 */
namespace EntitiesModel
{
    using System;

    public partial class Acc_tbCustomerMasterDetails
    {
        public int CMD_ID { get; set; }
        public string CMD_Name { get; set; }
        public string CMD_SubName { get; set; }
        public string CMD_Address1 { get; set; }
        public string CMD_Address2 { get; set; }
        public string CMD_Tel1 { get; set; }
        public string CMD_Ext1 { get; set; }
        public string CMD_Tel2 { get; set; }
        public string CMD_Ext2 { get; set; }
        public string CMD_Email { get; set; }
        public string CMD_LastApp { get; set; }
        public string CMD_LastUser { get; set; }
    }
}
