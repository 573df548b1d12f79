/*
 * Sample component whose only addition to SampleBase is the help text for this toolbox sample.
 */
using UnityEngine;

public class ToolboxOneFingerGestureSample : SampleBase
{	
	#region Protected members
	protected override string GetHelpText()
	{
		return "This sample demonstrates the use of various toolbox scripts to replicate the functionalities of the original sample, with almost no coding required this time around!";
	}
	#endregion
}
