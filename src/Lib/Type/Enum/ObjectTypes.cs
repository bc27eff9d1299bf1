namespace WeldeMex.PriteRel.Lib.Type.Enum
{
  /// <summary>
  /// Objects a message can invite to. Each carries the number of the message type whose e-mail
  /// it sends: a list uses SubscriptionInvitation, a store uses ProductInvite.
  /// </summary>
  public enum ObjectTypes
  {
    List = 9,
    Store = 10
  }
}
