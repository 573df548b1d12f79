/*
 * Reparents whichever of the menu's weapons is active, checking the primary first, under
 * arma_pos_ref. It does nothing when no menu logic is assigned.
 */
using UnityEngine;

public class SwitchWeaponHelper : MonoBehaviour 
{
	public MenuControl MainMenuLogic;
	public void SwitchWeapon()
	{
		if (MainMenuLogic)
		{
			if (MainMenuLogic.PrimaryWeapon.activeInHierarchy)
			{
				MainMenuLogic.PrimaryWeapon.transform.parent = MainMenuLogic.arma_pos_ref ;
			}
			else if (MainMenuLogic.SecondaryWeapon.activeInHierarchy)
			{
				MainMenuLogic.SecondaryWeapon.transform.parent = MainMenuLogic.arma_pos_ref;
			}		
		}		
	}
}
