/*
 * Connects two web views to callbacks that act on each URL a page starts loading, reading the text
 * after its first '='. The first view shows the more-games page and opens store ids it receives.
 * The second view shows the exit page, where yes, no and rateit quit, hide or rate. WebViewTest
 * loads both pages hidden at Start on mobile, keeps itself in the static mee for the callbacks,
 * and shows each view on request.
 */
using UnityEngine;

internal class WebViewCallbackTest : Kogarasi.WebView.IWebViewCallback {
    public void onLoadStart(string url){
        // For "page?id=com.a.b", parts[1] is "com.a.b"; text after a second '=' is dropped.
        string [] parts=url.Split(new char[]{'='});
        // Only values longer than 8 characters open the store, so the 7-character com.a.b above
        // would be ignored.
        if(parts.Length>1 && parts[1].Length>8){
            Application.OpenURL ("market://details?id="+parts[1]);
        }
    }
    public void onLoadFinish(string url){
    }
    public void onLoadFail(string url){
	}

}
internal class WebViewCallbackTest2 : Kogarasi.WebView.IWebViewCallback {
    
    public void onLoadStart(string url){
        string answer=string.Empty;
        string [] parts=url.Split(new char[]{'='});
        if(parts.Length>1){
             answer=parts[1];
        }
        
       
        // A URL with no '=' leaves answer empty, so no branch runs.
        if(answer=="yes"){
            // LoadXML.exitGame is opened only if it is longer than one character, but the game
            // quits either way.
            if(LoadXML.exitGame.Length>1){
                Application.OpenURL (LoadXML.exitGame);
            }
            // mee is assigned in WebViewTest.Start, and these branches reach the exit view through
            // it.
            WebViewTest.mee.quietme();
        }
        else if(answer=="no"){
            WebViewTest.mee.webview2.SetVisibility(false);
             WebViewTest.ismoreGamesShowing=false;
        }else if(answer=="rateit"){
            // rateit hides the exit view the same way no does, then opens the store page for
            // gameConfigs.APP_ID.
            WebViewTest.mee.webview2.SetVisibility(false);
            WebViewTest.ismoreGamesShowing=false;
            Application.OpenURL ("market://details?id="+gameConfigs.APP_ID);
        }
        else if(answer.Length>8){
            
            Application.OpenURL ("market://details?id="+answer);
        }
    }
    public void onLoadFinish(string url){
    }
    public void onLoadFail(string url){
	}
    
}

public class WebViewTest : MonoBehaviour {
	public WebViewBehavior webview;
    public WebViewBehavior2 webview2;
    WebViewCallbackTest m_callback;
    WebViewCallbackTest2 m_callback2;
    public static WebViewTest mee=null;
    public static bool ismoreGamesShowing=false;

	// Use this for initialization
	public void Start() {
        mee=this;
        if(LoadXML.ForMobile){
            m_callback = new WebViewCallbackTest();
            m_callback2 = new WebViewCallbackTest2();

            // GetComponent replaces any reference set in the inspector. If the component is
            // missing, the field becomes null and the matching show method does nothing.
            webview = GetComponent<WebViewBehavior>();
            if(webview != null)
            {
                webview.LoadURL(LoadXML.moregameLinkNormal);
                webview.SetVisibility(false);
                webview.setCallback(m_callback);
            }

            webview2 = GetComponent<WebViewBehavior2>();
            if(webview2 != null)
            {
                webview2.LoadURL(LoadXML.moregamelinkExit);
                webview2.SetVisibility(false);
                webview2.setCallback(m_callback2);
            }
        }
    }
    public void myStart(){
        if(webview != null)
        {
            webview.SetVisibility(true);
            webview.setCallback(m_callback);
            ismoreGamesShowing=true;
        }
    }
    public void hidWebView(){
        ismoreGamesShowing=false;
         webview.SetVisibility(false);
          webview2.SetVisibility(false);
        ismoreGamesShowing=false;
        
    }
    /// <summary>
    /// Shows the exit page and marks the view as showing; the callback's no and rateit answers
    /// clear that mark.
    /// </summary>
    public void myStart2(){
        
        if(webview2 != null)
        {
            webview2.SetVisibility(true);
            webview2.setCallback(m_callback2);
        ismoreGamesShowing=true;
        }
    }
    public void quietme(){
        Application.Quit();
    }
    
}
