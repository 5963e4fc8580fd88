/*
 * Holds the player's name and the HSController, and gives each GetEnumerator call a new
 * enumerator, so every enumeration submits the score again.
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
	public sealed class postScore___generator2 : AbstractGenerator
	{
		internal object name;
		
		internal HSController controller;
		
		public postScore___generator2(object name, HSController controller)
		{
			this.name = name;
			this.controller = controller;
		}

		public override IEnumerator GetEnumerator()
		{
			return new postScore___generator2_Enumerator(name, controller);
		}
	}
}
