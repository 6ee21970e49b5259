// Stand-in for the UnityScript runtime library UnityScript.Lang that Unity ships: its dynamic Array, parameterless only.
namespace UnityScript.Lang
{
	public class Array : System.Collections.ArrayList { }
}
