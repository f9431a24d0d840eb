/*
 * Collects error reports for a myObject parent as HTML in a StringBuilder, logging each one
 * through dtVS_Errors.DB_Add before formatting it. Each Add appends a title block, the
 * HTML-encoded message and, outside debug mode, a close link. It then sets IsError, stores the
 * exception and raises ErrorVisionHandler. Messages accumulate across calls until Clear resets the
 * text, the exception and the flag.
 */
using System;
using System.Text;
using System.Data.SqlClient;

namespace Bramero.Vision.Lib
{
	/// <summary>
	/// Summary description for myError.
	/// </summary>
	[Serializable]
	public class myError : System.ICloneable 
	{
		public myObject Parent;
		public myError(myObject parent)
		{
			Parent=parent;
		}
		
		#region --# Event About Error #--
		/// <summary>
		/// The event field is left out of serialization, so a deserialized copy has no subscribers.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler ErrorVisionHandler;
		public bool IsError 
		{
			get
			{
				return pIsError;
			}
			set{pIsError=value;}
		}
		#endregion

		private bool pIsError;
		public System.Exception myException;
		private System.Text.StringBuilder pMessage=new System.Text.StringBuilder();

		#region --# Property #--
		public string Message 
		{
			get{return pMessage.ToString();}
		}

		public void Clear()
		{
			pMessage=new StringBuilder();

			myException=null;
			pIsError=false;
		}
		#endregion

		#region --# Add Error and Message #--
		public void Add(string _MessageText,string vTitle)
		{

			// Logging runs first; if DB_Add throws, nothing is appended and IsError stays
			// unchanged.
			Bramero.Vision.Lib.Data.dtVS_Errors.DB_Add(vTitle,null, _MessageText, Parent._FormID,Parent.UserID,Parent.DepID, null);


			if(Parent.myConfigure.InDebug)
			{
				pMessage.Append("<pre style='background-color:yellow'>");
				pMessage.Append(vTitle);
				pMessage.Append("</pre>");
			}
			else
			{
				pMessage.Append("<div style='background-color:blue;color:white;font-size:16pt' align='center'>").Append("<b>").Append(vTitle).Append("</b></div>");
			}
			pMessage.Append("<br><br>");
			pMessage.Append(System.Environment.NewLine);
			// The title is appended without HTML encoding; the message text is encoded.
			pMessage.Append(HtmlEncode(_MessageText));							
			pMessage.Append("<br><br>");							
			if (!Parent.myConfigure.InDebug)
				pMessage.Append("<div align='center'><a href='javascript:window.close();'>[CLOSE]</a></div>");

			this.IsError = true;
			// A new Exception wraps the text, so myException is also set for string errors.
			this.myException= new System.Exception(_MessageText);
			OnError(new EventArgs());
		}
		public void Add(System.Exception ex,string vTitle)
		{

			// ex must be non-null, since its Source and Message are read here.
			Bramero.Vision.Lib.Data.dtVS_Errors.DB_Add(vTitle,ex.Source, ex.Message, Parent._FormID,Parent.UserID,Parent.DepID, null);


			if(Parent.myConfigure.InDebug)
			{
				pMessage.Append("<pre style='background-color:yellow'>");
				pMessage.Append(vTitle);
				pMessage.Append("</pre>");
			}
			else
			{
				pMessage.Append("<div style='background-color:blue;color:white;font-size:16pt' align='center'>").Append("<b>").Append(vTitle).Append("</b></div>");
			}
			pMessage.Append("<br><br>");
			pMessage.Append(System.Environment.NewLine);
			pMessage.Append(HtmlEncode(ex.Message));							
			pMessage.Append("<br><br>");							
			if (!Parent.myConfigure.InDebug)
				pMessage.Append("<div align='center'><a href='javascript:window.close();'>[CLOSE]</a></div>");

			this.IsError = true;
			this.myException= ex;
			OnError(new EventArgs());
		}

		public virtual void OnError(EventArgs e)
		{
			if (ErrorVisionHandler != null)
				ErrorVisionHandler(this, e); 
		} 
	
		#endregion

		#region --# Function #--
		public object Clone()
		{
			// This is a shallow copy: the clone shares pMessage, Parent, myException and the
			// subscriber list, so text appended through one shows in the other until either of
			// them calls Clear.
			return this.MemberwiseClone();
		}

		private static string HtmlEncode(string text)
		{
			if (text == null)
				return null;
			// The & is replaced first so that the entities added later are not encoded again;
			// "<a&b>" becomes "&lt;a&amp;b&gt;". A null input returns null, which Append adds as
			// nothing.
			return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&#39;");
		}

		#endregion
	}
}
