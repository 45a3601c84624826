// A stand-in for the Unity engine: namespaces the scripts only name in `using` lines.
namespace UnityEngine.EventSystems
{
    internal class EventSystemsNamespace { }
}

namespace UnityEngine.Purchasing
{
    internal class PurchasingNamespace { }
}

namespace UnityEngine.SceneManagement
{
    internal class SceneManagementNamespace { }
}
