/*
 * Holds one Acc_tbMakerMasterDetails row; CMD_ID, declared last, may tie the maker to a customer
 * master row and is sent as the last insert value.
 */
namespace EntitiesModel
{
    using System;

    public partial class Acc_tbMakerMasterDetails
    {
        public int MMD_ID { get; set; }
        public string MMD_Name { get; set; }
        public string MMD_SubName { get; set; }
        public string MMD_Address { get; set; }
        public string MMD_Tel { get; set; }
        public string MMD_Email { get; set; }
        public string MMD_LastApp { get; set; }
        public string MMD_LastUser { get; set; }
        public Nullable<int> CMD_ID { get; set; }
    }
}
