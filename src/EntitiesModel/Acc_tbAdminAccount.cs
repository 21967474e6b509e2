/*
 * Holds one Acc_tbAdminAccount row, one property per column. ADA_ID is not sent on insert; the
 * tests fill it by looking the row up by username.
 */
namespace EntitiesModel
{
    using System;

    public partial class Acc_tbAdminAccount
    {
        public int ADA_ID { get; set; }
        public string ADA_Username { get; set; }
        public string ADA_Password { get; set; }
        public Nullable<bool> ADA_Active { get; set; }
        public string ADA_Name { get; set; }
        public string ADA_Address { get; set; }
        public string ADA_Tel { get; set; }
        public string ADA_Email { get; set; }
        public string ADA_LastApp { get; set; }
        public string ADA_LastUser { get; set; }
    }
}
