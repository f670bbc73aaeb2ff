/*
 * Empty MonoBehaviour; attaching it adds no data or logic.
 */
using UnityEngine;
public class _SimpleTree : MonoBehaviour {
}
