namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Where to read Snapshot data from.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read from the disk cache (possibly blocking on a disk read, the fallback to the Network.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Read from the Network only
        /// </summary>
        ReadNetworkOnly
    }
}
