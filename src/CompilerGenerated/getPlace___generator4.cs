/*
 * Holds the GetPlace display to update and gives each GetEnumerator call a new enumerator, so
 * every enumeration sends its own rank request.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

namespace CompilerGenerated
{
	[Serializable]
	[EnumeratorItemType(typeof(UnityEngine.WWW))]
	public sealed class getPlace___generator4 : AbstractGenerator
	{
		internal GetPlace placeDisplay;
		
		public getPlace___generator4(GetPlace placeDisplay)
		{
			this.placeDisplay = placeDisplay;
		}

		public override IEnumerator GetEnumerator()
		{
			return new getPlace___generator4_Enumerator(placeDisplay);
		}
	}
}
