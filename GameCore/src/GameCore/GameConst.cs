using System.Collections.Generic;

namespace GameCore
{
    public class GameConst
    {
        /// <summary>
        /// Points per scoring event, looked up by type when a move result is scored.
        /// </summary>
        public static Dictionary<ResultMoveScoreType, int> MOVE_RESULT_SCORE_TABLE;
        public static int START_CARD_COUNT;
        public static int START_CRIB_CARD_COUNT;
        public static int PLAYER_CARDS_AFTER_CRIB;
        public static int END_ROUND_VALUE;
        
        // Ограничители набираемых очков
        public static int WINNING_SCORE;
        public static int SMALL_SKUNK;
        public static int BIG_SKUNK;

        static GameConst()
        {
            MOVE_RESULT_SCORE_TABLE = new Dictionary<ResultMoveScoreType, int>();
            MOVE_RESULT_SCORE_TABLE.Add(ResultMoveScoreType.Pair, 2);                      // Пара, выложенная при ходе
            MOVE_RESULT_SCORE_TABLE.Add(ResultMoveScoreType.Triple, 6);                    // Тройка
            MOVE_RESULT_SCORE_TABLE.Add(ResultMoveScoreType.Quads, 12);                    // Четверка
            MOVE_RESULT_SCORE_TABLE.Add(ResultMoveScoreType.Straight, 1);                  // Каждая карта прямой последовательности
            MOVE_RESULT_SCORE_TABLE.Add(ResultMoveScoreType.Count15, 2);                   // Попадание в 15
            MOVE_RESULT_SCORE_TABLE.Add(ResultMoveScoreType.Count31, 2);                   // Попадание в 31
            MOVE_RESULT_SCORE_TABLE.Add(ResultMoveScoreType.AddLastCard, 1);               // Добавление последней карты первым засчитывается за 1 очко
            MOVE_RESULT_SCORE_TABLE.Add(ResultMoveScoreType.HisHeels, 2);                  // 'Пятки' - если прикуп досался делящему карты
            MOVE_RESULT_SCORE_TABLE.Add(ResultMoveScoreType.CardFlush4, 4);                // Воссоздание 4-х карт после добора
            MOVE_RESULT_SCORE_TABLE.Add(ResultMoveScoreType.CardFlush5, 5);                // Воссоздание 5-х карт после добора + сброса
            MOVE_RESULT_SCORE_TABLE.Add(ResultMoveScoreType.HisNobs, 1);
            MOVE_RESULT_SCORE_TABLE.Add(ResultMoveScoreType.Cards15, 2);                   // Четыре карты, дающие в сумме 15

            START_CARD_COUNT = 6;
            START_CRIB_CARD_COUNT = 2;
            PLAYER_CARDS_AFTER_CRIB = 4;
            // Play stops at this running count; a card that would push past it is not allowed.
            END_ROUND_VALUE = 31;

            // Ограничения для конца игры
            WINNING_SCORE = 121;
            SMALL_SKUNK = 91;
            BIG_SKUNK = 61;
        }
    }
}
