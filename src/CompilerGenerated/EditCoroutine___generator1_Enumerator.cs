/*
 * Runs per-frame text entry for an EditName. The first call seeds the input buffer from the
 * GUIText's current text. Each frame then applies the typed characters, trims the buffer to
 * getMaxLength, and shows it in the GUIText. It yields null every frame and never finishes on its
 * own.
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
	internal class EditCoroutine___generator1_Enumerator : AbstractGeneratorEnumerator, IEnumerator
	{
		internal GUIText nameText;
		
		internal EditName editName;
		
		public EditCoroutine___generator1_Enumerator(EditName editName)
		{
			this.editName = editName;
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			case 0:
				nameText = (GUIText)editName.GetComponent(typeof(GUIText));
				editName.setInputText(nameText.text);
				break;
			case 1:
				break;
			default:
				return false;
			}
			foreach (char c in Input.inputString)
			{
				// Enter calls SubmitName but does not stop the loop, so characters after it in the
				// same frame are still applied.
				if (c == '\n')
				{
					editName.SubmitName();
				}
				else if (c == '\b')
				{
					string text = (string)editName.getInputText();
					if (text.Length != 0)
					{
						editName.setInputText(text.Substring(0, text.Length - 1));
					}
				}
				else if (!char.IsControl(c))
				{
					editName.setInputText((string)editName.getInputText() + c);
				}
			}
			string inputText = (string)editName.getInputText();
			int maxLength = editName.getMaxLength();
			// Trimming after the loop cuts off pasted or fast-typed text that overran the limit
			// within one frame.
			if (inputText.Length > maxLength)
			{
				editName.setInputText(inputText.Substring(0, maxLength));
			}
			nameText.text = (string)editName.getInputText();
			return Yield(1, null);
		}
	}
}
