// Stand-in for the Unity engine's UI classes: only the members that the scripts and the player use.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
