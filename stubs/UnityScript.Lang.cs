// Stand-in for the UnityScript.Lang namespace, which ghost.cs names in a using and does not call.
namespace UnityScript.Lang
{
}
