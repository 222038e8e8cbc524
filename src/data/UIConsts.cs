namespace tgui.data
{
    /// <summary>
    /// Message kinds and the place a message is shown.
    /// </summary>
    public class UIConsts
    {
        public enum MSG_TYPE { CRITICAL, USR_INFO, DEBUG }

        public enum MSG_LEVEL { INFO_HIGH, INFO_LOW, INFO_ERROR, CONSOLE }
    }
}
