/*
 * Picks moves for a computer-controlled player in three phases: cutting a start card from the
 * deck, discarding two hand cards to the crib, and playing a card to the table. Each method only
 * builds Move objects and leaves applying them to the caller, which needs the Table to be set
 * first, through the two-argument constructor or SetTable. Difficulty decides whether a choice is
 * random, fixed, or scored with ScoreCalculator over cloned card groups. The crib moves come as a
 * pair whose indexes only hold if they are applied in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace GameCore
{
    public class AIPlayer : Player
    {
        /// <summary>
        /// Seeded from Environment.TickCount, so two players built within the same tick draw the
        /// same sequence.
        /// </summary>
        SeededRandom random;
        ScoreCalculator scoreCalculator;

        /// <summary>
        /// Stays null after the parameterless constructor until SetTable is called, and every move
        /// method reads it.
        /// </summary>
        Table table;

        public AIDifficulty Difficulty {get; protected set;}

        /// <summary>
        /// Defaults to Easy and leaves the table unset.
        /// </summary>
        public AIPlayer()
        {
            Difficulty = AIDifficulty.Easy;

            random = new SeededRandom(Environment.TickCount);
            scoreCalculator = new ScoreCalculator();
        }

        public AIPlayer(Table table, AIDifficulty difficulty)
        {
            this.table = table;
            Difficulty = difficulty;

            random = new SeededRandom(Environment.TickCount);
            scoreCalculator = new ScoreCalculator();
        }

        /// <summary>
        /// Also creates the random source and calculator if they are missing, so a player built
        /// another way can still be made usable here.
        /// </summary>
        public void SetTable(Table table)
        {
            this.table = table;

            if (random == null)
                random = new SeededRandom(Environment.TickCount);

            if (scoreCalculator == null)
                scoreCalculator = new ScoreCalculator();
        }

        /// <summary>
        /// Returns a Deck-to-Hand move for a random deck position whose card has a different rank
        /// index from otherCard, so the two cuts never share a rank.
        /// </summary>
        public Move GetStartMove(Card otherCard)
        {
            Card card = null;
            int index = 0;
            
            // Draws again after each same-rank hit, so it only ends once a card of another rank is
            // drawn.
            while (card == null)
            {
                int randomIndex = random.Next(0, table.Deck.Cards.Count);

                if (table.Deck.Cards[randomIndex].Rank.Index != otherCard.Rank.Index)
                {    
                    card = table.Deck.Cards[randomIndex];
                    index = randomIndex;
                }
            }

            // The target index is always 0, and the Index field of the player is stamped on the
            // move.
            return new Move(PlacmentType.Deck, PlacmentType.Hand, index, 0, Index);
        }

        /// <summary>
        /// Returns two Hand-to-Crib moves, or null if Difficulty matches none of the cases.
        /// </summary>
        public List<Move> GetCribCardMove()
        {
            switch (Difficulty)
            {
                case AIDifficulty.Easy:
                    {
                        var moves = new List<Move>();
                        // Easy takes hand positions 0 and 1 as given, with no choice involved, and
                        // gives both the current crib count as target.
                        moves.Add(new Move(PlacmentType.Hand, PlacmentType.Crib, 0, table.Crib.Cards.Count, Index));
                        moves.Add(new Move(PlacmentType.Hand, PlacmentType.Crib, 1, table.Crib.Cards.Count, Index));

                        return moves;
                    }
                    case AIDifficulty.Medium:
                    {
                        int toCrib1 = random.Next(0, Cards.Count);
                        int toCrib2 = random.Next(0, Cards.Count);

                        // Two different hand cards; the second index drops by one when it lies
                        // above the first, as removing the first card shifts it down.
                        while (toCrib1 == toCrib2)
                        {
                            toCrib2 = random.Next(0, Cards.Count);
                        }
                        if (toCrib2 > toCrib1)
                            toCrib2--;

                        var moves = new List<Move>();
                        moves.Add(new Move(PlacmentType.Hand, PlacmentType.Crib, toCrib1, table.Crib.Cards.Count, Index));
                        // The second target is one past the first, so the two discards land next
                        // to each other at the end of the crib.
                        moves.Add(new Move(PlacmentType.Hand, PlacmentType.Crib, toCrib2, table.Crib.Cards.Count + 1, Index));

                        return moves;
                    }
                    case AIDifficulty.Hard:
                    {
                        // Вычисление лучшего набора карт для на руках из 4 карт
                        var deck = DeckGenerator.GenerateDeck().Cards.Where(card => !Cards.Contains(card)).ToList();
                        int bestScore = 0;
                        CardGroup bestGroup = null;

                        // Tries each card not in the hand as a possible starter, paired with each
                        // subset that ScoreCalculator.Combinations yields from a clone of the hand
                        // when called with GameConst.PLAYER_CARDS_AFTER_CRIB (4), and keeps the
                        // best show score.
                        for (int i = 0; i < deck.Count; i++)
                        {
                            foreach(var subset in ScoreCalculator.Combinations(CardGroup.Clone(this).Cards.ToArray(), 0, GameConst.PLAYER_CARDS_AFTER_CRIB))
                            {
                                int score = scoreCalculator.GetScoreFromMoveResults(scoreCalculator.CountShowCards(subset, deck[i], false));
                                // The strict comparison keeps the first subset found on a tie, and
                                // a subset has to score above 0 to be picked at all.
                                if (score > bestScore)
                                {
                                    bestScore = score;
                                    bestGroup = subset;
                                    // The best subset gets the starter appended, so bestGroup
                                    // holds five cards, and the starter is never found in the
                                    // hand.
                                    bestGroup.AddCard(deck[i]);
                                }
                            }
                        }

                        // The hand cards missing from the best subset become the discards, for
                        // example two of a six-card hand.
                        var toCrib = new List<Card>();

                        // 2-х худших карты к прикупу
                        foreach (var card in Cards)
                        {
                            // The match is by rank and suit and not by reference, because the
                            // subset holds copies made by CardGroup.Clone.
                            if (!bestGroup.Cards.Any(s => s.Rank == card.Rank && s.Suit == card.Suit))
                                toCrib.Add(card);
                        }

                        int firstIndex = Cards.IndexOf(toCrib[0]);
                        int secondIndex = Cards.IndexOf(toCrib[1]);

                        // For example, discards at positions 1 and 4: once index 1 is removed the
                        // card at 4 moves to 3, so the second move has to name 3.
                        if (secondIndex > firstIndex)
                            secondIndex--;

                        var moves = new List<Move>();
                        moves.Add(new Move(PlacmentType.Hand, PlacmentType.Crib, firstIndex, table.Crib.Cards.Count, Index));
                        moves.Add(new Move(PlacmentType.Hand, PlacmentType.Crib, secondIndex, table.Crib.Cards.Count + 1, Index));

                        return moves;
                    }
            }

            return null;
        }

        /// <summary>
        /// Returns null when no card fits under the round limit, and otherwise an allowed move
        /// picked by Difficulty.
        /// </summary>
        public Move GetMoveToTable()
        {
            // This rebuilds AllowedMoves and also sets PlayerState to CanMove, Go or NoCards as a
            // side effect.
            UpdateAllowedMoves(table);

            Move move = null;
            switch (Difficulty)
            {
                case AIDifficulty.Easy:
                    {
                        if (AllowedMoves.Count > 0)
                        {
                            move = AllowedMoves[random.Next(0, AllowedMoves.Count)];
                        }
                    }
                    break;
                    case AIDifficulty.Medium:
                    {
                        if (AllowedMoves.Count > 0)
                        {
                            // This first entry is the fallback when no candidate scores, which
                            // matters for Hard because Medium replaces it with a random pick.
                            move = AllowedMoves[0];

                            int maxScore = 0;
                            foreach (Move m in AllowedMoves)
                            {
                                // Each candidate is scored on a copy of the table with the card
                                // added, so the real table is left as it was.
                                var tableClone = CardGroup.Clone(table.TableCards);
                                tableClone.AddCard(Cards[m.SourceIndex]);

                                var results = scoreCalculator.CountTableCards(tableClone);
                                int calcScore = scoreCalculator.GetScoreFromMoveResults(results);

                                if (calcScore > maxScore)
                                {
                                    move = m;
                                    maxScore = calcScore;
                                }

                                // Until a candidate scores, the choice is a random allowed move.
                                if (maxScore == 0)
                                {
                                    move = AllowedMoves[random.Next(0, AllowedMoves.Count)];
                                }
                            }
                        }
                    }
                    break;
                    case AIDifficulty.Hard:
                    {
                        if (AllowedMoves.Count > 0)
                        {
                            move = AllowedMoves[0];

                            int maxScore = 0;
                            // Same scoring as Medium but with no random fallback: the first
                            // highest-scoring move wins, or AllowedMoves[0] if nothing scores.
                            foreach (Move m in AllowedMoves)
                            {
                                var tableClone = CardGroup.Clone(table.TableCards);
                                tableClone.AddCard(Cards[m.SourceIndex]);

                                var results = scoreCalculator.CountTableCards(tableClone);
                                int calcScore = scoreCalculator.GetScoreFromMoveResults(results);

                                if (calcScore > maxScore)
                                {
                                    move = m;
                                    maxScore = calcScore;
                                }
                            }
                        }
                    }
                    break;
            }

            return move;
        }
    }
}
