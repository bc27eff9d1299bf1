/*
 * Plain data holder for message fields: every property is a string or a nullable value, so
 * anything the caller does not set stays null.
 */
namespace WeldeMex.PriteRel.Lib
{
public class MessageLogContainer
{
    public MessageLogContainer() { }

    public int? plpID { get; set; }

    public int? retailerID { get; set; }

    public string url { get; set; }

    public long? productMatchID { get; set; }

    public int? thresholdMinutes { get; set; }

    public long? parseDefinitionLastUpdated { get; set; }

    public bool? forceUpdate { get; set; }

    public string MAPenabled { get; set; }

    public string MessageID { get; set; }

    public string messageLabel { get; set; }

    public string messagePriority { get; set; }

    public string messageQueueName { get; set; }
}
}
