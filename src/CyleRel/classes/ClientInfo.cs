namespace CyleRel.classes
{
    /// <summary>
    /// A local box's TCP connection, the key of simple_tcp_client_local.list_clients. A record, so
    /// two instances with the same Id, Ip and Port are equal and find the same client.
    /// </summary>
    public record ClientInfo
    {
        public string Id { get; set; }
        public string Ip { get; set; }
        public string Port { get; set; }
    }
}
