/*
 * Message kinds numbered explicitly from 1 to 11, matching the first eleven members of
 * MessageEmailTypes.
 */
namespace WeldeMex.PriteRel.Lib
{
  public enum MessageTypes
  {
    System = 1,    
    FriendRequest = 2,    
    User = 3,    
    ChatMessage = 4,    
    InstantPriceAlert = 5,
    SubscriptionNotification = 6,
    Activation = 7,
    Invitation = 8,
    SubscriptionInvitation = 9, 
    ProductInvite = 10,    
    DidYouKnow = 11
  }
}
