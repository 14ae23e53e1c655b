// Stand-in, on this Linux build, for the outside TreeListView control (System.Windows.Forms.TreeListView
// and its item, collection, comparer and label-edit types): only the members the program calls. A
// ListView in Details view that shows every child item indented under its parent.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace System.Windows.Forms
{
    /// <summary>
    /// 树形列表：子项缩进显示在父项下面
    /// </summary>
    public class TreeListView : ListView
    {
        private TreeListViewItemCollection items;

        public TreeListView()
        {
            View = View.Details;
            items = new TreeListViewItemCollection(this);
        }
        /// <summary>
        /// 第一层的项
        /// </summary>
        public new TreeListViewItemCollection Items
        {
            get { return items; }
        }
        /// <summary>
        /// 同层项的排序
        /// </summary>
        public TreeListViewItemCollection.TreeListViewItemCollectionComparer Comparer { get; set; }
        /// <summary>
        /// 开始编辑项的名称
        /// </summary>
        public new event TreeListViewLabelEditEventHandler BeforeLabelEdit;
        /// <summary>
        /// 编辑项的名称结束，Cancel为true时恢复原名称
        /// </summary>
        public new event TreeListViewLabelEditEventHandler AfterLabelEdit;

        protected override void OnBeforeLabelEdit(LabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            TreeListViewLabelEditEventArgs args = new TreeListViewLabelEditEventArgs((TreeListViewItem)base.Items[e.Item], e.Label);
            BeforeLabelEdit?.Invoke(this, args);
            e.CancelEdit = args.Cancel;
        }
        protected override void OnAfterLabelEdit(LabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            // 名称未改动或按Esc取消时Label为null，不引发事件
            if (e.Label == null)
            {
                return;
            }
            TreeListViewLabelEditEventArgs args = new TreeListViewLabelEditEventArgs((TreeListViewItem)base.Items[e.Item], e.Label);
            AfterLabelEdit?.Invoke(this, args);
            e.CancelEdit = args.Cancel;
        }
        /// <summary>
        /// 按树的顺序重新排列显示的行
        /// </summary>
        internal void RefreshRows()
        {
            BeginUpdate();
            base.Items.Clear();
            AddRows(items, 0);
            EndUpdate();
        }
        private void AddRows(TreeListViewItemCollection collection, int level)
        {
            List<TreeListViewItem> list = new List<TreeListViewItem>(collection);
            if (Comparer != null && Comparer.SortOrder != SortOrder.None)
            {
                list.Sort(Comparer.Compare);
            }
            foreach (TreeListViewItem item in list)
            {
                item.IndentCount = level;
                base.Items.Add(item);
                AddRows(item.Items, level + 1);
            }
        }
    }

    /// <summary>
    /// 树形列表的项，Items为其子项
    /// </summary>
    public class TreeListViewItem : ListViewItem
    {
        private TreeListViewItemCollection items;

        public TreeListViewItem()
        {
            items = new TreeListViewItemCollection(this);
        }
        /// <summary>
        /// 子项
        /// </summary>
        public TreeListViewItemCollection Items
        {
            get { return items; }
        }
        /// <summary>
        /// 父项，第一层的项为null
        /// </summary>
        public TreeListViewItem Parent { get; internal set; }
    }

    /// <summary>
    /// 树形列表项的集合，增删后刷新所在的树形列表
    /// </summary>
    public class TreeListViewItemCollection : Collection<TreeListViewItem>
    {
        private TreeListView ownerView;
        private TreeListViewItem ownerItem;

        internal TreeListViewItemCollection(TreeListView owner)
        {
            ownerView = owner;
        }
        internal TreeListViewItemCollection(TreeListViewItem owner)
        {
            ownerItem = owner;
        }
        protected override void InsertItem(int index, TreeListViewItem item)
        {
            item.Parent = ownerItem;
            base.InsertItem(index, item);
            RefreshView();
        }
        protected override void SetItem(int index, TreeListViewItem item)
        {
            item.Parent = ownerItem;
            base.SetItem(index, item);
            RefreshView();
        }
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            RefreshView();
        }
        protected override void ClearItems()
        {
            base.ClearItems();
            RefreshView();
        }
        private void RefreshView()
        {
            // 父项还未显示时不用刷新，父项加入时会连同子项一起显示
            TreeListView view = ownerView ?? (ownerItem.ListView as TreeListView);
            if (view != null)
            {
                view.RefreshRows();
            }
        }

        /// <summary>
        /// 按某一列的文字比较同层的项
        /// </summary>
        public class TreeListViewItemCollectionComparer : IComparer, IComparer<TreeListViewItem>
        {
            /// <summary>
            /// 比较的列
            /// </summary>
            public int Column { get; set; }
            /// <summary>
            /// 排序方式
            /// </summary>
            public SortOrder SortOrder { get; set; }

            public int Compare(TreeListViewItem x, TreeListViewItem y)
            {
                int result = string.Compare(x.SubItems[Column].Text, y.SubItems[Column].Text);
                return SortOrder == SortOrder.Descending ? -result : result;
            }
            int IComparer.Compare(object x, object y)
            {
                return Compare((TreeListViewItem)x, (TreeListViewItem)y);
            }
        }
    }

    /// <summary>
    /// 树形列表编辑名称的事件参数
    /// </summary>
    public class TreeListViewLabelEditEventArgs : CancelEventArgs
    {
        public TreeListViewLabelEditEventArgs(TreeListViewItem item, string label)
        {
            Item = item;
            Label = label;
        }
        /// <summary>
        /// 被编辑的项
        /// </summary>
        public TreeListViewItem Item { get; private set; }
        /// <summary>
        /// 新名称，未改动时为null
        /// </summary>
        public string Label { get; private set; }
    }

    /// <summary>
    /// 树形列表编辑名称的事件处理
    /// </summary>
    public delegate void TreeListViewLabelEditEventHandler(object sender, TreeListViewLabelEditEventArgs e);
}
