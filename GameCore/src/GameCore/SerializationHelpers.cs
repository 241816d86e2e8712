/*
 * Converts players, card lists and move results to delimited text and back. Players are
 * semicolon-separated fields. Cards use Card.GetStringToSerialize, each followed by an underscore.
 * Moves are comma-terminated entries of cards, score and type. The parsers split on the same
 * delimiters and skip the empty pieces left by trailing separators.
 */
using System.Collections.Generic;
using System.Linq;
using System;


namespace GameCore
{
	public class SerializationHelpers
	{
		public static string GetStringPlayer (Player player)
		{
			// Field order must match the indexes SetPlayerFromString reads.
			return string.Format ("{0};{1};{2};{3};{4}" , player.PlayerName , player.TotalScore , player.RoundScore , player.Index , player.PlayerState );
		}

		public static string GetStringCardList (List<Card> cards)
		{
			var stringResult = "";
			foreach (var card in cards ) 
			{
				// Every card is followed by an underscore, so nonempty output ends with one and an
				// empty list gives an empty string.
				stringResult += card.GetStringToSerialize () + "_";
			}

			return stringResult;
		}

		public static string GetStringCardGroup (CardGroup cardGroup)
		{
			var stringResult = "";
			foreach (var card in cardGroup.Cards ) 
			{
				stringResult += card.GetStringToSerialize () + "_";
			}

			return stringResult;
		}
			
			

		public static void SetPlayerFromString ( Player player , string serializeContent)
		{
			var contents = serializeContent.Split(';');

			player.PlayerName = contents [0];
			player.TotalScore = Convert.ToInt32 ( contents [1]);
			player.RoundScore = Convert.ToInt32 (contents [2]);
			player.Index	  = Convert.ToInt32 (contents [3]);
			// string.Format writes the enum by name, which Enum.Parse reads back; the content
			// needs at least four fields.
			player.PlayerState = contents.Length > 4
				? (PlayerState)Enum.Parse (typeof (PlayerState), contents [4])
				: (PlayerState)Convert.ToInt32 ( contents [3]);
		}

		public static void SetPlayerStartCards (Player player , string serializeContent)
		{
			var contents = serializeContent.Split('_');

			foreach  (var content in contents )
			{
				if (!string.IsNullOrEmpty (content))
				{
					// Cards are appended to StartHandCard without clearing it first.
					player.StartHandCard.Add (Card.GetCardFromString (content ));
				}
			}

		}

		public static List<Card> GetCardList (string serializeContent)
		{
			var contents = serializeContent.Split('_');
			var resultList = new List<Card> ();

			foreach  ( var content in contents )
			{
				if (!string.IsNullOrEmpty (content)) 
				{
					resultList.Add (Card.GetCardFromString (content));
				}
			}

			return resultList;
		}

		public static string GetStringMoveList (List<MoveResult> moveResults)
		{
			string stringResult = "";

			if (moveResults != null)
			{
				foreach (var result in moveResults) 
				{
					// Each entry reads cards, x, score, semicolon, numeric type, comma; the card
					// text must hold no x, semicolon or comma for the split back to work.
					stringResult += string.Format("{0}x{1};{2},", GetStringCardGroup (result.ScoreCards) , result.Score , Convert.ToInt32 ( result.Type ));
				}
			}

			return stringResult;
		}

		public static List<MoveResult> GetMovesFromString (string content)
		{
			if (string.IsNullOrEmpty (content)) 
			{
				return new List<MoveResult> ();
			}

			var moveResultList = new List<MoveResult> ();

			var singleMovesStrings = content.Split (',');

			// Stopping one short skips the empty piece after the final comma.
			for ( int i =0; i < singleMovesStrings.Length - 1; i ++)
			{
				string moveString = singleMovesStrings [i];
				if (!string.IsNullOrEmpty (moveString))
				{
					var contents = moveString.Split ('x');
					var scoreAndType = contents.Last ().Split (';');

					CardGroup group = new CardGroup ( GetCardList (contents [0]));

					// The score is taken from the text as stored, not looked up again in the score
					// table.
					MoveResult result = new MoveResult ( Convert.ToInt32( scoreAndType[0]), null, group , (ResultMoveScoreType) Convert.ToInt32(scoreAndType[1]));

					moveResultList.Add (result);
				}
			}
				
			return moveResultList;
		}

	}
}
