/*
 * Declares the platform hooks the Play Games client needs: creating a token client, creating a
 * platform configuration, and fetching player stats through a callback with a status code.
 */
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        TokenClient CreateTokenClient(string playerId, bool reset);

        PlatformConfiguration CreatePlatformConfiguration();

        void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback);
    }
}
