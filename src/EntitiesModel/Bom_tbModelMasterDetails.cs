/*
 * Holds one Bom_tbModelMasterDetails row; MMD_Code keeps that prefix to match its column, and
 * PMD_ID may link the model to a product row.
 */
namespace EntitiesModel
{
    using System;

    public partial class Bom_tbModelMasterDetails
    {
        public int MDD_ID { get; set; }
        public string MDD_Name { get; set; }
        public string MMD_Code { get; set; }
        public string MDD_Category { get; set; }
        public Nullable<int> PMD_ID { get; set; }
        public string MDD_LastApp { get; set; }
        public string MDD_LastUser { get; set; }
    }
}
