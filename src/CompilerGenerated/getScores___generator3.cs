/*
 * Holds the HSController to fill and gives each GetEnumerator call a new enumerator, so every
 * enumeration reloads the score table afresh.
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
	public sealed class getScores___generator3 : AbstractGenerator
	{
		internal HSController controller;
		
		public getScores___generator3(HSController controller)
		{
			this.controller = controller;
		}

		public override IEnumerator GetEnumerator()
		{
			return new getScores___generator3_Enumerator(controller);
		}
	}
}
