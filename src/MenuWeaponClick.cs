/*
 * An empty behaviour: it declares no messages for the host to call.
 */
using UnityEngine;

public class MenuWeaponClick : MonoBehaviour
{
}
