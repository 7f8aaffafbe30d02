/*
 * Plain uint codes with no behaviour: status values in blocks that start at multiples of 16 (0,
 * 16, 32, 48, 64, 112, 128) plus a base at 4096, and notification values that are mostly
 * single-bit flags meant to be combined with bitwise OR.
 */
namespace nsUpdaterDialogs
{
	public class Status_const
	{

		public const uint AR_STATUS_SUCCESS = 0;
		public const uint AR_STATUS_SUCCESS_WITH_PARAMETER = 1;
		public const uint AR_STATUS_FAILURE_WITH_PARAMETER = 2;
		public const uint AR_STATUS_UNKNOWN_FAILURE = 3;
		public const uint AR_STATUS_BAD_PARAMETER = 4;

		public const uint AR_STATUS_NOT_RUNNING = 16;
		public const uint AR_STATUS_ALREADY_REGISTERED = 17;
		public const uint AR_STATUS_CLIENT_NOT_REGISTERED = 18;
		public const uint AR_STATUS_NOT_IMPLEMENTED = 19;
		public const uint AR_STATUS_AR_EXITING = 20;
		public const uint AR_STATUS_BAD_ERRORLOG = 21;
		public const uint AR_STATUS_CANCELLED = 22;

		public const uint AR_STATUS_PLUGIN_RUNNING = 32;
		/// <summary>
		/// These follow AR_STATUS_PLUGIN_RUNNING but reuse 1 to 7, overlapping the general codes at
		/// the top of the class, so a reader must already know which group a number belongs to.
		/// </summary>
		public const uint AR_STATUS_PLUGIN_RUNNING_NO_SESSIONS_ACTIVE = 1;
		public const uint AR_STATUS_PLUGIN_RUNNING_SESSIONS_ACTIVE = 2;
		public const uint AR_STATUS_PLUGIN_SECURE_CONNECTION_ESTABLISHED = 3;
		public const uint AR_STATUS_PLUGIN_CONNECTION_INTERRUPTED = 4;
		public const uint AR_STATUS_PLUGIN_DISABLED = 5;
		public const uint AR_STATUS_PLUGIN_SECURE_CONNECTION_UNESTABLISHED = 6;
		public const uint AR_STATUS_PLUGIN_RUNNING_INITIALIZING = 7;
		public const uint AR_STATUS_PLUGIN_STOPPED = 33;
		public const uint AR_STATUS_PLUGIN_BUSY = 34;
		public const uint AR_STATUS_PLUGIN_ERROR = 35;
		public const uint AR_STATUS_PLUGIN_STATUS_NOT_AVAILABLE = 36;
		public const uint AR_STATUS_PLUGIN_OFFLINE = 37;
		public const uint AR_STATUS_PLUGIN_CONNECTING = 38;
		public const uint AR_STATUS_PLUGIN_PAUSED = 39;
		public const uint AR_STATUS_PLUGIN_REMOTE_FROM_SERVER = 40;
		public const uint AR_STATUS_PLUGIN_ACCESS_DENIED = 41;
		/// <summary>
		/// Likewise restart at 0 and 1, equal to AR_STATUS_SUCCESS and
		/// AR_STATUS_SUCCESS_WITH_PARAMETER.
		/// </summary>
		public const uint AR_STATUS_PLUGIN_ERROR_UNKNOWN = 0;
		public const uint AR_STATUS_PLUGIN_ERROR_SERVER_UNCONTACTABLE = 1;

		/// <summary>
		/// Has the same value 41 as AR_STATUS_PLUGIN_ACCESS_DENIED, so an equality test matches
		/// both and a switch can carry only one of them as a case label.
		/// </summary>
		public const uint AR_STATUS_PLUGIN_UPGRADED = 41;

		public const uint AR_STATUS_PLUGIN_REPLY_TRY_AGAIN = 48;
		public const uint AR_STATUS_PLUGIN_REPLY_COULD_NOT_RESOLVE = 49;

		public const uint AR_STATUS_PLUGIN_SET_STATE = 64;
		/// <summary>
		/// Reuses 2 under AR_STATUS_PLUGIN_SET_STATE.
		/// </summary>
		public const uint AR_STATUS_PLUGIN_STATE_CRIT_TASK_SUCCESS = 2;

		public const uint AR_STATUS_VPN_STARTED = 112;
		public const uint AR_STATUS_VPN_CONNECTED = 113;
		public const uint AR_STATUS_VPN_DISCONNECTED = 114;
		public const uint AR_STATUS_VPN_ERROR = 115;
		public const uint AR_STATUS_VPN_NOT_CONFIGURED = 116;
		public const uint AR_STATUS_VPN_NO_CREDENTIALS = 117;
		public const uint AR_STATUS_VPN_LAUNCHED = 118;
		public const uint AR_STATUS_VPN_EXITED = 119;

		public const uint AR_STATUS_NETWORK_ALIVE = 128;
		public const uint AR_STATUS_NETWORK_DEAD = 129;

