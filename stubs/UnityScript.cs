// Stand-in for UnityScript's runtime: only the members of its Array that src/ calls.
using System.Collections.Generic;

namespace UnityScript.Lang{
	public class Array{
		List<object> items;
		public Array (params object[] items){ this.items = new List<object>(items); }
		public void  Add (object item){ items.Add(item); }
		public object this[int index]{ get{ return items[index]; } }
		public int length{ get{ return items.Count; } }
	}
}
