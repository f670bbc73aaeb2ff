/*
 * Builds the horizontal spin games strip. A refresh destroys the current cells, resets scroll to
 * the start, adds one single-line slot cell, then deserializes
 * FetchingDataClass.instance.SpinGamesArrayString into spin game records and adds one item cell
 * per record. Each cell's picture is requested through SpinGameRequestManage, and its callback
 * turns the downloaded texture into a sprite later, so cells appear before their images. After
 * half a second the scroll is reset again and the loading indicator is stopped. Start must run
 * before either rebuild method, since it creates the items list and the shared cell scale.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Pathfinding.Serialization.JsonFx;

public class DynamicScrollableGripSpin : MonoBehaviour
{
    public static DynamicScrollableGripSpin instance;

    // REFERENCES
    public GameObject item;

    // Single Line Slot Prefab
    public GameObject SingleLineSlotPrefab;

    /// <summary>
    /// Every cell this script created; destroyed and cleared on each rebuild so rows never pile up.
    /// </summary>
    private List<GameObject> items;
    public GridLayoutGroup grid;
    public ScrollRect scrollRect;
    public Text currentCount;

    public attribute _sizeAttribute;
    public attribute _colorAttribute;

    private Vector3 autoLocalScale;

    private void Awake()
    {
        instance = this;
    }


    // Use this for initialization
    void Start()
    {
        items = new List<GameObject>();

        // Shared scale for every cell; it is applied after SetParent, which by default keeps the
        // world transform, so the local values set afterward are what the grid uses.
        autoLocalScale = new Vector3(0.7f, 0.7f, 0.7f);
    }

    public void RefreshList()
    {
        StartCoroutine(GenerateProducts());
    }
    /// <summary>
    /// Rebuilds with only the single-line slot cell and no spin games; unlike GenerateProducts it
    /// does not stop the loading indicator.
    /// </summary>
    public void FunctionForSlotGeneration()
    {
        items.ForEach(go => Destroy(go));
        items.Clear();
        scrollRect.horizontalNormalizedPosition = 0;

        GameObject SingleLineSlotItem = Instantiate(SingleLineSlotPrefab, Vector3.zero, Quaternion.identity);
        SingleLineSlotItem.transform.SetParent(grid.transform);
        SingleLineSlotItem.transform.localScale = autoLocalScale;
        SingleLineSlotItem.transform.localPosition = Vector3.zero;


        items.Add(SingleLineSlotItem);
    }





    IEnumerator GenerateProducts()
    {
        items.ForEach(go => Destroy(go));
        items.Clear();
        scrollRect.horizontalNormalizedPosition = 0;

        // Parsed before any item cells are made; a null result leaves only the slot cell and does
        // not start InducedDelay.
        var _spinData = JsonReader.Deserialize<DynamicGridDataSpin[]>(FetchingDataClass.instance.SpinGamesArrayString);

        // Single Line Slot Prefab
        GameObject SingleLineSlotItem = Instantiate(SingleLineSlotPrefab, Vector3.zero, Quaternion.identity);
        SingleLineSlotItem.transform.SetParent(grid.transform);
        SingleLineSlotItem.transform.localScale = autoLocalScale;
        SingleLineSlotItem.transform.localPosition = Vector3.zero;


        items.Add(SingleLineSlotItem);

        if (_spinData != null)
        {
            for (int i = 0; i < _spinData.Length; i++)
            {
                GameObject newItem = Instantiate(item, Vector3.zero, Quaternion.identity);
                newItem.transform.SetParent(grid.transform);

                newItem.GetComponent<SpinGameItem>()._DynamicGridData = _spinData[i];


                Debug.Log("Product Image URL: " + _spinData[i].image);
                // The callback tests its GameObject against null; Unity reports destroyed objects
                // as null, so a cell removed by a later rebuild gets no sprite.
                SpinGameRequestManage.Instance.AddRequest(
                    new SpinGameRequest { URL = _spinData[i].image, CurrentGameObject = newItem, OnComplete = (imageWWW, imageGo) => {
                            if (imageGo != null)
                            {
                                Sprite productImageSprite = new Sprite();
                                // The sprite covers the whole texture, with its pivot at the
                                // bottom-left corner.
                                productImageSprite = Sprite.Create(imageWWW.texture, new Rect(0, 0, imageWWW.texture.width, imageWWW.texture.height), Vector2.zero);
                                imageGo.GetComponent<SpinGameItem>().currentImage.gameObject.SetActive(true);
                                imageGo.GetComponent<SpinGameItem>().currentImage.sprite = productImageSprite;
                            }
                        }
                    });
                newItem.transform.localScale = autoLocalScale;
                newItem.transform.localPosition = Vector3.zero;

                items.Add(newItem);
            }
            // Started only when data was parsed, after every cell exists.
            StartCoroutine(InducedDelay());
        }
        yield return null;
    }
    IEnumerator InducedDelay()
    {
        // Scroll is snapped back again only after the wait, once the new cells have had frames to
        // lay out, and then loading is hidden.
        yield return new WaitForSeconds(0.5f);
        scrollRect.horizontalNormalizedPosition = 0;
        StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
    }

}// class
