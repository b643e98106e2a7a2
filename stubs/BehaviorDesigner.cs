// Stand-in for the Behavior Designer asset's tree: it runs no behaviour.
namespace BehaviorDesigner.Runtime;

public class BehaviorTree : UnityEngine.Behaviour
{
}
