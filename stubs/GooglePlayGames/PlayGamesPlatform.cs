// Stand-in for the Play Games sign-in and leaderboard service (no server is reached): a local
// player who signs in and out, and each board's best score kept while signed in. Only the
// members that the game calls, and the empty types that the interfaces in src/ name.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance { get; private set; }

        Dictionary<string, long> boards = new Dictionary<string, long>();

        public bool authenticated { get; private set; }

        public ILocalUser localUser
        {
            get { return this; }
        }

        public static PlayGamesPlatform Activate()
        {
            Instance = new PlayGamesPlatform();
            Social.Active = Instance;
            return Instance;
        }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }

        public void SignOut()
        {
            authenticated = false;
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!authenticated)
            {
                callback(false);
                return;
            }
            long best;
            if (!boards.TryGetValue(board, out best) || score > best)
            {
                boards[board] = score;
            }
            callback(true);
        }

        public void ShowLeaderboardUI(string boardId)
        {
            long best;
            boards.TryGetValue(boardId, out best);
            Console.WriteLine("leaderboard " + boardId + ": " + best);
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes
    {
    }

    public enum ResponseStatus
    {
    }

    public class PlayerStats
    {
    }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent
    {
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class TurnBasedMatch
    {
    }

    public class Invitation
    {
    }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public struct EndpointDetails
    {
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }
}
