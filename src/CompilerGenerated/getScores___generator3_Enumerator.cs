/*
 * Loads the high-score table as two text downloads, names and then scores, and puts the raw
 * replies into the HSController's two GUIText columns. The requests run one after the other: the
 * score request starts only after the name request has been yielded and has finished.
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
	internal class getScores___generator3_Enumerator : AbstractGeneratorEnumerator, IEnumerator
	{
		internal string highscoreNameUrl;
		
		internal string highscoreScoreUrl;
		
		internal WWW nameRequest;
		
		internal WWW scoreRequest;
		
		internal string internetName;
		
		internal string internetScores;
		
		internal HSController controller;
		
		public getScores___generator3_Enumerator(HSController controller)
		{
			this.controller = controller;
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			case 0:
				// This text stays until a reply or an error message replaces it.
				controller.nameTable.text = "Loading Scores";
				highscoreNameUrl = "http://studio.example/games/openfire/score_backend/display.php?mode=name";
				highscoreScoreUrl = "http://studio.example/games/openfire/score_backend/display.php?mode=score";
				nameRequest = new WWW(highscoreNameUrl);
				return Yield(1, nameRequest);
			case 1:
				scoreRequest = new WWW(highscoreScoreUrl);
				return Yield(2, scoreRequest);
			case 2:
				break;
			default:
				return false;
			}
			// If either request fails, neither column is filled. The error text goes into the name
			// column, and the score column keeps its previous text.
			if (null != nameRequest.error || null != scoreRequest.error)
			{
				MonoBehaviour.print("There was an error getting the high score: " + nameRequest.error + ", " + scoreRequest.error);
				controller.nameTable.text = "Error Loading Scores";
			}
			else
			{
				internetName = nameRequest.data;
				internetScores = scoreRequest.data;
				controller.scoresTable.text = internetScores;
				controller.nameTable.text = internetName;
			}
			Yield(3, null);
			return false;
		}
	}
}
