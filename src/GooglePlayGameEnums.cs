/// <summary>
/// Plain enumerations for Google Play games states. Members without an explicit value count on by
/// one from the member before them.
/// </summary>
public enum GPAchievementState
{
	STATE_UNLOCKED,
	STATE_REVEALED,
	STATE_HIDDEN
}
public enum GPAchievementType
{
	TYPE_STANDARD,
	TYPE_INCREMENTAL
}
/// <summary>
/// Members are declared in reverse, but their values are fixed, so TODAY is 0 and ALL_TIME is 2
/// whatever their order.
/// </summary>
public enum GPBoardTimeSpan
{
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}
public enum GPCollectionType
{
	GLOBAL,
	FRIENDS
}
public enum GPConnectionState
{
	STATE_UNCONFIGURED,
	STATE_DISCONNECTED,
	STATE_CONNECTING,
	STATE_CONNECTED
}
public enum GPGameRequestType
{
	TYPE_GIFT = 1,
	TYPE_WISH = 2
}
public enum GPLogLevel
{
	VERBOSE,
	INFO,
	WARNING,
	ERROR
}
public enum GP_AppStateStatusCodes
{
	STATUS_OK,
	STATUS_INTERNAL_ERROR,
	STATUS_CLIENT_RECONNECT_REQUIRED,
	STATUS_NETWORK_ERROR_STALE_DATA,
	STATUS_NETWORK_ERROR_NO_DATA,
	STATUS_NETWORK_ERROR_OPERATION_DEFERRED,
	STATUS_NETWORK_ERROR_OPERATION_FAILED,
	STATUS_DEVELOPER_ERROR,
	/// <summary>
	/// Numbering jumps here: STATUS_TIMEOUT is 15, and after 2000 the next three write codes are
	/// 2001 to 2003.
	/// </summary>
	STATUS_INTERRUPTED = 14,
	STATUS_TIMEOUT,
	STATUS_WRITE_OUT_OF_DATE_VERSION = 2000,
	STATUS_WRITE_SIZE_EXCEEDED,
	STATUS_STATE_KEY_NOT_FOUND,
	STATUS_STATE_KEY_LIMIT_EXCEEDED
}
public enum GP_GamesActivityResultCodes
{
	RESULT_OK = - 1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1,
	/// <summary>
	/// The following members count on from here, so SIGN_IN_FAILED is 10002 and INVALID_ROOM is
	/// 10008.
	/// </summary>
	RESULT_RECONNECT_REQUIRED = 10001,
	RESULT_SIGN_IN_FAILED,
	RESULT_LICENSE_FAILED,
	RESULT_APP_MISCONFIGURED,
	RESULT_LEFT_ROOM,
	RESULT_NETWORK_FAILURE,
	RESULT_SEND_REQUEST_FAILED,
	RESULT_INVALID_ROOM
}
public enum GP_RTM_MessageType
{
	Reliable,
	Unreliable
}
public enum GP_RTM_PackageType
{
	RELIABLE,
	UNRELIABLE
}
public enum GP_RTM_ParticipantStatus
{
	STATUS_NOT_INVITED_YET,
	STATUS_INVITED,
	STATUS_JOINED,
	STATUS_DECLINED,
	STATUS_LEFT,
	STATUS_FINISHED,
	STATUS_UNRESPONSIVE
}
public enum GP_RTM_RoomStatus
{
	/// <summary>
	/// After -1 the count starts again at 0, so ROOM_STATUS_INVITING is 0 and ROOM_STATUS_ACTIVE is
	/// 3.
	/// </summary>
	ROOM_VARIANT_DEFAULT = - 1,
	ROOM_STATUS_INVITING,
	ROOM_STATUS_AUTO_MATCHING,
	ROOM_STATUS_CONNECTING,
	ROOM_STATUS_ACTIVE
}
