/*
 * Wraps the game's serialized settings string for cloud storage. Prepare captures the current
 * settings as JSON, or returns null when none are available. Pack and Unpack move the object
 * through the holder's v1 slot, and Load restores a non-empty string into the running game.
 */
namespace Draronor
{
	public class CloudSettingsHolder
	{
		public CloudSettings v1;
	}

	public class CloudSettings
	{
		public int Id;
		public string GameSerializedData;


		public static CloudSettings Prepare()
		{
			var data = GameSerializationData.SerializeToString();
			if (data == null)
				return null;

			return new CloudSettings() { GameSerializedData = data };
		}
		public void Pack(CloudSettingsHolder holder)
		{
			holder.v1 = this;
		}

		public static CloudSettings Unpack(CloudSettingsHolder holder)
		{
			return holder.v1;
		}

		public void Load()
		{
			if (GameSerializedData != null && GameSerializedData.Length > 0)
				GameSerializationData.DeserializeFromStringAndRestoreToGame(GameSerializedData);
		}
	}
}
