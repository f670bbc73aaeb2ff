/*
 * Order and scope options for walking a tree's nodes.
 */
namespace System.Collections.Generic
{
    public enum TreeTraversalDirection
    {
        TopDown,
        BottomUp
    }

    public enum TreeTraversalType
    {
        Siblings,
        DepthFirst,
        BreadthFirst
    }
}
