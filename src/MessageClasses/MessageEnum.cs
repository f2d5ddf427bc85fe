namespace RT_WebModule.MessageClasses
{
    /// <summary>
    /// Kinds of messages sent to the main form through the messenger.
    /// </summary>
    public enum MessageEnum
    {
        None,
        QtyPushStatus,
        OrderPullStatus
    }
}
