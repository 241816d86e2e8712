/*
 * Shows in-game text banners: a sequence of resource-keyed messages that advances every 1.5
 * seconds, a custom message, an opponent message that expires after MESSAGE_TIME, and floating
 * labels held as child nodes. The Show methods store text and target rectangles, Update advances
 * the timers that drive the fade-in and the sequence, and Draw picks landscape or portrait
 * rectangles from GameModelUI.IsLandscape. ShowMultiMessage, ShowCustomMessage and
 * ShowOponentMessage each call Clear first, so each one replaces any multi, custom or floating
 * message already showing. SaveSettings and LoadSettings pass the message state through a
 * dictionary and replay it through the Show methods.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Draronor;
using MonoStrap.MonoStrap.UI;
using MonoStrap.MonoStrap.UI.View;
using MonoStrap.MonoStrap.Extension;

namespace Cribbage.GameModel
{
	public class MessageHelper : SceneNode
	{
		/// <summary>
		/// Seconds an opponent message stays up before Update sets OponentMessages to null.
		/// </summary>
		public static float MESSAGE_TIME = 1.5f;
		/// <summary>
		/// Alpha is the timer divided by this value, so the text is at half opacity after 0.225 s
		/// and reaches 1 at 0.45 s.
		/// </summary>
		public static float FADE_IN_TIME = 0.45f;


		/// <summary>
		/// Message areas for each seat and orientation; the Show methods here read only element 0.
		/// </summary>
		public static Rectangle[] LandscapePlayer0MessagesArea = new Rectangle[] { new Rectangle(400, 665, 800, 55), new Rectangle(500, 660, 600, 60) };
		public static Rectangle[] LandscapePlayer1MessagesArea = new Rectangle[] { new Rectangle(400, 300, 800, 55), new Rectangle(500, 530, 600, 60) };
		public static Rectangle[] PortraitPlayer0MessagesArea = new Rectangle[] { new Rectangle(60, 1280, 800, 100), new Rectangle(280, 1280, 400, 100) };
		public static Rectangle[] PortraitPlayer1MessagesArea = new Rectangle[] { new Rectangle(60, 670, 800, 100), new Rectangle(280, 670, 400, 100) };

		public static Rectangle[] LandscapeCustomRect = new Rectangle[] { new Rectangle(300, 450, 1000, 100) };
		/// <summary>
		/// Each custom array has a single element, and ShowCustomMessage indexes it with its
		/// playerIndex, so that argument has to be 0; LoadSettings passes 0.
		/// </summary>
		public static Rectangle[] PortraitCustomRect = new Rectangle[] { new Rectangle(180, 1100, 600, 100) };

		/// <summary>
		/// Set only while a sequence of more than one message runs; Update clears everything when
		/// such a sequence wraps past its last entry.
		/// </summary>
		public bool ShowingMessage = false;
		private GameModelUI gameModel;

		private Rectangle currentRectangleLandscape;
		private Rectangle currentTimedRectangleLandscape;
		private Rectangle currentCustomLandscapeRect;
		private string currentMessage = "";
		private string currentTimedMessage = "";
		private string currentCustomMessage = "";

		private Rectangle currentRectanglePortrait;
		private Rectangle currentTimedRectanglePortrait;
		private Rectangle currentCustomPortraitRect;

		/// <summary>
		/// Holds resource keys rather than display text; each key is resolved through
		/// GetResourceString when it becomes the current message.
		/// </summary>
		public string[] CurrentMessagesToShow;
		public string[] OponentMessages;
		private Rectangle oponentLandscapeRect;
		private Rectangle oponentPortraitRect;
		private float showOponentTimer = 0;
		private bool showMessage = false;

		private int playerIndex = 0;

		/// <summary>
		/// fadeInTimer fades in the frame from the last Show; fadeInMessageTimer restarts whenever
		/// the shown message changes, so each new text fades in; swapMessageTimer sets the pace of
		/// the sequence.
		/// </summary>
		private float fadeInTimer = 0f;
		private float fadeInMessageTimer = 0f;
		private float swapMessageTimer = 0f;

		private int currentMessageIndex = 0;

		public MessageHelper(GameModelUI gameModel)
		{
			this.gameModel = gameModel;
		}

		/// <summary>
		/// A playerIndex of 0 selects the player-0 areas and any other value selects the player-1
		/// areas. An empty array leaves everything cleared. A single message gets ShowingMessage
		/// false, so it stays on screen until something calls Clear.
		/// </summary>
		public void ShowMultiMessage(int playerIndex, params string[] messages)
		{
			Clear();

			CurrentMessagesToShow = messages;

			if (CurrentMessagesToShow.Length > 0)
			{
				currentMessageIndex = 0;
				currentMessage = CribbageGame.Current.GetResourceString(CurrentMessagesToShow[currentMessageIndex]);

				currentRectangleLandscape = playerIndex == 0 ? LandscapePlayer0MessagesArea[0] : LandscapePlayer1MessagesArea[0];

				currentRectanglePortrait = playerIndex == 0 ? PortraitPlayer0MessagesArea[0] : PortraitPlayer1MessagesArea[0];
				this.playerIndex = playerIndex;
				fadeInTimer = 0;

				if (CurrentMessagesToShow.Length > 1)
				{
					ShowingMessage = true;
				}
				else
				{
					ShowingMessage = false;
				}
			}
		}

		/// <summary>
		/// The custom message is drawn with no frame behind it; Clear resets its fade-in timer.
		/// </summary>
		public void ShowCustomMessage(int playerIndex, string message)
		{
			Clear();
			
			currentCustomMessage = CribbageGame.Current.GetResourceString(message);

			currentCustomLandscapeRect = LandscapeCustomRect[playerIndex];

			currentCustomPortraitRect = PortraitCustomRect[playerIndex];

			fadeInTimer = 0;
		}

		/// <summary>
		/// Always uses the player-1 area. Only the first entry is drawn, at full opacity, and it is
		/// resolved again on every frame.
		/// </summary>
		public void ShowOponentMessage(params string[] messages)
		{
			Clear();

			OponentMessages = messages;

			oponentLandscapeRect = LandscapePlayer1MessagesArea[0];

			oponentPortraitRect = PortraitPlayer1MessagesArea[0];

			showOponentTimer = 0;
		}

		/// <summary>
		/// The text is drawn as given, without a resource lookup, and nothing is cleared first. The
		/// label moves for 3 s, starts fading at 4 s, is fully transparent by 4.5 s and then
		/// removes itself; a Clear call in the meantime removes it earlier.
		/// </summary>
		public void ShowFlyMessage(int playerIndex, string message)
		{
			Vector2 pos = gameModel.IsLandscape ? new Vector2(800, 600) : new Vector2(480, 1200);
			Vector2 endPos = gameModel.IsLandscape ? new Vector2(800, 400) : new Vector2(480, 900);
			var label = new SceneLabel(message, pos, new Rectangle(0, 0, 480, 64), AssetHelper.GetBMFont("fonts/fradm60light"));
			Tweener.Move(label, endPos, 3f);
			Tweener.Alpha(label, 0f, 0.5f).SetDelay(4f).SetOnComplete(() =>
			{
				RemoveChildren(label);
			});

			AddChild(label, 1);
		}

		/// <summary>
		/// OponentMessages is left alone, so an opponent message keeps showing across any Show call
		/// except ShowOponentMessage.
		/// </summary>
		public void Clear()
		{
			currentMessage = "";
			currentTimedMessage = "";
			currentCustomMessage = "";
			CurrentMessagesToShow = null;
			ShowingMessage = false;
			Children.Clear();
			currentMessageIndex = 0;
			fadeInTimer = fadeInMessageTimer = showOponentTimer = swapMessageTimer = 0;
		}

		public override void Update(TimeSpan gameTime)
		{
			base.Update(gameTime);

			fadeInTimer += (float)gameTime.TotalSeconds;
			fadeInMessageTimer += (float)gameTime.TotalSeconds;

			// Counts time only while an opponent message exists, so its timer starts from the last
			// ShowOponentMessage call.
			if (OponentMessages != null && OponentMessages.Length > 0)
			{
				showOponentTimer += (float)gameTime.TotalSeconds;
				if (showOponentTimer > MESSAGE_TIME)
				{
					OponentMessages = null;
				}
			}

			swapMessageTimer += (float)gameTime.TotalSeconds;
			// With three messages: at 1.5 s the index goes to 1, at 3.0 s to 2, and at 4.5 s it
			// wraps to 0 and Clear ends the sequence. With one message the index wraps straight
			// back to 0 with ShowingMessage false, so the text stays on screen and its fade is not
			// restarted.
			if (CurrentMessagesToShow != null && CurrentMessagesToShow.Length > 0 && swapMessageTimer > 1.5f)
			{
				int prevMessageIndex = currentMessageIndex;
				currentMessageIndex++;
				if (currentMessageIndex >= CurrentMessagesToShow.Length)
				{
					currentMessageIndex = 0;
					if (ShowingMessage)
					{
						ShowingMessage = false;
						Clear();
					}
				}
				else
				{
					currentMessage = CribbageGame.Current.GetResourceString(CurrentMessagesToShow[currentMessageIndex]);
				}

				// Restarts the text fade only when a different message actually became current.
				if (currentMessageIndex != prevMessageIndex)
				{
					fadeInMessageTimer = 0;
				}
				swapMessageTimer = 0f;
			}
		}

		public override void Draw(DraronorSpriteBatch batch)
		{
			// The children are the floating labels. A frame is drawn 3 px below each label and
			// fades along with the label's opacity.
			for (int i = 0; i < Children.Count; i++)
			{
				batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/messageframe"), Children[i].Position + new Vector2(0, 3), Color.White * Children[i].Opacity, 0.75f, 0f);
				Children[i].Draw(batch);
			}

			if (gameModel.IsLandscape)
			{
				DrawLandscape(batch);
			}
			else
			{
				DrawPortrait(batch);
			}
		}

		private void DrawLandscape(DraronorSpriteBatch batch)
		{
			float alpha = fadeInTimer / FADE_IN_TIME;
			float messageAlpha = fadeInMessageTimer / FADE_IN_TIME;
			// At most one of the current, timed or custom messages is drawn, checked in that
			// order; the timed message also requires ShowingMessage.
			if (!string.IsNullOrEmpty(currentMessage))
			{
				batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/messageframe"), currentRectangleLandscape.Center.ToVector2() + new Vector2(0, 4), Color.White * alpha);

				batch.DrawWrappedString(currentMessage, currentRectangleLandscape, FontMode.Center, VerticalAlign.Center, Color.White * messageAlpha, false, new BMFont[] { AssetHelper.GetBMFont("fonts/fradm60light") });
			}
			else if (!string.IsNullOrEmpty(currentTimedMessage) && ShowingMessage)
			{
				batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/messageframe"), currentTimedRectangleLandscape.Center.ToVector2() + new Vector2(0, 4), Color.White * alpha);

				batch.DrawWrappedString(currentTimedMessage, currentTimedRectangleLandscape, FontMode.Center, VerticalAlign.Center, Color.White * messageAlpha, false, new BMFont[] { AssetHelper.GetBMFont("fonts/fradm60light") });
			}
			else if (!string.IsNullOrEmpty(currentCustomMessage))
			{
				batch.DrawWrappedString(currentCustomMessage, currentCustomLandscapeRect, FontMode.Center, VerticalAlign.Center, Color.White * messageAlpha, false, new BMFont[] { AssetHelper.GetBMFont("fonts/fradm60light") });
			}

			// Drawn on its own, so it can appear together with any of the messages above.
			if (OponentMessages != null && OponentMessages.Length > 0)
			{
				batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/messageframe"), oponentLandscapeRect.Center.ToVector2() + new Vector2(0, 4), Color.White);

				batch.DrawWrappedString(CribbageGame.Current.GetResourceString(OponentMessages[0]), oponentLandscapeRect, FontMode.Center, VerticalAlign.Center, Color.White, false, new BMFont[] { AssetHelper.GetBMFont("fonts/fradm60light") });
			}
		}

		private void DrawPortrait(DraronorSpriteBatch batch)
		{
			// Mirrors DrawLandscape with the portrait rectangles and a 7 px frame offset.
			float alpha = fadeInTimer / FADE_IN_TIME;
			float messageAlpha = fadeInMessageTimer / FADE_IN_TIME;
			if (!string.IsNullOrEmpty(currentMessage))
			{
				batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/messageframe"), currentRectanglePortrait.Center.ToVector2() + new Vector2(0, 7), Color.White * alpha);
				batch.DrawWrappedString(currentMessage, currentRectanglePortrait, FontMode.Center, VerticalAlign.Center, Color.White * messageAlpha, false, new BMFont[] { AssetHelper.GetBMFont("fonts/fradm60light") });
			}
			else if (!string.IsNullOrEmpty(currentTimedMessage) && ShowingMessage)
			{
				batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/messageframe"), currentRectanglePortrait.Center.ToVector2() + new Vector2(0, 7), Color.White * alpha);
				batch.DrawWrappedString(currentTimedMessage, currentTimedRectanglePortrait, FontMode.Center, VerticalAlign.Center, Color.White * messageAlpha, false, new BMFont[] { AssetHelper.GetBMFont("fonts/fradm60light") });
			}
			else if (!string.IsNullOrEmpty(currentCustomMessage))
			{
				batch.DrawWrappedString(currentCustomMessage, currentCustomPortraitRect, FontMode.Center, VerticalAlign.Center, Color.White * messageAlpha, false, new BMFont[] { AssetHelper.GetBMFont("fonts/fradm60light") });
			}

			if (OponentMessages != null && OponentMessages.Length > 0)
			{
				batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/messageframe"), oponentPortraitRect.Center.ToVector2() + new Vector2(0, 7), Color.White);
				batch.DrawWrappedString(CribbageGame.Current.GetResourceString(OponentMessages[0]), oponentPortraitRect, FontMode.Center, VerticalAlign.Center, Color.White, false, new BMFont[] { AssetHelper.GetBMFont("fonts/fradm60light") });
			}
		}

		/// <summary>
		/// Stores resource keys and raw strings rather than the resolved current text; playerIndex
		/// is the seat from the last ShowMultiMessage.
		/// </summary>
		public void SaveSettings(Dictionary<string, object> dict)
		{
			dict["currentMessagesToShow"] = CurrentMessagesToShow;
			dict["currentTimedMessage"] = currentTimedMessage;
			dict["currentCustomMessage"] = currentCustomMessage;
			dict["OponentMessages"] = OponentMessages;
			dict["playerIndex"] = playerIndex;
		}

		/// <summary>
		/// Every key must be present, because the dictionary indexer throws on a missing key, and
		/// ToString throws on a stored null. The multi-message state is replayed first because its
		/// Clear would erase the custom text; the custom message is restored only when no
		/// multi-message state exists.
		/// </summary>
		public void LoadSettings(Dictionary<string, object> dict)
		{
			CurrentMessagesToShow = (string[])dict["currentMessagesToShow"];
			OponentMessages = (string[])dict["OponentMessages"];
			currentTimedMessage = dict["currentTimedMessage"].ToString();
			currentCustomMessage = dict["currentCustomMessage"].ToString();
			playerIndex = Convert.ToInt32(dict["playerIndex"]);
			if(CurrentMessagesToShow != null)
			{
				ShowMultiMessage(playerIndex, CurrentMessagesToShow);
			}
			else if(!string.IsNullOrEmpty(currentCustomMessage))
			{
				ShowCustomMessage(0, currentCustomMessage);
			}

			if(OponentMessages != null)
			{
				ShowOponentMessage(OponentMessages);
			}
		}
	}
}
