/*
 * Integer identifiers for three video ad placements: purchase, end of game, main menu.
 */
namespace Cribbage
{
    public class VideoAdZones
    {
        public const int Purchase = 0;
        public const int EndGame = 1;
        public const int MainMenu = 2;
    }
}
