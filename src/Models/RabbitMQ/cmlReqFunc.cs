namespace TeldeVan.Models.RabbitMQ
{
    /// <summary>
    /// Message to a back-office process over RabbitMQ: function, source, destination and its data (JSON).
    /// </summary>
    public class cmlReqFunc
    {
        public string ptFucntion { get; set; }
        public string ptSource { get; set; }
        public string ptDest { get; set; }
        public string ptData { get; set; }
    }

    /// <summary>
    /// Request or answer envelope of the wallet / back-office processes: function, source, destination, data (JSON).
    /// </summary>
    public class cmlReqBase
    {
        public string ptFunction { get; set; }
        public string ptSource { get; set; }
        public string ptDest { get; set; }
        public string ptData { get; set; }
    }
}
