/*
 * Holds one Acc_tbMakerAccount row; unlike a customer account it carries no CMD_ID link.
 */
namespace EntitiesModel
{
    using System;

    public partial class Acc_tbMakerAccount
    {
        public int MAA_ID { get; set; }
        public string MAA_Username { get; set; }
        public string MAA_Password { get; set; }
        public Nullable<bool> MAA_Active { get; set; }
        public string MAA_LastApp { get; set; }
        public string MAA_LastUser { get; set; }
    }
}
