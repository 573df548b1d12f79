/*
 * Sample scene component with no members beyond those inherited from SampleBase.
 */
using UnityEngine;

public class ToolboxDragSample : SampleBase
{	
}
