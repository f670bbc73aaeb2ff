/*
 * Empty Unity component declaring no members, enums or behaviour.
 */
using UnityEngine;
public class _SimpleTreeEnums : MonoBehaviour {
}
