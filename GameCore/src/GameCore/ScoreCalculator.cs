/*
 * Scores card groups: CountShowCards scores a hand plus the deck card, and CountTableCards scores
 * the cards played so far on the table. Each scoring set becomes a MoveResult whose points come
 * from GameConst.MOVE_RESULT_SCORE_TABLE. Show scoring enumerates every combination of two or more
 * cards, filters them into fifteens, same-rank sets and straights, and drops duplicate groups.
 * GetScoreForBaseRules then skips pairs and triples already inside a larger set. The class holds
 * no state, and GetScoreFromMoveResults totals any result list.
 */
using System.Collections.Generic;
using System.Linq;
using System;


namespace GameCore
{
	public class ScoreCalculator
	{
		/// <summary>
		/// Scores the HisHeels entry when the given card is a jack and 0 for any other rank.
		/// </summary>
		public int CountStartCardScore (Card card)
		{
			if (card.Rank == Rank.Jack) 
			{
				return GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.HisHeels];
			}

			return 0;
		}

		/// <summary>
		/// Returns a single AddLastCard result crediting the whole group.
		/// </summary>
		public List<MoveResult> CountLastCard (CardGroup group)
		{
			var result = new List<MoveResult> ();
			result.Add (new MoveResult (GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.AddLastCard], null , group , ResultMoveScoreType.AddLastCard));

