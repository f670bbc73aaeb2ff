/*
 * Empty MonoBehaviour with no fields, methods or node logic.
 */
using UnityEngine;
public class _SimpleTreeNode : MonoBehaviour {
}
