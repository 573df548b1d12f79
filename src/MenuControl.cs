/*
 * Only holds references set in the editor: two weapon objects and one Transform.
 */
using UnityEngine;

public class MenuControl : MonoBehaviour
{
	public GameObject PrimaryWeapon;
	public GameObject SecondaryWeapon;
	public Transform arma_pos_ref;
}
