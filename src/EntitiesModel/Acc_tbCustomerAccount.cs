/*
 * Holds one Acc_tbCustomerAccount row; CMD_ID is nullable and may point at a customer master row,
 * and a null CUA_Active means no value.
 */
namespace EntitiesModel
{
    using System;

    public partial class Acc_tbCustomerAccount
    {
        public int CUA_ID { get; set; }
        public string CUA_Username { get; set; }
        public string CUA_Password { get; set; }
        public Nullable<bool> CUA_Active { get; set; }
        public Nullable<int> CMD_ID { get; set; }
        public string CUA_LastApp { get; set; }
        public string CUA_LastUser { get; set; }
    }
}
