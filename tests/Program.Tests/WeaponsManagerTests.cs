/*
 * Checks that WeaponsManager, loaded by building a mission, copies the selected weapon's values
 * into its selected_actual fields. It also checks that a lent weapon's values then replace them.
 */
using UnityEngine;
using Xunit;

public class WeaponsManagerTests
{
	[Fact]
	public void SelectedAndLentWeaponsReachTheActualValues()
	{
		MissionScene.Build();
		Assert.True(WeaponsManager.weapons_loaded);
		WeaponsManager.id_arma_selected = 2;
		WeaponsManager.update_parameters_selected();
		Assert.Equal(1, WeaponsManager.selected_actual_automatic);
		Assert.Equal(30, WeaponsManager.selected_actual_capacity);
		// The lent weapon 4 replaces capacity 30 with 1.
		DeadHunter.id_arma_cedida = 4;
		WeaponsManager.update_parameters_arma_cedida();
		Assert.Equal(1, WeaponsManager.selected_actual_capacity);
		Assert.Equal(3, WeaponsManager.tipo_recarga[4]);
		Assert.True(WeaponsManager.InstantiateWeapon(0).transform.FindChild("spawnweapon"));
	}
}
