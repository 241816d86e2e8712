using System;

namespace Wombat
{
    /// <summary>
    /// An error of the cross-promo library's own making (a misuse or an impossible case).
    /// </summary>
    public class WombatException : Exception
    {
        public WombatException(string message) : base(message)
        {
        }
    }
}
