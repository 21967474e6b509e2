/*
 * Holds one Bom_tbProductMasterDetails row; setting CMD_ID to null and then updating clears the
 * product's customer link.
 */
namespace EntitiesModel
{
    using System;

    public partial class Bom_tbProductMasterDetails
    {
        public int PMD_ID { get; set; }
        public string PMD_Name { get; set; }
        public string PMD_Code { get; set; }
        public Nullable<int> CMD_ID { get; set; }
        public string PMD_LastApp { get; set; }
        public string PMD_LastUser { get; set; }
    }
}
