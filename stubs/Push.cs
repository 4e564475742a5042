// Stand-in for the OneSignal push-notification SDK, written for this project from what its
// scripts call. It is not that SDK and holds none of its code: there is no server, so it keeps
// the handler and sends nothing.
public static class OneSignal
{
    public enum OSInFocusDisplayOption { None, InAppAlert, Notification }

    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public static OSInFocusDisplayOption inFocusDisplayType = OSInFocusDisplayOption.InAppAlert;

    internal static NotificationOpened openedHandler;

    public static Builder StartInit(string appId) { return new Builder(); }

    internal static void ResetStandIn()
    {
        openedHandler = null;
        inFocusDisplayType = OSInFocusDisplayOption.InAppAlert;
    }

    public sealed class Builder
    {
        NotificationOpened handler;

        public Builder HandleNotificationOpened(NotificationOpened handler)
        {
            this.handler = handler;
            return this;
        }

        public void EndInit() { openedHandler = handler; }
    }
}

public class OSNotificationOpenedResult
{
}
