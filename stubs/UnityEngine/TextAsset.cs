// Stand-in for UnityEngine.TextAsset: a text file loaded through Resources.
namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}
}
