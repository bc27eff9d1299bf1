/*
 * Email message kinds numbered 1 to 15; the first eleven match MessageTypes in both name and
 * value, and four more kinds follow.
 */
namespace WeldeMex.PriteRel.Lib
{
  public enum MessageEmailTypes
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
    DidYouKnow = 11,
    AffiliateNotification = 12,
    ResetPassword = 13,
    ResetPasswordAffiliate = 14,
    CaseManagement = 15
  }
}
