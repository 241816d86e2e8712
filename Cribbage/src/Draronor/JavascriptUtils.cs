using System;

namespace Draronor
{
	public class JavascriptUtils
	{
		/// <summary>
		/// Builds JS that replaces any earlier version div, so running it twice leaves a single
		/// element.
		/// </summary>
		public static string GetJavascriptHtmlVersionInjectorCode()
		{
			String desc = " ";
			
			if(DraronorGame.Instance != null)
			{
				// desc goes inside a double-quoted JS string and is set as innerHTML. A double
				// quote or markup in it would change the script.
				desc = DraronorGame.Instance.GetVersionString() + " | " + Wombat.WombatLib.GetUserID_ValidOnlyAfterSessionStart() + " | wv=" + Wombat.WombatLib.GetWombatBuildVersion();
			}
			
			string html = "if(document != null && document.body != null){" + "var elem = document.getElementById('INSTRUCTIONS_VERSION_TEXT_DIV'); " + 
				"if(elem != null){elem.parentNode.removeChild(elem);} var elemDiv = document.createElement('div'); " +
					"elemDiv.style.cssText = '';" + 
					"elemDiv.innerHTML = \"" + desc + "\"; " + "elemDiv.id='INSTRUCTIONS_VERSION_TEXT_DIV'; " + 
					"document.body.appendChild(elemDiv);" + "}";

			return html;
		}
		
		/// <summary>
		/// Only reveals the element; the script does nothing if the page has no 'privacySettings'
		/// element.
		/// </summary>
		public static string EnablePrivacySettingsJSString()
		{
			String enablePrivacySettings = "if(document != null && document.body != null){var elem = " + 
				"document.getElementById('privacySettings'); if(elem != null){ "+
					"elem.style.cssText = 'visibility:visible';" + "}}";
			return enablePrivacySettings;
		}

		public static string GetJavascriptHtmlMirenorPrivacySettingsInjectorCode()
		{
			string html = "if(document != null && document.body != null){}";

			return html;
		}
	}
}
