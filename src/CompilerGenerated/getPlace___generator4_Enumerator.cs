/*
 * Looks up the rank of the current score from a web backend and shows it on the GetPlace display.
 * The first call reads the score text from the object tagged Score and sends it as a query
 * parameter in a WWW request. It then yields the request, so the second call runs after the
 * download ends. That call parses the reply as an integer, then picks the message and whether the
 * name-entry objects are shown.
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
	internal class getPlace___generator4_Enumerator : AbstractGeneratorEnumerator, IEnumerator
	{
		internal GameObject scoreObject;
		
		internal Score score;
		
		internal string myScore;
		
		internal string url;
		
		internal WWW placeRequest;
		
		internal string place;
		
		internal int placeInt;
		
		internal HSController myHSController;
		
		internal GetPlace placeDisplay;
		
		public getPlace___generator4_Enumerator(GetPlace placeDisplay)
		{
			this.placeDisplay = placeDisplay;
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			case 0:
				scoreObject = GameObject.FindGameObjectWithTag("Score");
				score = (Score)scoreObject.GetComponent(typeof(Score));
				myScore = score.ScoreText();
				url = "http://studio.example/games/openfire/score_backend/getPlace.php?score=" + myScore;
				placeRequest = new WWW(url);
				return Yield(1, placeRequest);
			case 1:
				break;
			default:
				return false;
			}
			// On a request error only the message changes; nameThingy and enterName keep whatever
			// active state they had.
			if (null != placeRequest.error)
			{
				MonoBehaviour.print("There was an error getting the place " + placeRequest.error);
				placeDisplay.guiText.text = "Error Loading place";
			}
			else
			{
				place = placeRequest.data;
				// The reply body must be a plain integer, since int.Parse throws on anything else.
				placeInt = int.Parse(place);
				if (placeInt == 1)
				{
					placeDisplay.guiText.text = "You placed 1st!";
					placeDisplay.nameThingy.active = true;
					placeDisplay.enterName.active = true;
				}
				else if (placeInt == 2)
				{
					placeDisplay.guiText.text = "You placed 2nd!";
					placeDisplay.nameThingy.active = true;
					placeDisplay.enterName.active = true;
				}
				else if (placeInt == 3)
				{
					placeDisplay.guiText.text = "You placed 3rd!";
					placeDisplay.nameThingy.active = true;
					placeDisplay.enterName.active = true;
				}
				else if (placeInt > 25)
				{
					placeDisplay.guiText.text = "Your score was\nnot in the top 25.";
					placeDisplay.nameThingy.active = false;
					placeDisplay.enterName.active = false;
					myHSController = (HSController)placeDisplay.HSCont.GetComponent(typeof(HSController));
					myHSController.setHSBool();
				}
				else
				{
					string suffix = "th!";
					// A tens digit of 1 keeps "th", so 11, 12 and 13 read "th", while 21 gives
					// "st", 22 "nd", 23 "rd" and 24 "th"; ranks 0 and below also land in this
					// branch.
					if (placeInt / 10 % 10 != 1)
					{
						if (placeInt % 10 == 1)
						{
							suffix = "st!";
						}
						else if (placeInt % 10 == 2)
						{
							suffix = "nd!";
						}
						else if (placeInt % 10 == 3)
						{
							suffix = "rd!";
						}
					}
					placeDisplay.guiText.text = "You placed " + placeInt + suffix;
					placeDisplay.nameThingy.active = true;
					placeDisplay.enterName.active = true;
				}
			}
			Yield(2, null);
			return false;
		}
	}
}
