/*
 * Result of saving an image to the gallery, carrying its URL and success flag.
 */
using UnityEngine;

public class GallerySaveResult : AN_Result {
	
	private string _url;
	
	public GallerySaveResult(string url, bool IsSucceeded) : base(IsSucceeded) {
		_url = url;		
	}
	
	public string imageUrl {
		get {
			return _url;
		}
	}
}
