using Android.Content;
using Android.Net;
using Android.OS;
using AmazonBinding;
using System;
using System.Json;

/// <summary>
/// A structure that represents promo data
/// </summary>
public class PromoResult
{
    public long id;
    public String clickUrl;
    public String portrait;
    public String landscape;
    public String gridButton;
    public String marketId;
    public String marketIntentUrl;
    public String store;
    public String pageOfOrigin;
    public String advertiserName;
    /// <summary>
    /// Per-orientation button JSON with optional keys text, textColor, buttonColor1, buttonColor2
    /// and rect.
    /// </summary>
    public JsonValue portraitButtonData;
    public JsonValue landscapeButtonData;
}
