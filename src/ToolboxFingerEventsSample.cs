using UnityEngine;

/// <summary>
/// Sample which demonstrates the uses of the TBFingerDown and TBFingerUp scripts in the toolbox
/// </summary>
public class ToolboxFingerEventsSample : SampleBase
{
	#region Public members
	public Light light1 = null;
	public Light light2 = null;
	#endregion
	
	#region Protected members
	protected override string GetHelpText() { return "This sample demonstrates the use of the toolbox scripts TBFingerDown and TBFingerUp. It also shows how you can use the message target property to turn the light on & off."; }
	#endregion
	
	#region Private members
	
	/// <summary>
	/// Called by name as the toolbox message target, per the help text; light1 must be assigned.
	/// </summary>
	void ToggleLight1()
	{
		light1.enabled = !light1.enabled;
	}
	
	void ToggleLight2()
	{
		light2.enabled = !light2.enabled;
	}
	
	#endregion
}
