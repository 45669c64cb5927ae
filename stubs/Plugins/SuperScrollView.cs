// Stand-in for the SuperScrollView store asset (not its code): a list view that asks its item
// callback for the indexes it shows, builds items from a named item prefab and reuses them.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    public class LoopListViewItem2 : MonoBehaviour
    {
        public bool IsInitHandlerCalled { get; set; }
        public string ItemPrefabName { get; set; }
        public int ItemIndex { get; set; }
    }

    public class LoopListView2 : MonoBehaviour
    {
        /// <summary>Item prefabs, found by their object name.</summary>
        [SerializeField] List<GameObject> itemPrefabs = new List<GameObject>();
        /// <summary>Where the items go; this object when not set.</summary>
        [SerializeField] Transform content;
        /// <summary>How many items the viewport shows.</summary>
        [SerializeField] int shownItemCount = 8;

        Func<LoopListView2, int, LoopListViewItem2> onGetItemByIndex;
        int itemTotalCount;
        readonly List<LoopListViewItem2> shown = new List<LoopListViewItem2>();
        readonly List<LoopListViewItem2> pool = new List<LoopListViewItem2>();

        public void InitListView(int itemTotalCount, Func<LoopListView2, int, LoopListViewItem2> onGetItemByIndex)
        {
            this.itemTotalCount = itemTotalCount;
            this.onGetItemByIndex = onGetItemByIndex;
            RefreshAllShownItem();
        }

        /// <summary>A pooled item of that prefab, else a new copy of it.</summary>
        public LoopListViewItem2 NewListViewItem(string itemPrefabName)
        {
            var item = pool.Find(i => i.ItemPrefabName == itemPrefabName);
            if (item != null)
            {
                pool.Remove(item);
            }
            else
            {
                var copy = Instantiate(itemPrefabs.Find(p => p.name == itemPrefabName));
                item = copy.GetComponent<LoopListViewItem2>();
                item.ItemPrefabName = itemPrefabName;
            }
            item.gameObject.SetActive(true);
            item.transform.SetParent(content != null ? content : transform, false);
            return item;
        }

        /// <summary>Returns the shown items to the pool and asks the callback for each shown index again.</summary>
        public void RefreshAllShownItem()
        {
            foreach (var item in shown)
            {
                item.gameObject.SetActive(false);
                pool.Add(item);
            }
            shown.Clear();
            for (int index = 0; index < Math.Min(shownItemCount, itemTotalCount); index++)
            {
                var item = onGetItemByIndex(this, index);
                if (item == null) break;
                item.ItemIndex = index;
                shown.Add(item);
            }
        }
    }

    public class SimpleItemData
    {
        public int mId;
        public string mName;
    }

    public class DataSourceMgr<T> where T : SimpleItemData, new()
    {
        readonly List<T> items = new List<T>();

        public DataSourceMgr(int totalDataCount)
        {
            for (int i = 0; i < totalDataCount; i++) items.Add(new T { mId = i, mName = "Item" + i });
        }

        public int TotalItemCount => items.Count;
        public T GetItemDataByIndex(int index) => index < 0 || index >= items.Count ? null : items[index];
    }

    /// <summary>Shows its data and whether it is selected; a click reports the item's id.</summary>
    public class SimpleItem : MonoBehaviour
    {
        [SerializeField] Text nameText;
        [SerializeField] GameObject selectedIndicator;
        SimpleItemData itemData;

        public void Init(Action<int> onClickItem) =>
            GetComponent<Button>().onClick.AddListener(() => onClickItem(itemData.mId));

        public void SetItemData(SimpleItemData data)
        {
            itemData = data;
            nameText.text = data.mName;
        }

        public void SetItemSelected(bool selected) => selectedIndicator.SetActive(selected);
    }
}
