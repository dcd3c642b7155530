// Stand-in for the Unity engine's EventTrigger: while it is disabled, the object takes no drag.
namespace UnityEngine.EventSystems
{
	public class EventTrigger : Behaviour
	{
	}
}
