namespace TeldeVan.Models.Webservice.Respond.SalePerson
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResSpnDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResSpnDwn
    {
        public cmlResSpnDwn roItem { get; set; }
    }
}
