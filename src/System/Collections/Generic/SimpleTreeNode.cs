/*
 * One node of a generic tree: a value, the node above it, its depth below the root and the
 * list of nodes under it.
 */
namespace System.Collections.Generic
{
    public class SimpleTreeNode<T>
    {
        public SimpleTreeNode()
        {
            Children = new SimpleTreeNodeList<T>(this);
        }

        public T Value { get; set; }

        public SimpleTreeNode<T> Parent { get; internal set; }

        /// <summary>
        /// 0 for the root, 1 for its children, and so on.
        /// </summary>
        public int Depth
        {
            get { return Parent == null ? 0 : Parent.Depth + 1; }
        }

        public SimpleTreeNodeList<T> Children { get; private set; }
    }
}
