// Stand-in for Unity's UI part: a text that the host prints.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
