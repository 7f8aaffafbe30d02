/*
 * Defines fixed uint codes for kinds of user notification, along with two small value sets: a
 * control-panel flag and icon states. The class holds only public const fields, so each value is
 * copied into every referencing assembly at compile time, and changing a number means rebuilding
 * those callers as well.
 */
namespace nsUpdaterDialogs
{
    public class InternalNotification_const
    {
        /// <summary>
        /// Type codes run from 1 to 9, 16 to 25, 32 to 41 and 48 to 52. Values 10 to 15, 26 to 31
        /// and 42 to 47 are unassigned, so a new code placed there collides with none listed here.
        /// </summary>
        public const uint USER_NOTIFICATION_TYPE_SIMPLE = (1);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_MESSAGEBOX = (2);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_PROGRESS_BEGIN = (3);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_PROGRESS_UPDATE = (4);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_PROGRESS_END = (5);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_LOGIN_DIALOG = (6);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_PULSE_ICON_START = (7);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_PULSE_ICON_STOP = (8);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_REBOOT_DIALOG = (9);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_SETUP_COMPLETE_DIALOG = (16);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_UPDATES_COMPLETE_DIALOG = (17);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_PENDING_UPDATES_DIALOG = (18);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_VPN_PASSWORD_DIALOG = (19);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_SET_ICON_STATE = (20);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_CONTROL_PANEL = (21);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_PENDING_UNINSTALLS_DIALOG = (22);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_LAUNCH_BEGIN = (23);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_LAUNCH_UPDATE = (24);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_LAUNCH_END = (25);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_ACTIVE_APPS = (32);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_SETUP_TYPE = (33);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_APPS_READY = (34);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_TOASTER_SHOW = (35);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_TOASTER_HIDE = (36);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_TOASTER_RESET = (37);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_TOASTER_SETICON = (38);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_ICON_VISIBILITY_CHANGE = (39);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_TRUST_DIALOG = (40);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_STORE_REPLACE_DIALOG = (41);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_GATEWAY_TRUST_DIALOG = (48);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_SRERROR_DIALOG = (49);
        /// <summary>
        /// These three are declared in the order 52, 51, 50, so the list is not sorted by value;
        /// scan all of it for a free number before adding a code.
        /// </summary>
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_ACCOUNT_TRUST_DIALOG = (52);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_ACCOUNT_REPLACE_DIALOG = (51);
        public const uint USER_NOTIFICATION_TYPE_COMPLEX_UPDATES_AVAILABLE_DIALOG = (50);
        /// <summary>
        /// The flag and icon-state values start again at 1 and reuse numbers already taken by type
        /// codes, so a bare number only has a meaning once its group is known.
        /// </summary>
        public const uint USER_NOTIFICATION_CONTROL_PANEL_FLAG_PLUGINS_TAB = (1);
        public const uint USER_NOTIFICATION_ICON_STATE_NORMAL = (1);
        public const uint USER_NOTIFICATION_ICON_STATE_DISABLED = (2);
        public const uint USER_NOTIFICATION_ICON_STATE_DISCONNECTED = (3);
        public const uint USER_NOTIFICATION_ICON_STATE_NOT_AVAILABLE = (4);
    }
}
