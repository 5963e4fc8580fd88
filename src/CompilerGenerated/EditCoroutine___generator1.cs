/*
 * Holds the EditName to act on and gives each GetEnumerator call a new enumerator, so every
 * enumeration runs the text-entry loop from its first step.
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
	[EnumeratorItemType(typeof(object))]
	public sealed class EditCoroutine___generator1 : AbstractGenerator
	{
		internal EditName editName;
		
		public EditCoroutine___generator1(EditName editName)
		{
			this.editName = editName;
		}

		public override IEnumerator GetEnumerator()
		{
			return new EditCoroutine___generator1_Enumerator(editName);
		}
	}
}