		public const uint AR_STATUS_VPN_ALREADY_CONNECTED = 130;
		public const uint AR_STATUS_VPN_ERROR_INVALID_INPUT = 131;
		public const uint AR_STATUS_VPN_ERROR_NOT_INSTALLED = 132;
		public const uint AR_STATUS_VPN_ERROR_NOT_LAUNCHED = 133;
		public const uint AR_STATUS_VPN_ERROR_PORT_NOT_DETECTED = 134;
		public const uint AR_STATUS_VPN_ERROR_LOGIN_FAILED = 135;
		public const uint AR_STATUS_VPN_ERROR_LOGIN_REPLY_INVALID = 136;
		public const uint AR_STATUS_VPN_ERROR_MEMORY_ERROR = 137;
		/// <summary>
		/// The numbering jumps from 137 (0x89) to 144 (0x90), so 138 to 143 have no constant here.
		/// </summary>
		public const uint AR_STATUS_VPN_ERROR_PROXY_AUTH_FAILED = 144;

		public const uint AR_STATUS_VPN_ERROR_CREDENTIALS_INVALID = 145;
		public const uint AR_STATUS_VPN_ERROR_UNKNOWN = 146;

		public const uint AR_STATUS_VPN_CLIENTLESS_SUCCESS = 147;
		public const uint AR_STATUS_VPN_CLIENTLESS_ERROR = 148;

		/// <summary>
		/// 4096 is 0x1000, above every other status value in this class.
		/// </summary>
		public const uint AR_STATUS_PRIVATE_BASE = 4096;
	}

	public class Notification_const
	{
		/// <summary>
		/// Bits 0 to 2, one per default button; they don't overlap the button bits below.
		/// </summary>
		public const uint USER_NOTIFICATION_DEFAULT_BUTTON1 = 1;
		public const uint USER_NOTIFICATION_DEFAULT_BUTTON2 = 2;
		public const uint USER_NOTIFICATION_DEFAULT_BUTTON3 = 4;

		/// <summary>
		/// Each button value is one bit from 1 &lt;&lt; 20 to 1 &lt;&lt; 28, so sets can be ORed:
		/// OK | CANCEL is 2097152 + 4194304 = 6291456.
		/// </summary>
		public const uint USER_NOTIFICATION_BUTTON_NONE = 1048576;
		public const uint USER_NOTIFICATION_BUTTON_OK = 2097152;
		public const uint USER_NOTIFICATION_BUTTON_CANCEL = 4194304;
		public const uint USER_NOTIFICATION_BUTTON_RETRY = 8388608;
		public const uint USER_NOTIFICATION_BUTTON_IGNORE = 16777216;
		public const uint USER_NOTIFICATION_BUTTON_YES = 33554432;
		public const uint USER_NOTIFICATION_BUTTON_NO = 67108864;
		public const uint USER_NOTIFICATION_BUTTON_ABORT = 134217728;
		public const uint USER_NOTIFICATION_BUTTON_HELP = 268435456;

		/// <summary>
		/// Single-bit reply flags from 1 to 32.
		/// </summary>
		public const uint USER_NOTIFICATION_REPLY_SUCCESS = 1;
		public const uint USER_NOTIFICATION_REPLY_FAILURE = 2;
		public const uint USER_NOTIFICATION_REPLY_DIMISSED = 4;
		public const uint USER_NOTIFICATION_REPLY_PARAMETER = 8;
		public const uint USER_NOTIFICATION_REPLY_POKE = 16;
		public const uint USER_NOTIFICATION_REPLY_DIALOG_COOKIE = 32;
		/// <summary>
		/// 13 is PARAMETER (8) | DIMISSED (4) | SUCCESS (1); FAILURE_WITH_PARAMETER below is 8 | 4
		/// | 2 = 14.
		/// </summary>
		public const uint USER_NOTIFICATION_REPLY_SUCCESS_WITH_PARAMETER = 13;
		public const uint USER_NOTIFICATION_REPLY_FAILURE_WITH_PARAMETER = 14;

		/// <summary>
		/// Flags run as single bits from 1 to 256, then 4096 and 8192 (1 &lt;&lt; 12 and 1 &lt;&lt;
		/// 13), leaving bits 9 to 11 unused here.
		/// </summary>
		public const uint USER_NOTIFICATION_FLAG_FOREGROUND = 1;
		public const uint USER_NOTIFICATION_FLAG_TOPMOST = 2;
		public const uint USER_NOTIFICATION_FLAG_ICON_HAND = 4;
		public const uint USER_NOTIFICATION_FLAG_ICON_BANG = 8;
		public const uint USER_NOTIFICATION_FLAG_ICON_WARNING = 16;
		public const uint USER_NOTIFICATION_FLAG_ICON_INFO = 32;
		public const uint USER_NOTIFICATION_FLAG_ICON_QUESTION = 64;
		public const uint USER_NOTIFICATION_FLAG_SYSTEM_MODAL = 128;
		public const uint USER_NOTIFICATION_FLAG_INDETERMINATE = 256;

		public const uint USER_NOTIFICATION_FLAG_PLACEMENT_BR = 4096;
		public const uint USER_NOTIFICATION_FLAG_HIDE_TASKBAR_ICON = 8192;

		/// <summary>
		/// Both active-apps flags are 1, so they can't be told apart by value.
		/// </summary>
		public const uint USER_NOTIFICATION_ACTIVE_APPS_LOGOFF_FLAG = 1;
		public const uint USER_NOTIFICATION_ACTIVE_APPS_SYSTRAY_LOGOFF_FLAG = 1;

		public const uint USER_NOTIFICATION_LOGOFF_REASON_NETWORK = 1;
		public const uint USER_NOTIFICATION_LOGOFF_REASON_USER_REQUEST = 2;
	}
}
