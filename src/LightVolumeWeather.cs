using UnityEngine;

public class LightVolumeWeather : MonoBehaviour {
	
	/// <summary>
	/// The shadow volume.
	/// </summary>
	public ShadowVolumeSource shadow_volume;

	/// <summary>
	/// The lights transform.
	/// </summary>
	public Transform trlight;

	/// <summary>
	/// The weathers position.
	/// </summary>
	public Transform[] weathers_pos;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		string w = LoadMission.weather;
		if (w != null) {
			// weathers_pos needs at least three entries, in the order sunny, night, rain. Any
			// other weather leaves the light and shadows unchanged.
			switch(w) {
			case "sunny":
				trlight.position = weathers_pos [0].position;
				trlight.rotation = weathers_pos [0].rotation;
				// An alpha of 0.3 makes sunny shadows darker than the 0.2 used for night and rain.
				shadow_volume.ShadowColor = new Color (0, 0, 0, 0.3f);
				break;
			case "night":
				trlight.position = weathers_pos [1].position;
				trlight.rotation = weathers_pos [1].rotation;
				shadow_volume.ShadowColor = new Color (0, 0, 0, 0.2f);
				break;
			case "rain":
				trlight.position = weathers_pos [2].position;
				trlight.rotation = weathers_pos [2].rotation;
				shadow_volume.ShadowColor = new Color (0, 0, 0, 0.2f);
				break;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
