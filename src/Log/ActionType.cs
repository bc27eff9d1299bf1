/*
 * Codes for logged user actions, split into numeric ranges. Account, seller group, product tree,
 * mapping and affiliate actions start at 1, widget actions at 1000 and scheduled report actions at
 * 2000. Within each range, values are implicit, so inserting a member shifts every later value in
 * that range.
 */
namespace WeldeMex.PriteRel.Log
{
  public enum ActionType
  {
    /// <summary>
    /// Counting up from Default = 1 makes ManageAffiliateSellersUpdate equal 30.
    /// </summary>
    Default = 1,
    LoginAttempt,
    PasswordReset,
    AccountNameUpdate,
    UserAccountDelete,
    UserAccountCreateNew,
    UserAccountAddExisting,
    UserAccountPermissionsUpdate,
    SellerGroupCreate,
    SellerGroupDelete,
    SellerGroupUpdate,
    SellerGroupDetailUpdate,
    ProductTreeCreate,
    ProductTreeDelete,
    ProductTreeRename,
    ProductTreeMove,
    ProductTreeDetailsAdd,
    ProductTreeDetailsAddCompetitor,
    ProductTreeDetailsDelete,
    ProductTreeDetailsDeleteCompetitor,
    ProductTreeDetailsMove,
    ProductTreeDetailsSetMAP,
    ProductTreeDetailsSetTemporaryMAP,
    ProductTreeDetailsDeleteMAP,
    MappingSetCreate,
    MappingSetUpdate,
    MappingSetDelete,
    ProductMappingCreate,
    ProductMappingUpdate,
    ManageAffiliateSellersUpdate,

    //------------------------- Widgets [1000---1999]----------------------------------
    WidgetCreate = 1000,
    /// <summary>
    /// Continues from WidgetCreate = 1000, so WidgetDelete is 1001 and WidgetUpdate_APIAccess ends
    /// the range at 1020.
    /// </summary>
    WidgetDelete,
    WidgetUpdate_BaseConfiguration,
    WidgetUpdate_LabelOptions,
    WidgetUpdate_ProductPricesOptions,
    WidgetUpdate_PopupContainerOptions,
    WidgetUpdate_ProductLocalStoresOptions,
    WidgetUpdate_SingleOfferOptions,
    WidgetUpdate_TabContainerOptions,
    WidgetUpdate_SonyLocalStoresOptions,
    WidgetUpdate_ProductSearchV2Options,
    WidgetUpdate_ProductLocalStoresV2Options,
    WidgetUpdate_ProductLocalStoresV3Options,
    WidgetUpdate_ManageConfigurationTabCreate,
    WidgetUpdate_ManageConfigurationTabDelete,
    WidgetUpdate_ManageConfigurationTabUpdate,
    WidgetUpdate_MobileProductFinderOptions,
    WidgetUpdate_APIOnlineStoresOptions,
    WidgetUpdate_APILocalStoresOptions,
    WidgetUpdate_FacebookWTBOptions,
    WidgetUpdate_APIAccess,
    
    //------------------------- Scheduled Reports [2000---2999]------------------------
    ReportExecute = 2000,
    ReportSubscriptionCreate,
    ReportSubscriptionUpdate,
    ReportSubscriptionDelete,
    // Mass MAP uploads
    UploadMAP_DeleteFromList,
    /// <summary>
    /// The MAP upload actions continue after ReportSubscriptionDelete (2003), so
    /// UploadMAP_DeleteFromList is 2004 and UploadMAP_EditAfterUpload is 2008.
    /// </summary>
    UploadMAP_DeleteUsingCSV,
    UploadMAP_EditFromList,
    UploadMAP_EditUsingCSV,
    UploadMAP_EditAfterUpload



  }

}
