// Stand-in: namespaces that the scripts only import (Unity IAP, EventSystems, Serialization). A namespace exists
// only with a type in it.
namespace UnityEngine.Purchasing { internal static class Imported { } }
namespace UnityEngine.EventSystems { internal static class Imported { } }
namespace UnityEngine.Serialization { internal static class Imported { } }
