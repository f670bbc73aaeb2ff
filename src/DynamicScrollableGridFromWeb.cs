/*
 * Builds the merch store's product grid. A refresh destroys the current cells, scrolls back to the
 * top, deserializes FetchingDataClass.instance.ProductArrayString into product records and adds
 * one Item cell per record under the grid, showing its name, price and sold-out mark; each cell's
 * picture is downloaded afterwards and turned into a sprite. An empty string, as set for a
 * category without products, leaves the grid empty. It also holds the product the player picked
 * (mDynamicGridData) and that product's color and size attributes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Pathfinding.Serialization.JsonFx;

public class DynamicScrollableGridFromWeb : MonoBehaviour
{
    public static DynamicScrollableGridFromWeb instance;

    // REFERENCES
    /// <summary>
    /// The product cell prefab, holding an Item.
    /// </summary>
    public GameObject item;
    public GridLayoutGroup grid;
    public ScrollRect scrollRect;

    public DynamicGridData mDynamicGridData;
    public attribute _sizeAttribute;
    public attribute _colorAttribute;

    private List<GameObject> items = new List<GameObject>();

    private void Awake()
    {
        instance = this;
    }

    public void RefreshList()
    {
        items.ForEach(go => Destroy(go));
        items.Clear();
        scrollRect.verticalNormalizedPosition = 1;

        var _productData = JsonReader.Deserialize<DynamicGridData[]>(FetchingDataClass.instance.ProductArrayString);
        if (_productData == null)
        {
            return;
        }
        for (int i = 0; i < _productData.Length; i++)
        {
            GameObject newItem = Instantiate(item, Vector3.zero, Quaternion.identity);
            newItem.transform.SetParent(grid.transform);
            newItem.transform.localScale = Vector3.one;
            newItem.transform.localPosition = Vector3.zero;

            Item _item = newItem.GetComponent<Item>();
            _item._DynamicGridData = _productData[i];
            _item.Id = _productData[i].entity_id;
            _item.Name = _productData[i].name;
            _item.Description = _productData[i].description;
            int _price = (int)float.Parse(_productData[i].price);
            _item.ProductPrice.text = _price.ToString("n0") + " Points";
            _item.USD_ProductPrice.text = "$" + _price.ToString("n0");
            _item.SoldOutImage.gameObject.SetActive(_productData[i].is_in_stock == "0");

            StartCoroutine(LoadProductImage(_productData[i].image, newItem));
            items.Add(newItem);
        }
    }

    /// <summary>
    /// A cell destroyed by a later refresh before its picture arrives gets none.
    /// </summary>
    IEnumerator LoadProductImage(string _url, GameObject _itemGo)
    {
        WWW imageWWW = new WWW(_url);
        yield return imageWWW;
        if (_itemGo != null && string.IsNullOrEmpty(imageWWW.error))
        {
            Image _image = _itemGo.GetComponent<Item>().currentImage;
            _image.sprite = Sprite.Create(imageWWW.texture, new Rect(0, 0, imageWWW.texture.width, imageWWW.texture.height), Vector2.zero);
            _image.gameObject.SetActive(true);
        }
    }
}
