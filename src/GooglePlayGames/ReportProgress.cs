/*
 * Delegate type that reports a double progress value for a string id and answers through a bool
 * callback.
 */
using System;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
