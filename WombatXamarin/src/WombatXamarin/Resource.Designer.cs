#pragma warning disable 1591

namespace WombatXamarin {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		public partial class Attribute {
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Attribute() {
			}
		}
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public static int closebutton = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int defaultgrid = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int leftarrow = 2130837506;
			
			// aapt resource value: 0x7f020003
			public static int rightarrow = 2130837507;
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Drawable() {
			}
		}
		public partial class String {
			
			// aapt resource value: 0x7f040000
			public static int ApplicationName = 2130903040;
			
			// aapt resource value: 0x7f040001
			public static int NoAdsAvailable = 2130903041;
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
