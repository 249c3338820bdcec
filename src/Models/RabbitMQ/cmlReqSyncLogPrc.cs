namespace TeldeVan.Models.RabbitMQ
{
    /// <summary>
    /// Envelope of a process log sent to the log queue (cVB.tVB_QueueLog); ptData holds the
    /// cmlReqLogPrc as JSON.
    /// </summary>
    public class cmlReqSyncLogPrc
    {
        public string ptFunction { get; set; }
        public string ptSource { get; set; }
        public string ptDest { get; set; }
        public string ptData { get; set; }
        public string ptConnStr { get; set; }
    }
}
