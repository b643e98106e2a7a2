// Stand-in for Unity's navigation agent: it moves nothing.
namespace UnityEngine.AI;

public class NavMeshAgent : Behaviour
{
}
