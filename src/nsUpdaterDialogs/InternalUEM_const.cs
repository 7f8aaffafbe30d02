/*
 * Defines uint event codes for tray-icon, control-panel and related actions. Each is a public
 * const compiled into its callers, so renumbering one requires rebuilding every user.
 */
namespace nsUpdaterDialogs
{
   public class InternalUEM_const
   {
      /// <summary>
      /// Every code is unique. Value 8 is skipped, and after 25 the numbering jumps to 32, leaving
      /// 26 to 31 free.
      /// </summary>
      public const uint APPR_SYSTRAY_ICON_LEFT_CLICK = (1);
      public const uint APPR_SYSTRAY_ICON_RIGHT_CLICK = (2);
      public const uint APPR_SYSTRAY_ICON_DOUBLE_CLICK = (3);
      public const uint APPR_SYSTRAY_ICON_ITEM_SELECTED = (4);
      public const uint APPR_SYSTRAY_ICON_EXIT_SELECTED = (5);
      public const uint APPR_SYSTRAY_ICON_MENU_CANCELLED = (6);
      public const uint APPR_SYSTRAY_ICON_UPDATE_SELECTED = (7);
      public const uint APPR_SYSTRAY_ICON_INSTALL_SELECTED_PENDING_UPDATES = (9);
      public const uint APPR_SYSTRAY_ICON_LOGON_SELECTED = (10);
      public const uint APPR_SYSTRAY_ICON_LOGOFF_SELECTED = (11);
      /// <summary>
      /// From here on, control-panel, active-apps and tray-icon codes share one sequence, so a new
      /// code in any group takes the next free number rather than a range of its own.
      /// </summary>
      public const uint APPR_CONTROL_PANEL_CLIENT_MENUS_REQUESTED= (12);
      public const uint APPR_CONTROL_PANEL_DISMISS_ERROR_FROM_LOG = (13);
      public const uint APPR_CONTROL_PANEL_RELOAD_CONFIG= (14);
      public const uint APPR_CONTROL_PANEL_TEST_SERVER_CONNECTION = (15);
      public const uint APPR_ACTIVE_APPS_NOTIFY_CLIENTS_LOGOFF = (16);
      public const uint APPR_CONTROL_PANEL_PERIODIC_UPDATES_SETTING_REFRESH = (17);
      public const uint APPR_SYSTRAY_ICON_CANCEL_SELECTED = (18);
      public const uint APPR_SYSTRAY_ICON_MOUSE_ENTER = (19);
      public const uint APPR_SYSTRAY_ICON_MOUSE_LEAVE = (20);
      public const uint APPR_CONTROL_PANEL_IS_USER_ADMIN = (21);
      public const uint APPR_CONTROL_PANEL_REFRESH_PROXY_SETTINGS = (22);
      public const uint APPR_CONTROL_PANEL_START_PLUGIN = (23);
      public const uint APPR_SYSTRAY_UPDATER_RUNNING = (24);
      public const uint APPR_GET_MENU_LOGON_STATE = (25);
      public const uint APPR_SYSTRAYUE_TRACES = (32);
   }
}
