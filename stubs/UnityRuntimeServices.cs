// Stand-in for the UnityScript runtime's UnityRuntimeServices: only EmptyEnumerator, which holds nothing.
using System.Collections;

namespace UnityScript.Lang {
	public static class UnityRuntimeServices {
		public static readonly IEnumerator EmptyEnumerator = new object[0].GetEnumerator();
	}
}
