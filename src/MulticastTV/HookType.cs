namespace MulticastTV
{
    /// <summary>
    /// Each member has the same number as the Win32 hook identifier of the same name. Because the
    /// values are explicit, member order does not matter, but changing a number makes the member
    /// name a different hook.
    /// </summary>
    public enum HookType : int
    {
        /// <summary>
        /// Windows NT/2000+ only - Installs a hook procedure that records input messages posted to the system message queue. This hook is useful for recording macros. For more information, see the JournalRecordProc hook procedure.
        /// </summary>
        WH_JOURNALRECORD = 0,

        /// <summary>
        /// Windows NT/2000+ only - Installs a hook procedure that posts messages previously recorded by a WH_JOURNALRECORD hook procedure. For more information, see the JournalPlaybackProc hook procedure.
        /// </summary>
        WH_JOURNALPLAYBACK = 1,

        /// <summary>
        /// Installs a hook procedure that monitors keystroke messages. For more information, see the KeyboardProc hook procedure.
        /// </summary>
        WH_KEYBOARD = 2,

        /// <summary>
        /// Installs a hook procedure that monitors messages posted to a message queue. For more information, see the GetMsgProc hook procedure.
        /// </summary>
        WH_GETMESSAGE = 3,

        /// <summary>
        /// Installs a hook procedure that monitors messages before the system sends them to the destination window procedure. For more information, see the CallWndProc hook procedure.
        /// </summary>
        WH_CALLWNDPROC = 4,

        /// <summary>
        /// Installs a hook procedure that receives notifications useful to a CBT application. For more information, see the CBTProc hook procedure.
        /// </summary>
        WH_CBT = 5,

        /// <summary>
        /// Installs a hook procedure that monitors messages generated as a result of an input event in a dialog box, message box, menu, or scroll bar. For more information, see the SysMsgProc hook procedure.
        /// </summary>
        WH_SYSMSGFILTER = 6,

        /// <summary>
        /// Installs a hook procedure that monitors mouse messages. For more information, see the MouseProc hook procedure.
        /// </summary>
        WH_MOUSE = 7,

        /// <summary>
        /// Win32 NT/9x? - Win32: Installs a hook procedure that monitors low-level hardware input events. For more information, see the HardwareProc hook procedure.
        /// </summary>
        WH_HARDWARE = 8,

        /// <summary>
        /// Win32: Installs a hook procedure useful for debugging other hook procedures. For more information, see the DebugProc hook procedure.
        /// </summary>
        WH_DEBUG = 9,

        /// <summary>
        /// Win32: Installs a hook procedure that receives notifications useful to shell applications. For more information, see the ShellProc hook procedure.
        /// </summary>
        WH_SHELL = 10,

        /// <summary>
        /// Installs a hook procedure that will be called when the application's foreground thread is about to become idle. This hook is useful for performing low priority tasks during idle time. For more information, see the ForegroundIdleProc hook procedure.
        /// </summary>
        WH_FOREGROUNDIDLE = 11,

        /// <summary>
        /// Win32: Installs a hook procedure that monitors messages after they have been processed by the destination window procedure. For more information, see the CallWndRetProc hook procedure.
        /// </summary>
        WH_CALLWNDPROCRET = 12,

        /// <summary>
        /// Win32 NT/2000+: Installs a hook procedure that monitors low-level keyboard  input events. For more information, see the LowLevelKeyboardProc hook procedure.
        /// </summary>
        WH_KEYBOARD_LL = 13,

        /// <summary>
        /// Win32 NT/2000+: Installs a hook procedure that monitors low-level mouse input events. For more information, see the LowLevelMouseProc hook procedure.
        /// </summary>
        WH_MOUSE_LL = 14
    }
}
