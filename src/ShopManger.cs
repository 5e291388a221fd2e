/*
 * Caches shop configuration from DataManager when the singleton is built. Items with InShopShow 1
 * go to the shop map, and items with InShopShow 4 whose Pproperty names an item type with ItemType
 * 1 go to the gold map. Every item type is kept by ID. The lookup methods read these maps first
 * and fall back to a DataManager query on a miss.
 */
using ZendeLix;
using System.Collections.Generic;
public class ShopManger : Singleton<ShopManger>
{
  private IDictionary<int, ModelShop> _ShopItemPool = null;
  private Dictionary<int, ModelShopItem> _ShopItems = null;
  private Dictionary<int, ModelShopItem> _goldItems = null;
  private Dictionary<int, ModelShopItemType> _ModelShopItemType = null;

  public ShopManger()
  {
    if(_ShopItems == null)
    {
      _ShopItems = new Dictionary<int, ModelShopItem>();
    }
    else
    {
      _ShopItems.Clear();
    }
    if (_goldItems == null)
    {
        _goldItems = new Dictionary<int, ModelShopItem>();
    }
    else
    {
        _ShopItems.Clear();
    }

    if (_ModelShopItemType == null)
    {
      _ModelShopItemType = new Dictionary<int, ModelShopItemType>();
    }
    else
    {
      _ModelShopItemType.Clear();
    }

    List<ModelShopItem> list = DataManager.Instance.GetModels<ModelShopItem>((int)EC_DataModel.ModelShopItem_ID);
    List<ModelShopItemType> typeList = DataManager.Instance.GetModels<ModelShopItemType>((int)EC_DataModel.ModelShopItemType_ID);
    foreach(ModelShopItem item in list)
    {
      // The gold test needs InShopShow 4 and the shop test needs 1 for the same ID, so an item
      // lands in at most one map; Dictionary.Add throws on a repeated ID.
      if (1.Equals(PpropertyItemType(item.Pproperty)) && InShopShowGold(item.ID))
      {
          _goldItems.Add(item.ID, item);
      }
       if (item.InShopShow == 1)
      {
        _ShopItems.Add(item.ID, item);
      }
    }
    foreach (ModelShopItemType item in typeList)
    {
      _ModelShopItemType.Add(item.ID, item);
    }
  }

  /// <summary>
  /// Treats the item's Pproperty as the ID of an item type record and returns that record's
  /// ItemType.
  /// </summary>
  private int  PpropertyItemType(int ShopItemTypeTypeID)
  {        
      ModelShopItemType ShopItemType = DataManager.Instance.GetModel<ModelShopItemType>((int)EC_DataModel.ModelShopItemType_ID, ShopItemTypeTypeID);
      return ShopItemType.ItemType;
  }

  private bool InShopShowGold(int ShopItemID)
  {
      ModelShopItem ShopItemPay = DataManager.Instance.GetModel<ModelShopItem>((int)EC_DataModel.ModelShopItem_ID, ShopItemID);
      int itemPay = ShopItemPay.InShopShow;
      return itemPay == 4 ? true : false;
  }

  /// <summary>
  /// The getters return the live maps, so a caller that edits one changes the cache for every other
  /// caller.
  /// </summary>
  public Dictionary<int, ModelShopItemType> GetShopItemType()
  {
    return _ModelShopItemType;
  }
  public Dictionary<int, ModelShopItem> GetShopItemDic()
  {
    return _ShopItems;
  }
  public Dictionary<int, ModelShopItem> GetShopGoldItemDic()
  {
      return _goldItems;
  }
  public ModelShopItemType GetShopItemByIdNum(int id)
  {
    ModelShopItemType model;
    _ModelShopItemType.TryGetValue(id, out model);
    if (model == null)
    {
      model = DataManager.Instance.GetModel<ModelShopItemType>((int)EC_DataModel.ModelShopItemType_ID, id);
    }
    return model;
  }
  public ModelShopItem GetShopItemById(int id)
  {
    ModelShopItem model;
    // Only shop-map items are cached here, so a gold item with InShopShow 4 is fetched from
    // DataManager on every call.
    _ShopItems.TryGetValue(id, out model);
    if (model == null)
    {
      model = DataManager.Instance.GetModel<ModelShopItem>((int)EC_DataModel.ModelShopItem_ID, id);
    }
    return model;
  }

  public ModelShop GetShopItem(int id)
  {
    ModelShop model = null;
    // The pool is read only when it is non-null; otherwise the call goes straight to DataManager.
    if (_ShopItemPool != null)
    {
      _ShopItemPool.TryGetValue(id, out model);
    }
    if (model == null)
    {
      model = DataManager.Instance.GetModel<ModelShop>((int)EC_DataModel.ModelShop_ID,id);
    }
    return model;
  }
}
