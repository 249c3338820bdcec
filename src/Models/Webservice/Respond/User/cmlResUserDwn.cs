/*
 * Groups the per-kind row lists of one user download reply, each as a List property named ra*.
 * None of them is initialised, so a list the reply leaves out stays null, and callers must check
 * before iterating.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.User
{
    public class cmlResUserDwn
    {
        public List<cmlResInfoAddrLng> raAddrLng { get; set; }
        public List<cmlResInfoImgPerson> raImage { get; set; }
        public List<cmlResInfoTCNMUsrActRole> raTCNMUsrActRole { get; set; }
        public List<cmlResTCNMUsrLogin> raTCNMUsrLogin { get; set; }
        public List<cmlResInfoUser> raUser { get; set; }
        public List<cmlResInfoUserGrp> raUserGrp { get; set; }
        public List<cmlResInfoUserLng> raUserLng { get; set; }
    }
}
