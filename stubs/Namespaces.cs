// Stand-in: namespaces that the scripts only import (Unity IAP). A namespace exists only with a type in it.
namespace UnityEngine.Purchasing { internal static class Imported { } }
