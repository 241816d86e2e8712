/*
 * Builds JavaScript snippets as strings for an HTML host page: one writes the game version and
 * user and library IDs into a div, one makes the privacy settings element visible, and one is an
 * empty guarded block.
 */
using System;

namespace Draronor
{
	public class JavascriptUtils
	{
		public static string GetJavascriptHtmlVersionInjectorCode()
		{
			// Without a game instance the div shows a single space.
			String desc = " ";
			
			if(DraronorGame.Instance != null)
			{
				desc = DraronorGame.Instance.GetVersionString() + " | " + Wombat.WombatLib.GetUserID_ValidOnlyAfterSessionStart() + " | wv=" + Wombat.WombatLib.GetWombatBuildVersion();
			}
			
			// Any existing div with this id is removed first, so injecting again leaves exactly
			// one.
			return "if(document != null && document.body != null){" + "var elem = document.getElementById('INSTRUCTIONS_VERSION_TEXT_DIV'); " + 
				"if(elem != null){elem.parentNode.removeChild(elem);} var elemDiv = document.createElement('div'); " +
					"elemDiv.style.cssText = '';" + 
					"elemDiv.innerHTML = \"" + desc + "\"; " + "elemDiv.id='INSTRUCTIONS_VERSION_TEXT_DIV'; " + 
					"document.body.appendChild(elemDiv);" + "}";
		}
		
		public static string EnablePrivacySettingsJSString()
		{
			return "if(document != null && document.body != null){var elem = " + 
				"document.getElementById('privacySettings'); if(elem != null){ "+
					"elem.style.cssText = 'visibility:visible';" + "}}";
		}

		public static string GetJavascriptHtmlMirenorPrivacySettingsInjectorCode()
		{
			return "if(document != null && document.body != null){}";
		}
	}
}
