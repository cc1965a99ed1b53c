// Stands in for Unity's UI namespace, of which the scripts use nothing.
namespace UnityEngine.UI { }
