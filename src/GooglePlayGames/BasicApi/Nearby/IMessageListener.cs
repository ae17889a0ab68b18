namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Callbacks for handling messages from other participants in the nearby connections API
    /// library. Any objects requiring communication with other nearby players should register
    /// this call back. Connection establishment events should instead be captured via the
    /// <see cref="IConnectionRequest"/> or <see cref="IDiscoveryListener" /> interface.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Receives an unreliable message from a remote participant. Developers are responsible
        /// for resending lost messages.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint id<see cref="Nearby.IConnectionRequest "/>
        /// with the OnConnectionAccepted callback.</param>
        /// <param name="data">Data.</param>
        /// <param name="isReliableMessage">If set to <c>true</c> data reliably.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// Called when communications with a remote participant are disconnected. Applications
        /// are responsible for responding to the loss in connectedness.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint that disconnected.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
