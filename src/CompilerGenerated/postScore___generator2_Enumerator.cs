/*
 * Submits the current score. On success it reloads the score table and resets the score to zero.
 * The first call stores the name through UtilitiesPlugin.setDefaultName. It then appends
 * UtilitiesPlugin.regExURL() to the base address and yields the WWW request. The second call acts
 * on the result.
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
	internal class postScore___generator2_Enumerator : AbstractGeneratorEnumerator, IEnumerator
	{
		internal GameObject scoreObject;
		
		internal Score score;
		
		internal string highscoreUrl;
		
		internal WWW scorePost;
		
		internal object name;
		
		internal HSController controller;
		
		public postScore___generator2_Enumerator(object name, HSController controller)
		{
			this.name = name;
			this.controller = controller;
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			case 0:
				scoreObject = GameObject.FindGameObjectWithTag("Score");
				score = (Score)scoreObject.GetComponent(typeof(Score));
				UtilitiesPlugin.setDefaultName((string)name);
				highscoreUrl = "http://studio.example/cgi-bin/deobfuscate101.rb?";
				highscoreUrl += UtilitiesPlugin.regExURL();
				MonoBehaviour.print(highscoreUrl);
				scorePost = new WWW(highscoreUrl);
				return Yield(1, scorePost);
			case 1:
				break;
			default:
				return false;
			}
			if (null != scorePost.error)
			{
				MonoBehaviour.print("There was an error posting the high score: " + scorePost.error);
				controller.nameTable.text = "Error Loading Scores";
			}
			else
			{
				controller.StartCoroutine("getScores");
				// The score is reset only after a successful post, so a failed post leaves it on
				// screen.
				score.score = 0;
				score.guiText.text = "0";
			}
			// randSeed is set to 0 whether the post succeeded or failed.
			PlayerPrefs.SetInt("randSeed", 0);
			Yield(2, null);
			return false;
		}
	}
}
