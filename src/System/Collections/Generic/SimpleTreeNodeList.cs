/*
 * The children of one tree node, in the order they were added. Add makes a child node holding
 * the value and returns it.
 */
namespace System.Collections.Generic
{
    public class SimpleTreeNodeList<T> : IEnumerable<SimpleTreeNode<T>>
    {
        private readonly SimpleTreeNode<T> owner;

        private readonly List<SimpleTreeNode<T>> nodes = new List<SimpleTreeNode<T>>();

        public SimpleTreeNodeList(SimpleTreeNode<T> owner)
        {
            this.owner = owner;
        }

        public SimpleTreeNode<T> Add(T value)
        {
            SimpleTreeNode<T> node = new SimpleTreeNode<T>();
            node.Value = value;
            node.Parent = owner;
            nodes.Add(node);
            return node;
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public IEnumerator<SimpleTreeNode<T>> GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
