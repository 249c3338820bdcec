/*
 * One language variant of a user's name and remark, keyed by rtUsrCode plus rnLngID. A missing
 * rnLngID reads as 0.
 */
namespace TeldeVan.Models.Webservice.Respond.User
{
    public class cmlResInfoUserLng
    {
        public string rtUsrCode { get; set; }

        public int rnLngID { get; set; }

        public string rtUsrName { get; set; }

        public string rtUsrRmk { get; set; }

    }
}
