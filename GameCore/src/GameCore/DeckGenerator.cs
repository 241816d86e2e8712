/*
 * Builds a deck holding one card for every suit and rank pair, each turned face down after being
 * added.
 */
namespace GameCore
{
	public class DeckGenerator
	{

		public static CardGroup GenerateDeck ()
		{
			CardGroup result = new CardGroup ();
			foreach (Suit suit in Card.AllSuits) {
				foreach (Rank rank in Card.AllRanks) {
					var tmpCard = new Card (rank, suit);
					result.AddCard (tmpCard);
					tmpCard.SetFaceDown ();
				}
			}

			return result;
		}
	

	}
}
