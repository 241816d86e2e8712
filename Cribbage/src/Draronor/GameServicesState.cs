/*
 * Sign-in state of game services: working, signed in or signed out.
 */
namespace Draronor
{
    public enum GameServicesState
    {
        Working,
        SignedIn,
        SignedOut,
    }
}
