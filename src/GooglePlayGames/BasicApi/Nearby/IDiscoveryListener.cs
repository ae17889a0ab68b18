namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Callbacks for handling discovery of other players. Implementors register their callback
    /// and can subsequently be informed of discovery of other players.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Called when a remote participant is discovered and connection to that remote participant
        /// may be made. You should call <see cref="IConnectionRequest"/> API
        /// to associate the remote participant <strong>rather</strong> than using native
        /// <strong>OnEndpointFound</strong> API as each callback method must be called.
        /// </summary>
        /// <param name="discoveredEndpoint">The discovered endpoint.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Called when attempting to connect to a remote participant to that participant is no
        /// longer available.
        /// </summary>
        /// <param name="lostEndpointId">Id of the no longer available participant.</param>
        void OnEndpointLost(string lostEndpointId);
    }
}
