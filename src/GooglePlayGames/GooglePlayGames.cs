/*
 * Declares contracts only, with no executable code: interfaces, delegates and enums spread over
 * namespaces under GooglePlayGames and Com.Google.Android.Gms. The interfaces list methods that
 * implementing classes must supply, and the delegates fix the callback signatures exchanged
 * between those methods and their callers. Every enum member has an explicit integer value, so
 * existing numbers should not be changed or reused where values are stored or passed as plain
 * integers.
 */
namespace GooglePlayGames
{
    /// <summary>
    /// GetPlayerStats and SetGravityForPopups take a raw IntPtr client handle rather than a managed
    /// object, and stats come back through the callback with a status code instead of as a return
    /// value.
    /// </summary>
    internal interface IClientImpl
    {
        void GetPlayerStats(System.IntPtr apiClientPtr, System.Action<GooglePlayGames.BasicApi.CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats> callback);
        void SetGravityForPopups(System.IntPtr apiClient, GooglePlayGames.BasicApi.Gravity gravity);
        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration(GooglePlayGames.BasicApi.PlayGamesClientConfiguration clientConfig);
        TokenClient CreateTokenClient(bool reset);
    }
    /// <summary>
    /// The outcome arrives through the bool callback, so callers cannot assume the report has
    /// finished when the call returns.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
namespace GooglePlayGames.BasicApi
{
    public delegate void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);
    /// <summary>
    /// Unknown is -1, outside the non-negative values of the real members; the two video enums
    /// below use the same pattern.
    /// </summary>
    public enum VideoCaptureMode
    {
        Unknown = -1,
        File = 0,
        Stream = 1,
    }
    public enum VideoCaptureOverlayState
    {
        Unknown = -1,
        Shown = 1,
        Started = 2,
        Stopped = 3,
        Dismissed = 4,
    }
    /// <summary>
    /// Members are listed out of order, but the values run SD 0, HD 1, XHD 2, FullHD 3, so a
    /// numeric comparison ranks levels in that sequence.
    /// </summary>
    public enum VideoQualityLevel
    {
        FullHD = 3,
        SD = 0,
        XHD = 2,
        HD = 1,
        Unknown = -1,
    }
    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2,
    }
    public enum LeaderboardTimeSpan
    {
        Weekly = 2,
        AllTime = 3,
        Daily = 1,
    }
    public enum LeaderboardStart
    {
        TopScores = 1,
        PlayerCentered = 2,
    }
    /// <summary>
    /// ReadCacheOrNetwork is 0, the enum default, so an unassigned DataSource means cache or
    /// network.
    /// </summary>
    public enum DataSource
    {
        ReadNetworkOnly = 1,
        ReadCacheOrNetwork = 0,
    }
    /// <summary>
    /// Values are not contiguous (1, 3, 5, 48, 80), so code must not loop over a range or assume
    /// that a cast integer is a named member.
    /// </summary>
    public enum Gravity
    {
        CENTER_HORIZONTAL = 1,
        BOTTOM = 80,
        TOP = 48,
        RIGHT = 5,
        LEFT = 3,
    }
}
namespace GooglePlayGames.BasicApi.Multiplayer
{
    public delegate void MatchDelegate(GooglePlayGames.BasicApi.Multiplayer.TurnBasedMatch match, bool shouldAutoLaunch);
}
namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility
    {
        Hidden = 1,
        Revealed = 2,
    }
    public interface IEventsClient
    {
        /// <summary>
        /// Both fetch methods report through a ResponseStatus callback; IncrementEvent has none, so
        /// its caller gets no confirmation.
        /// </summary>
        void FetchAllEvents(GooglePlayGames.BasicApi.DataSource source, System.Action<GooglePlayGames.BasicApi.ResponseStatus, System.Collections.Generic.List<GooglePlayGames.BasicApi.Events.IEvent>> callback);
        void FetchEvent(GooglePlayGames.BasicApi.DataSource source, string eventId, System.Action<GooglePlayGames.BasicApi.ResponseStatus, GooglePlayGames.BasicApi.Events.IEvent> callback);
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
namespace Com.Google.Android.Gms.Common.Api
{
    public interface Result 
    {
        Com.Google.Android.Gms.Common.Api.Status getStatus();
    }
    /// <summary>
    /// R is constrained to Result, so onResult can call getStatus on its argument without a cast.
    /// </summary>
    public interface ResultCallback<R> where R : Com.Google.Android.Gms.Common.Api.Result 
    {
        void onResult(R arg_Result_1);
    }
}
namespace GooglePlayGames.BasicApi.Nearby
{
    public interface IDiscoveryListener
    {
        void OnEndpointFound(GooglePlayGames.BasicApi.Nearby.EndpointDetails discoveredEndpoint);
        void OnEndpointLost(string lostEndpointId);
    }
    public interface IMessageListener
    {
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
    /// <summary>
    /// Success is 0, so a default-valued status reads as Success; QuestAcceptStatus below does the
    /// same.
    /// </summary>
    public enum InitializationStatus
    {
        Success = 0,
        VersionUpdateRequired = 1,
        InternalError = 2,
    }
}
namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// Listed out of order, the values run NotStarted 1, NotCompleted 2, CompletedNotClaimed 3,
    /// Claimed 4; 0 is unnamed, so a default MilestoneState matches no member.
    /// </summary>
    public enum MilestoneState
    {
        Claimed = 4,
        NotStarted = 1,
        NotCompleted = 2,
        CompletedNotClaimed = 3,
    }
    public enum QuestAcceptStatus
    {
        InternalError = 2,
        BadInput = 1,
        NotAuthorized = 3,
        Success = 0,
        Timeout = 4,
        QuestNoLongerAvailable = 5,
        QuestNotStarted = 6,
    }
}
namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats
    {
        Com.Google.Android.Gms.Common.Api.PendingResult<Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
    }
    /// <summary>
    /// Extending Result lets this type satisfy the ResultCallback constraint, with getStatus
    /// available alongside getPlayerStats.
    /// </summary>
    public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result 
    {
        Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
    }
}
