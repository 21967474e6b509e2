/*
 * Holds one Bom_tbPartMasterDetails row; MDD_ID and MMD_ID are separate nullable links, and
 * PRMD_QTY is a nullable count stored as NULL when unset.
 */
namespace EntitiesModel
{
    using System;

    public partial class Bom_tbPartMasterDetails
    {
        public int PRMD_ID { get; set; }
        public string PRMD_Name { get; set; }
        public string PRMD_Code { get; set; }
        public string PRMD_Category { get; set; }
        public Nullable<int> PRMD_QTY { get; set; }
        public Nullable<int> MDD_ID { get; set; }
        public string PRMD_LastApp { get; set; }
        public string PRMD_LastUser { get; set; }
        public Nullable<int> MMD_ID { get; set; }
    }
}
