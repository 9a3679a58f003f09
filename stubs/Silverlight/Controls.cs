// Stand-in for the Silverlight 4 runtime: the controls of System.Windows.Controls that the client
// and its XAML use. No rendering, no templates.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Markup;

namespace System.Windows.Controls
{
    // A collection whose element members join the owner's tree.
    public class ItemCollection : Collection<object>
    {
        readonly FrameworkElement owner;
        internal ItemCollection(FrameworkElement owner) { this.owner = owner; }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); owner.Attach(item); }
        protected override void SetItem(int index, object item) { owner.Detach(this[index]); base.SetItem(index, item); owner.Attach(item); }
        protected override void RemoveItem(int index) { var o = this[index]; base.RemoveItem(index); owner.Detach(o); }
        protected override void ClearItems() { var l = this.ToList(); base.ClearItems(); foreach (var o in l) owner.Detach(o); }
    }

    public class Control : FrameworkElement { }

    [ContentProperty("Content")]
    public class ContentControl : Control
    {
        object content;
        public object Content
        {
            get { return content; }
            set { var old = content; content = value; Detach(old); Attach(value); }
        }
        internal override IEnumerable Kids() { if (content != null) yield return content; }
        internal override string Info() { return content == null || content is FrameworkElement ? "" : " \"" + Format(content) + "\""; }
    }

    public class UserControl : ContentControl { }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;
        internal void OnClick() { Click?.Invoke(this, new RoutedEventArgs()); }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
        /// <summary>
        /// TextWrapping is a plain string in this stub, unlike Silverlight, where it is the
        /// TextWrapping enum.
        /// </summary>
        public string TextWrapping { get; set; }
        internal override string Info() { return " \"" + Text + "\""; }
    }

    public class TextBox : Control
    {
        /// <summary>
        /// Text starts as null in this stub, unlike Silverlight, where a new TextBox's Text is an
        /// empty string.
        /// </summary>
        string text;
        public string Text { get { return text; } set { text = value; Changed("Text"); } }
        internal override string Info() { return " \"" + text + "\""; }
    }

    [ContentProperty("Children")]
    public class Panel : FrameworkElement
    {
        public Panel() { Children = new ItemCollection(this); }
        public ItemCollection Children { get; }
        internal override IEnumerable Kids() { return Children; }
    }

    public class StackPanel : Panel
    {
        public string Orientation { get; set; }
    }

    public class RowDefinition { public string Height { get; set; } }
    public class ColumnDefinition { public string Width { get; set; } }

    public class Grid : Panel
    {
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
        /// <summary>
        /// SetRow and SetColumn store nothing in this stub, unlike Silverlight, where they set the
        /// Grid.Row and Grid.Column attached properties that place a child in the grid.
        /// </summary>
        public static void SetRow(UIElement element, int value) { }
        public static void SetColumn(UIElement element, int value) { }
    }

    [ContentProperty("Items")]
    public class ItemsControl : Control
    {
        public ItemsControl() { Items = new ItemCollection(this); }
        public ItemCollection Items { get; }
        public IEnumerable ItemsSource { get; set; }
        public string DisplayMemberPath { get; set; }
        internal IList<object> View { get { return ItemsSource?.Cast<object>().ToList() ?? (IList<object>)Items; } }
        internal override IEnumerable Kids() { return Items; }
        internal override IEnumerable<string> Lines()
        {
            return View.Where(o => !(o is FrameworkElement)).Select(o => "- " + Format(Eval(o, DisplayMemberPath)));
        }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems) { RemovedItems = removedItems; AddedItems = addedItems; }
        public IList AddedItems { get; }
        public IList RemovedItems { get; }
    }

    namespace Primitives
    {
        public class Selector : ItemsControl
        {
            object selected;
            public event SelectionChangedEventHandler SelectionChanged;
            public int SelectedIndex
            {
                get { return View.IndexOf(selected); }
                set { var v = View; Pick(value >= 0 && value < v.Count ? v[value] : null); }
            }
            public object SelectedItem
            {
                get { return selected; }
                set { Pick(View.Contains(value) ? value : null); }
            }
            void Pick(object item)
            {
                if (Equals(item, selected)) return;
                var old = selected;
                selected = item;
                Changed("SelectedItem");
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(old == null ? new object[0] : new[] { old }, item == null ? new object[0] : new[] { item }));
            }
            internal override string Info() { return " selected=" + SelectedIndex; }
        }
    }

    public class ListBox : Primitives.Selector { }
    public class ComboBox : Primitives.Selector { }
}
