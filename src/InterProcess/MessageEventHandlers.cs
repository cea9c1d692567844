/*
 * Three delegates of one shape, each taking a sender and an untyped message.
 */
namespace InterProcess
{
    public delegate void CancelMessageEventHandler(object sender, object message);

    public delegate void ExchangeMessageEventHandler(object sender, object message);

    public delegate void NewInstanceMessageEventHandler(object sender, object message);
}
