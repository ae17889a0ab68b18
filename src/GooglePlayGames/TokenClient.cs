using GooglePlayGames.BasicApi;
using System;

namespace GooglePlayGames
{
    /// <summary>
    /// The GetEmail overloads, GetAccessToken and GetIdToken all need an earlier successful
    /// sign-in; SetRationale carries no such note. The parameterless GetEmail and GetAccessToken
    /// return a value directly, while the callback GetEmail and GetIdToken report their result
    /// later.
    /// </summary>
    internal interface TokenClient
    {
        /// <summary> Gets the email address of the currently logged-in user (the user for whom a
        /// sign-in has been previously attempted and succeeded). IMPORTANT: call this only after a
        /// successful previous attempt at authenticating.
        /// </summary>
        /// <returns>The email address.</returns>
        string GetEmail();

        /// <summary> Gets the email address of the currently logged-in user (the user for whom a
        /// sign-in has been previously attempted and succeeded). IMPORTANT: call this only after a
        /// successful previous attempt at authenticating. This method is asynchronous and the
        /// result will indicate whether the operation succeeded or not.
        /// </summary>
        void GetEmail(Action<CommonStatusCodes, string> callback);

        /// <summary> Gets the access token to be used in your app's server-side
        /// code after server-side auth. IMPORTANT: call this only after a
        /// successful previous attempt at authenticating.
        /// </summary>
        string GetAccessToken();

        /// <summary> Gets a special token to be used by your game's server to communicate with
        /// Google's servers. This method is only useful if you have defined an OAuth 2
        /// web client ID and communicating it to this class in
        /// PlayGamesConfiguration.Builder.requestIdToken. IMPORTANT: call this only
        /// after a successful previous attempt at authenticating.
        /// This method is asynchronous and the result will indicated whether the operation
        /// succeeded or not.
        /// </summary>
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        /// <summary>
        /// Sets a rationale to use when prompting the user to pick an account.
        /// </summary>
        void SetRationale(string rationale);
    }
}
