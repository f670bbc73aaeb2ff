/*
 * Declares an empty generic subtree that only inherits SimpleTreeNode's members.
 */
using UnityEngine;

namespace System.Collections.Generic
{
    public class SimpleSubtree<T> : SimpleTreeNode<T>
    {
        public SimpleSubtree()
        {

        }
    }
}
