/*
 * Builds small scenes piece by piece with SceneParts after Host.Clear, to check the link triggers
 * and spawns on their own. It then loads the car and helicopter missions through Program.Load and
 * drives them with typed commands.
 */
using UnityEngine;
using Xunit;
using static SceneParts;

/// <summary>
/// Car and helicopter missions, and the triggers and spawns that link riders to what carries them.
/// </summary>
public class VehicleTests
{
	// A rider on layer 13, as the link triggers want, standing at x.
	static PersonControl2 Rider(string name, float x)
	{
		PersonControl2 rider = Add<PersonControl2>(name, null);
		rider.transform.position = new Vector3(x, 0f, 0f);
		Box("body", rider.transform, new Vector3(0f, 1f, 0f), Vector3.one, 13);
		return rider;
	}

	static T Trigger<T>(Transform parent) where T : Component
	{
		// The box spans x -5 to 5 around its parent, so riders at x 1, 2 or 3 are inside it and
		// one at x 20 is not.
		BoxCollider box = Box("trigger", parent, Vector3.zero, new Vector3(10f, 4f, 4f), 0);
		box.isTrigger = true;
		return box.gameObject.AddComponent<T>();
	}

	[Fact]
	public void ACarTriggerTakesOnlyLiveRidersInItsFirstHalfSecond()
	{
		Host.Clear();
		AICar car = Add<AICar>("car", null);
		TriggerLinkCar trigger = Trigger<TriggerLinkCar>(car.transform);
		trigger.linkTransform = car.transform;
		trigger.linktoAICar = true;
		trigger.myAICar = car;
		Rider("dead", 1f).isdead = true;
		PersonControl2 rider = Rider("rider", 2f);
		// Late starts outside the trigger and enters only after 0.6 s, past its first half second,
		// so it is left behind. The dead rider is inside but is not taken. Only rider rides, and
		// it keeps its 2-unit offset from the car.
		PersonControl2 late = Rider("late", 20f);
		Play.Run("wait 0.6");
		late.transform.position = new Vector3(3f, 0f, 0f);
		car.start_car_game();
		Play.Run("wait 1");
		Assert.Equal(new PersonControl2[] { rider }, car.zombies_subidos.ToArray());
		Play.Near(car.transform.position + new Vector3(2f, 0f, 0f), rider.transform.position);
		Play.Near(new Vector3(3f, 0f, 0f), late.transform.position);
		Assert.False(GameObject.Find("dead").GetComponent<PersonControl2>().linkMovementBool);
	}

	[Fact]
	public void BoatAndPlatformTriggersLinkToWhatMoves()
	{
		Host.Clear();
		Transform boat = Make("boat", null, Vector3.zero).transform;
		Trigger<TriggerLinkBarco>(null).linkTransform = boat;
		Transform platform = Make("platform", null, new Vector3(0f, 0f, 50f)).transform;
		TriggerLinkMove move = Trigger<TriggerLinkMove>(null);
		move.linkTransform = platform;
		// linkRotation makes the rider turn with the platform as well as follow it.
		move.linkRotation = true;
		PersonControl2 sailor = Rider("sailor", 1f);
		Play.Run("wait 0.1");
		Assert.Same(boat, sailor.barcotransf.parent);
		Assert.Same(platform, sailor.linkMovementTransform);
		Assert.True(sailor.islinktobarco && sailor.linkMovementBool);
		// The sailor's offset from the platform is (1, 0, -50). Turned 90 degrees about y it
		// becomes (-50, 0, -1), and added to the new position (0, 0, 60) it gives (-50, 0, 59).
		platform.position = new Vector3(0f, 0f, 60f);
		platform.eulerAngles = new Vector3(0f, 90f, 0f);
		Play.Run("wait 0.02");
		Play.Near(new Vector3(-50f, 0f, 59f), sailor.transform.position);
	}

	[Fact]
	public void ALinkedSpawnKeepsItsPlaceByTheMovingLink()
	{
		Host.Clear();
		SpawnLinkMove spawn = Add<SpawnLinkMove>("spawn", null);
		spawn.transform.position = new Vector3(5f, 0f, 0f);
		spawn.linkTransform = Make("link", null, Vector3.zero).transform;
		Play.Run("wait 0.02");
		// The spawn keeps its (5, 0, 0) offset from the link, so moving the link to z 10 puts the
		// spawn at (5, 0, 10).
		spawn.linkTransform.position = new Vector3(0f, 0f, 10f);
		Play.Run("wait 0.02");
		Play.Near(new Vector3(5f, 0f, 10f), spawn.transform.position);
	}

	[Fact]
	public void ACarMissionDrivesSlowsWithSpankyAndStopsAtTheEnd()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("spankys", 1);
		Program.Load("mission", "car");
		Transform car = GameObject.Find("car").transform;
		Play.Run("wait 0.02", "send Player startgame", "wait 1");
		Assert.InRange(car.position.z, 69f, 71f);
		// The car is near z 70 a second into play. Under spanky it covers 2.5 units a second, and
		// once the 30 s effect ends it covers 10. When the human is shot and the game is lost, the
		// car stops.
		Play.Run("send Player activate_spanky", "send Player activate_powerup");
		float z = car.position.z;
		Play.Run("wait 1");
		Assert.InRange(car.position.z - z, 2.4f, 2.6f);
		Play.Run("wait 30");
		z = car.position.z;
		Play.Run("wait 1");
		Assert.InRange(car.position.z - z, 9.9f, 10.1f);
		Play.Run("touch -737.4 0", "send Player start_dispara");
		z = car.position.z;
		Play.Run("wait 1");
		Assert.Equal(4, DeadHunter.status_game);
		Assert.Equal(z, car.position.z);
	}

	[Fact]
	public void InAHelicopterThePlayerFollowsItAndTurnsWithIt()
	{
		Program.Load("mission", "helicopter");
		Play.Run("wait 0.02", "send Player startgame", "wait 4");
		Transform helicopter = GameObject.Find("helicopter_obj").transform;
		// In the helicopter, weapon 1 is selected. After 4 s the player sits at the helicopter's
		// position with its yaw.
		Assert.Equal(1, WeaponsManager.id_arma_selected);
		Assert.InRange(helicopter.eulerAngles.y, 10f, 30f);
		Transform player = GameObject.Find("Player").transform;
		Play.Near(helicopter.position, player.position);
		Play.Near(helicopter.eulerAngles.y, player.eulerAngles.y);
	}
}
