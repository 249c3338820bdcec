namespace TeldeVan.Models.RabbitMQ
{
    /// <summary>
    /// Task for TeldeVanTool sent over the queue: function code (e.g. "011" show on this POS),
    /// reply queue and exchange, and the data.
    /// </summary>
    public class cmlReqSyncTeldeVanTool
    {
        public string ptFunction { get; set; }
        public string ptSource { get; set; }
        public string ptDest { get; set; }
        public string ptData { get; set; }
        public string ptResQ { get; set; }
        public string ptResEx { get; set; }
    }
}
