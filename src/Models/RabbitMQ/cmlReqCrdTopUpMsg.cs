namespace TeldeVan.Models.RabbitMQ
{
    /// <summary>
    /// Envelope of a card top-up / void / checkout request to the wallet process: source, destination,
    /// filter and the top-up list (cmlReqpaItem as JSON) in ptData.
    /// </summary>
    public class cmlReqCrdTopUp
    {
        /// <summary>
        /// Sender (the POS)
        /// </summary>
        public string ptSource { get; set; }
        /// <summary>
        /// Receiving process (MQWalletPrc)
        /// </summary>
        public string ptDest { get; set; }
        /// <summary>
        /// Filter of the receiving process; empty for none
        /// </summary>
        public string ptFilter { get; set; }
        /// <summary>
        /// cmlReqpaItem as JSON
        /// </summary>
        public string ptData { get; set; }
    }
}
