namespace Common.Foundation.Global.ConnectSDN
{
    /// <summary>
    /// Describes one message that goes to the SDN portal with its file: the command, the path, the sending application
    /// and the receiving domain, a text, the client it belongs to (0 = none) and its id.
    /// </summary>
    public class MessageDescription
    {
        public string CommandName { get; set; }
        public string PathId { get; set; }
        public string ApplicationId { get; set; }
        public string Receiver { get; set; }
        public string Description { get; set; }
        public uint ClientNo { get; set; }
        public string messageId { get; set; }
    }
}
