using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Interface for game events.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Asynchronously retrieves the state of all events tracked for the local player/game.
        /// </summary>
        /// <param name="source">Where to retrieve the events data from.</param>
        /// <param name="callback">The callback to invoke when the result is ready.</param>
        void FetchAllEvents(
            DataSource source, System.Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Asynchronously retrieves the state of a single event tracked by the game and associated
        /// with the local player.
        /// </summary>
        /// <param name="source">Where to retrieve the events data from.</param>
        /// <param name="eventId">The identifier of the event to retrieve updates for.</param>
        /// <param name="callback">The callback to invoke when the result is ready.</param>
        void FetchEvent(DataSource source, string eventId, System.Action<ResponseStatus, IEvent>
            callback);

        /// <summary>
        /// Increments the progress for an incremental event towards its associated milestone.
        /// </summary>
        /// <remarks>
        /// The incremental step count will persist until the current step is achieved and the event
        /// has been updated on the server.
        /// </remarks>
        /// <param name="eventId">The identifier of the incremental event to increment progress
        /// for.</param>
        /// <param name="stepsToIncrement">The number of steps to increment the progress
        /// by.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
