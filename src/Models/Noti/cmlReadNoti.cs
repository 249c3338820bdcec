/*
 * cmlReadNoti wraps one cmlTCNTNotiRead together with a ptUser string. All three inner values,
 * FNNotID and FDNotRead included, are strings.
 */
namespace TeldeVan.Models.Noti
{
    public class cmlReadNoti
    { 
        public cmlTCNTNotiRead oaTCNTNotiRead { get; set; }
        public string ptUser { get; set; }
    }

    public class cmlTCNTNotiRead
    { 
        public string FTUsrCode { get; set; }
        public string FNNotID { get; set; }
        public string FDNotRead { get; set; }
    }
}
