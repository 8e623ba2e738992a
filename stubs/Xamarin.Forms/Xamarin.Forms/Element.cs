// Stand-in for Xamarin.Forms.Element: the parent/child tree. A child's Parent is set when it is added to its parent,
// the parent's BindingContext flows to children that have none of their own, and FindByName looks names up in the
// nearest name scope up the parent chain.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public abstract class Element : BindableObject
    {
        readonly List<Element> _logicalChildren = new List<Element>();
        Element _parent;

        public string StyleId { get; set; }
        public string AutomationId { get; set; }
        public string ClassId { get; set; }

        public Element Parent
        {
            get => _parent;
            set
            {
                if (ReferenceEquals(_parent, value))
                    return;
                OnPropertyChanging();
                _parent = value;
                SetInheritedBindingContext(this, value?.BindingContext);
                OnParentSet();
                OnPropertyChanged();
            }
        }

        public object FindByName(string name)
        {
            INameScope scope = GetNameScope();
            if (scope == null)
                throw new InvalidOperationException("this element is not in a namescope");
            return scope.FindByName(name);
        }

        protected virtual void OnParentSet()
        {
        }

        protected override void OnBindingContextChanged()
        {
            foreach (Element child in LogicalChildrenSnapshot())
                SetInheritedBindingContext(child, BindingContext);
            base.OnBindingContextChanged();
        }

        internal INameScope GetNameScope()
        {
            for (Element element = this; element != null; element = element.Parent)
            {
                INameScope scope = NameScope.GetNameScope(element);
                if (scope != null)
                    return scope;
            }
            return null;
        }

        internal void AddLogicalChild(Element child)
        {
            if (child == null)
                return;
            lock (_logicalChildren)
                _logicalChildren.Add(child);
            child.Parent = this;
        }

        internal void RemoveLogicalChild(Element child)
        {
            if (child == null)
                return;
            bool removed;
            lock (_logicalChildren)
                removed = _logicalChildren.Remove(child);
            if (removed && ReferenceEquals(child.Parent, this))
                child.Parent = null;
        }

        List<Element> LogicalChildrenSnapshot()
        {
            lock (_logicalChildren)
                return new List<Element>(_logicalChildren);
        }
    }

    public abstract class NavigableElement : Element
    {
        // The navigation of the NavigationPage this element is shown in.
        public virtual INavigation Navigation => (Parent as NavigableElement)?.Navigation;
    }

    // A collection whose items are children of its owner: adding one sets its Parent, removing one clears it.
    internal sealed class ElementCollection<T> : ObservableCollection<T>
    {
        readonly Element _owner;
        readonly Action<T> _added;
        readonly Action<T> _removed;

        public ElementCollection(Element owner, Action<T> added = null, Action<T> removed = null)
        {
            _owner = owner;
            _added = added;
            _removed = removed;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Attach(item);
        }

        protected override void SetItem(int index, T item)
        {
            T old = this[index];
            base.SetItem(index, item);
            Detach(old);
            Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            T old = this[index];
            base.RemoveItem(index);
            Detach(old);
        }

        protected override void ClearItems()
        {
            var old = new List<T>(this);
            base.ClearItems();
            foreach (T item in old)
                Detach(item);
        }

        void Attach(T item)
        {
            _owner.AddLogicalChild(item as Element);
            _added?.Invoke(item);
        }

        void Detach(T item)
        {
            _owner.RemoveLogicalChild(item as Element);
            _removed?.Invoke(item);
        }
    }
}
