/*
 * Records one scoring event: the points earned, the scoring kind, the move that caused it, and the
 * cards that made it up.
 */
using System;

namespace GameCore
{
    public class MoveResult
    {
        public int Score { get; set; }
        public Move Move { get; set; }

        public ResultMoveScoreType Type { get; set; }

        public CardGroup ScoreCards;

        public MoveResult(int score, Move move, CardGroup scoreCards, ResultMoveScoreType type)
        {
            this.Score = score;
            this.Move = move;
            this.ScoreCards = scoreCards;
            this.Type = type;
        }
    }
}
