/*
 * Empty Unity component; it holds no list or behaviour.
 */
using UnityEngine;
public class _SimpleTreeNodeList : MonoBehaviour {
}
