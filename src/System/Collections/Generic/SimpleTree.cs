/*
 * The root node of a generic tree, made empty or holding a value.
 */
namespace System.Collections.Generic
{
    public class SimpleTree<T> : SimpleTreeNode<T>
    {
        public SimpleTree()
        {
        }

        public SimpleTree(T value)
        {
            Value = value;
        }
    }
}
