using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

/// <summary>
/// Reads the game's ads and links config, Resources/LoadXML.xml, into the statics that gameConfigs, WebViewTest,
/// GSConfig and the promo screen read. Each page of the config lists the actions runActions runs on it.
/// </summary>
public class LoadXML : MonoBehaviour {
	public const string MENU_page = "menu";
	public const string INGAME_page = "ingame";
	public const string LEVELCOMPLETE_page = "levelcomplete";
	public const string LEVELFAIL_page = "levelfail";
	public const string ACTION_Admob = "admob";
	public const string ACTION_Chart = "chartboost";
	public const string ACTION_Rate = "rate";
	public const string ACTION_Promo = "promo";

	public static bool ForMobile;
	public static string ADMOB_ID;
	public static string CHARTBOOST_ID;
	public static string CHARTBOOST_ID2;
	public static float AdmobTimer;
	public static int AdmobMaxReq;
	public static string imgLinkTo;
	public static string exitGame;
	public static string moregameLinkNormal;
	public static string moregamelinkExit;
	public static Texture2D promoImage;
	public static List<string> MENUfs = new List<string> ();
	public static List<string> INGAMEfs = new List<string> ();
	public static List<string> LEVELCOMPLETEfs = new List<string> ();
	public static List<string> LEVELFAILfs = new List<string> ();

	void Awake () {
		// Ads, Play Games and the web views run only on the phone.
		ForMobile = Application.platform == RuntimePlatform.Android;
		XmlDocument config = new XmlDocument ();
		config.LoadXml ((Resources.Load ("LoadXML") as TextAsset).text);
		XmlElement root = config.DocumentElement;
		ADMOB_ID = root["ADMOB_ID"].InnerText;
		CHARTBOOST_ID = root["CHARTBOOST_ID"].InnerText;
		CHARTBOOST_ID2 = root["CHARTBOOST_ID2"].InnerText;
		AdmobTimer = float.Parse (root["AdmobTimer"].InnerText, CultureInfo.InvariantCulture);
		AdmobMaxReq = int.Parse (root["AdmobMaxReq"].InnerText, CultureInfo.InvariantCulture);
		imgLinkTo = root["imgLinkTo"].InnerText;
		exitGame = root["exitGame"].InnerText;
		moregameLinkNormal = root["moregameLinkNormal"].InnerText;
		moregamelinkExit = root["moregamelinkExit"].InnerText;
		// An empty promoImage turns the promo screen off.
		string promo = root["promoImage"].InnerText;
		promoImage = promo.Length > 0 ? Resources.Load (promo) as Texture2D : null;
		MENUfs = actions (root, MENU_page);
		INGAMEfs = actions (root, INGAME_page);
		LEVELCOMPLETEfs = actions (root, LEVELCOMPLETE_page);
		LEVELFAILfs = actions (root, LEVELFAIL_page);
	}

	List<string> actions (XmlElement root, string page) {
		List<string> list = new List<string> ();
		foreach (XmlElement p in root.GetElementsByTagName ("page")) {
			if (p.GetAttribute ("name") != page) {
				continue;
			}
			foreach (XmlElement action in p.GetElementsByTagName ("action")) {
				list.Add (action.InnerText);
			}
		}
		return list;
	}
}
