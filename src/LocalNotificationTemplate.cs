/*
 * Holds a local notification's id, message, title and fire time, built from fields or from a
 * '|||'-delimited string. strinigifiedString joins the same four fields in that order, with the
 * time as ticks, and Base64-encodes the UTF-8 text, so the text must be decoded before the string
 * constructor can read it.
 */
using System;

public class LocalNotificationTemplate {
	private int _id;
	private string _message;
	private string _title;
	private DateTime _fireDate; 

	private const string STR_DELIM = "|||";
	
	public LocalNotificationTemplate(string str) {
		string[] data = str.Split (new string[] {STR_DELIM}, StringSplitOptions.None);
		_id = Convert.ToInt32(data[0]);
		_message = data[1];
		_title   = data[2];
		_fireDate = new DateTime(Convert.ToInt64(data[3]));
	}
	
	public LocalNotificationTemplate(int id_, string message_, string title_, DateTime date_) {
		_id = id_;
		_message = message_;
		_title = title_;
		_fireDate = date_;
	}
	
	public int id {
		get {
			return _id;
		}
	}
	
	public string message {
		get {
			return _message;
		}
	}
	
	public string title {
		get {
			return _title;
		}
	}

	public DateTime fireDate {
		get  {
			return _fireDate;
		}
	}
	
	public string strinigifiedString {
		get {
			return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(id.ToString() + STR_DELIM + message + STR_DELIM + title + STR_DELIM + fireDate.Ticks.ToString()));	
		}
	}
	
	public bool IsElapsed {
		get  {
			// Compares against local time, so a fire date equal to now is not yet elapsed.
			if(System.DateTime.Now.Ticks > fireDate.Ticks) {
				return true;
			} 
			
			return false;
			
		}
	}
}