			return result;
		}

		/// <summary>
		/// Builds one MoveResult per scoring set found in the hand plus the deck card; countCrib
		/// only changes the flush rule.
		/// </summary>
		public List<MoveResult> CountShowCards ( CardGroup cardsGroup , Card deckCard , bool countCrib = false ) 
		{
			var result = new List<MoveResult> ();
			var allCards = new CardGroup (cardsGroup.Cards);
			allCards.AddCard (deckCard);

			// GetPairs, GetTriples and GetStraights read keys 2 to 5 directly, so the combined
			// group needs at least five cards.
			Dictionary<int , List<CardGroup>> combinationsToCount = GetAllCombinations ( allCards , 2);

			var fifteens = GetFiftheens (combinationsToCount);
			var quads = GetQuads ( combinationsToCount ) ;
			var triples = GetTriples ( combinationsToCount );
			var pairs = GetPairs (combinationsToCount);
			var straights = GetStraights ( combinationsToCount);
			// Nobs and flush look at the hand alone and compare it with the deck card's suit,
			// rather than using the combinations.
			var nobs = GetNobs ( cardsGroup , deckCard );
			var flush = GetFlush ( cardsGroup , deckCard , countCrib);

			GetScoreForBaseRules ( fifteens , result , quads , triples , pairs );

			if (straights != null)
			{
				foreach (CardGroup group	in straights ) 
				{
					// A run scores the Straight entry times its length, so a four-card run earns
					// four times the entry; each run found is added separately.
					result.Add(new MoveResult ( GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.Straight ]*group.Cards.Count , null , group , ResultMoveScoreType.Straight));
				}
			}

			if (nobs != null) 
			{
				result.Add (new MoveResult (GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.HisNobs], null, nobs, ResultMoveScoreType.HisNobs));
			}

			if (flush != null) 
			{
				// Five cards means the deck card shares the hand's suit, which scores CardFlush5;
				// otherwise the four hand cards score CardFlush4.
				result.Add ( flush.Cards.Count  == 5 ? 	new MoveResult ( GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.CardFlush5 ] , null , flush , ResultMoveScoreType.CardFlush5) 
												:  	new MoveResult ( GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.CardFlush4],null , flush , ResultMoveScoreType.CardFlush4 ) 
												);
			}

			return result;
		}

		/// <summary>
		/// Appends to result in place: every fifteen and quad, then triples and pairs only when no
		/// larger same-rank set contains them.
		/// </summary>
		public void GetScoreForBaseRules (List<CardGroup> fiftheens , List<MoveResult> result , List<CardGroup> quads , List<CardGroup> triples , List<CardGroup> pairs )
		{
			foreach (CardGroup fiftheen  in fiftheens) 
			{
				// The points come from the Cards15 entry, while the result is tagged Count15.
				result.Add(new MoveResult( GameConst.MOVE_RESULT_SCORE_TABLE[ ResultMoveScoreType.Cards15 ] , null , fiftheen , ResultMoveScoreType.Count15));
			}

			foreach ( CardGroup quad in quads ) 
			{
				result.Add ( new MoveResult ( GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.Quads] , null , quad , ResultMoveScoreType.Quads));
			}

			foreach ( CardGroup group in triples ) 
			{		
				if ( !quads.Any (s => s.Contains (group ))) 
				{
					result.Add ( new MoveResult ( GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.Triple],null, group , ResultMoveScoreType.Triple));
				}
			}

			// Three sevens form three pair combinations and one triple; each pair is contained in
			// the triple, so only the Triple is scored.
			foreach ( CardGroup group in pairs ) 
			{		
				if (!triples.Any (s => s.Contains (group ))  && !quads.Any ( s => s.Contains (group ) ))  
				{
					result.Add ( new MoveResult ( GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.Pair] , null , group , ResultMoveScoreType.Pair ));
				}
			}

		}

		/// <summary>
		/// Scores the latest play from the ordered table cards: the whole sequence's value, the
		/// longest equal-rank tail and the longest straight tail. Fewer than two cards score
		/// nothing.
		/// </summary>
		public List<MoveResult> CountTableCards (CardGroup cardsGroup)
		{
			var result = new List<MoveResult> ();

			if (cardsGroup.Cards.Count < 2) {
				return result;
			}


			if (IsFifteen (cardsGroup)) {
				result.Add ( new MoveResult( GameConst.MOVE_RESULT_SCORE_TABLE [ ResultMoveScoreType.Cards15 ] , null, cardsGroup , ResultMoveScoreType.Count15) );
			}

			if (IsThirtyOne (cardsGroup)) {
				result.Add ( new MoveResult( GameConst.MOVE_RESULT_SCORE_TABLE [ ResultMoveScoreType.Count31] , null, cardsGroup , ResultMoveScoreType.Count31) );
			}
	

			// The else chain scores only the largest matching tail, so ending on three fives gives
			// one Triple and no extra Pair.
			if (cardsGroup.Cards.Count > 3 && IsLastQuad (cardsGroup)) {
				result.Add ( new MoveResult ( GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.Quads] , null , new CardGroup (cardsGroup.TakeLastCountCards (4)) , ResultMoveScoreType.Quads));
			} else 
			{
				if (cardsGroup.Cards.Count > 2 && IsLastTriple (cardsGroup)) {
					result.Add ( new MoveResult ( GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.Triple] ,null , new CardGroup(cardsGroup.TakeLastCountCards (3 )) , ResultMoveScoreType.Triple));
				} else if (IsLastPair (cardsGroup)) {
					result.Add ( new MoveResult ( GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.Pair] , null , new CardGroup(cardsGroup.TakeLastCountCards (2)) , ResultMoveScoreType.Pair ));
				}
			}

			// Tries the longest tail first and stops at the first straight, so at most one run is
			// scored and it has at least three cards.
			for (int i = cardsGroup.Cards.Count; i > 2; i--)
			{
				if (cardsGroup.IsLastCardsStrightWithSort( i ))
				{
					var group = new CardGroup ( cardsGroup.TakeLastCountCards (i));
					result.Add ( new MoveResult ( GameConst.MOVE_RESULT_SCORE_TABLE [ResultMoveScoreType.Straight]*group.Cards.Count , null , group , ResultMoveScoreType.Straight));
					break;
				}
			}

			return result;
		}



		public bool IsFifteen ( CardGroup cardsGroup )
		{
			return cardsGroup.GetValue () == 15;
		}

		public bool IsThirtyOne ( CardGroup cardsGroup )
		{
			return cardsGroup.GetValue () == GameConst.END_ROUND_VALUE;
		}

		/// <summary>
		/// Checks whether the last four cards share one rank; GetQuads applies it to four-card
		/// combinations, where the tail is the whole group.
		/// </summary>
		public bool IsLastQuad ( CardGroup cardsGroup )
		{
			if (cardsGroup.Cards.Count < 4)
			{
				return false;
			}

			var quadsGroup = cardsGroup.TakeLastCountCards (4);

			return CardsHaveTheSameRank ( quadsGroup );
		}

		public bool IsLastTriple (CardGroup cardsGroup)
		{
			if (cardsGroup.Cards.Count < 3 ) 
			{
				return false;
			}

			var triplesGroup = cardsGroup.TakeLastCountCards (3);

			return CardsHaveTheSameRank (triplesGroup);
		}

		public bool IsLastPair (CardGroup cardsGroup)
		{
			if (cardsGroup.Cards.Count < 2) 
			{
				return false;
			}

			var pair = cardsGroup.TakeLastCountCards (2);

			return CardsHaveTheSameRank (pair);
		}

		public List<CardGroup> GetFiftheens ( Dictionary<int , List<CardGroup>> combinationsToCount )
		{
			// Keys above 1 take every combination size in the map; the groups worth 15 are kept
			// and duplicates dropped.
			return GetUniqueCardGroups ((combinationsToCount.Where ( d => d.Key > 1).SelectMany ( kv => kv.Value ).Where ( IsFifteen )).ToList());
		}

		public List<CardGroup> GetPairs (Dictionary<int , List<CardGroup>> combinationsToCount)
		{
			var pairList = combinationsToCount [2];

			var correctList = pairList.Where (c => c.Cards[0].Rank == c.Cards[1].Rank).ToList ();

			return GetUniqueCardGroups (correctList);
		}

		public List<CardGroup> GetTriples (Dictionary<int , List<CardGroup>> combinationsToCount)
		{
			var triplesList = combinationsToCount [3];

			return GetUniqueCardGroups ( triplesList ).Where ( IsLastTriple ).ToList ();
		}

		public List<CardGroup> GetQuads (Dictionary<int , List<CardGroup>> combinationsToCount)
		{

			// Key 4 exists only when at least four cards were combined, so without it there are no
			// quads.
			if (combinationsToCount.ContainsKey (4)) {

				var quadList = combinationsToCount [4];

				return GetUniqueCardGroups (quadList).Where (IsLastQuad).ToList ();
			}
			return new List<CardGroup> ();
		}

		/// <summary>
		/// Tests the whole group, not only its tail: sorts by rank index and asks CardsContinues
		/// whether the indexes run on.
		/// </summary>
		public bool IsLastCardsStright (CardGroup cardsGroup)
		{
			if (cardsGroup.Cards.Count < 3)
			{
				return false;
			}

			var sortedCards = cardsGroup.Cards.OrderBy( c => c.Rank.Index).ToList();

			return cardsGroup.CardsContinues ( sortedCards.Select( s => s.Rank.Index ) , true);
		}

		/// <summary>
		/// Only a suit appearing exactly four times in the hand qualifies. A matching deck card
		/// gives a new five-card group; otherwise the hand itself is returned, or null when
		/// countCrib is set.
		/// </summary>
		public CardGroup GetFlush( CardGroup cardsGroup ,Card deckCard, bool countCrib=false)
		{
			if (cardsGroup.Cards.Count < 4 )
			{
				return null;
			}

			var suitsGrouped = cardsGroup.Cards.GroupBy ( c => c.Suit).Where( g => g.Count () == 4).ToList();

			if ( suitsGrouped.Count == 1)
			{
				if ( suitsGrouped.First().Key  == deckCard.Suit)
				{
					var newGroup = new CardGroup (cardsGroup.Cards);
					newGroup.AddCard (deckCard);
					return  newGroup;
				}
				else
				{
					if (countCrib)
					{
						return null;
					}

					return cardsGroup;
				}
			}

			return null;
		}

		public List<CardGroup> GetStraights ( Dictionary<int , List<CardGroup>> allCombnations )
		{
			// Prefers the longest runs: four-card groups are checked only when no five-card run
			// exists, and three-card groups only when no longer run does. Every group of the
			// winning length is returned.
			var straights = allCombnations [5].Where ( IsLastCardsStright ).ToList ();
			if ( straights.Count > 0 )
			{
				return straights;
			}

			straights.AddRange ( allCombnations[4].Where (IsLastCardsStright));
			if ( straights.Count > 0 )
			{
				return straights;
			}

			straights.AddRange ( allCombnations [3].Where ( IsLastCardsStright ));

			return straights;
		}

		public CardGroup GetStraight ( CardGroup cardsGroup)
		{
			// Calls Sort on the passed group, then scans tails from the longest down to three
			// cards and returns the first straight tail, or null.
			cardsGroup.Sort ();
			for (int i = cardsGroup.Cards.Count; i > 2; i--) 
			{
				if (cardsGroup.IsLastCardsStrightWithSort (i)) 
				{
					return new CardGroup (cardsGroup.TakeLastCountCards (i));
				}
			}

			return null;
		}

		public CardGroup GetNobs (CardGroup cardsGroup , Card deckCard)
		{
			// Jacks in the hand that share the deck card's suit; when there are none the result is
			// null.
			var jacks = cardsGroup.Cards.Where (c => c.Rank == Rank.Jack && c.Suit == deckCard.Suit).ToList();

			if ( jacks.Count > 0 )
			{
				return new CardGroup(jacks);
			}

			return null;
		}

		/// <summary>
		/// Keeps the first group for each set of cards, so groups holding the same cards count once.
		/// </summary>
		public List<CardGroup> GetUniqueCardGroups ( List<CardGroup> cardGroups)
		{
			var result = new List<CardGroup> ();

			foreach (var cardGroup  in cardGroups) 
			{
				// A group is dropped when an earlier kept group of equal size reports Contains for
				// it; each group is checked against every kept one.
				if ( result.All( s => s.Cards.Count != cardGroup.Cards.Count || !s.Contains(cardGroup)))
				{
						result.Add (cardGroup);
				}

			}

			return result;
		}

		public bool CardsHaveTheSameRank (List<Card> cards)
		{
			return cards.GroupBy ( s => s.Rank).Count () == 1;
		}

		/// <summary>
		/// Totals the Score of every result; an empty list gives 0.
		/// </summary>
		public int GetScoreFromMoveResults ( List<MoveResult> movesList) 
		{
			if ( movesList.Count == 0)
			{
				return 0;
			}

			return movesList.Sum ( s => s.Score );

		}


		/// <summary>
		/// Maps each size from minSize to the card count to every combination of that size. For
		/// five cards and minSize 2 this gives 10, 10, 5 and 1 groups. Fewer cards than minSize
		/// gives an empty map.
		/// </summary>
		public static Dictionary<int , List<CardGroup>> GetAllCombinations (CardGroup cardGroup , int minSize)
		{
			var combinationsDictionary = new Dictionary<int , List<CardGroup>> (cardGroup.Cards.Count);

			for (int i = minSize; i <= cardGroup.Cards.Count; i++) {
				combinationsDictionary.Add (i, new List<CardGroup> ());

				foreach (var group in Combinations(cardGroup.Cards.ToArray(),0 , i).ToList()) {
					combinationsDictionary [i].Add (group);
				}
			};

			return combinationsDictionary;
		}

		/// <summary>
		/// Recursive: size 2 is the base case that pairs every i with each later j. Larger sizes
		/// fix a first card and prefix it to every smaller combination of the later cards. Four
		/// cards at size 3 give three groups starting with card 0 and one starting with card 1.
		/// </summary>
		public static List<CardGroup> Combinations(Card[] array, int startingIndex=0 ,  int combinationLenght = 2)
		{
			var cardGroupComb = new List<CardGroup> ();
			if (combinationLenght == 2)
			{
				int groupIndex = 0;
				for (int i = startingIndex; i < array.Length; i++)
				{
					for (int j = i + 1; j < array.Length; j++)
					{
						cardGroupComb.Add(new CardGroup());
						cardGroupComb [groupIndex].AddCard(array [i]);

						while (cardGroupComb [groupIndex].Cards.Count < combinationLenght) 
						{
							cardGroupComb [groupIndex].Cards.Add (array [j]);
						}
							
						groupIndex++;
					}
				}

				return cardGroupComb;
			}
			var buffer = new List<CardGroup> ();

			// The bound leaves enough later cards to fill the rest of the combination.
			for (int i = startingIndex; i < ( array.Length - combinationLenght) + 1; i++)
			{
				cardGroupComb = ScoreCalculator.Combinations (array, i + 1, combinationLenght - 1);
				for (int k = 0; k < cardGroupComb.Count; k++)
				{
					// Inserting at the front keeps each group's cards in array order.
					cardGroupComb[ k].Cards.Insert(0, array [i]);
				}
				for (int l = 0; l < cardGroupComb.Count; l++)
				{
					buffer.Add ( cardGroupComb [l ]);
				}
			}

			return buffer;
		}

	}
}
