/*
 * Holds one form field definition as a serializable record. The DataRow constructor copies each F_
 * column into a private field, and leaves the type default wherever a cell is DBNull. Derived
 * properties turn stored text into typed values: the control type code becomes an eControlType,
 * the alignment word a HorizontalAlign and the type name a System.Type. IsButton, IsDBField and
 * IsUnboundField then sort fields by kind from those values. Static DB_ methods pass named
 * commands and SqlParameters to DataReader, either casting the result to dtVS_FormFields arrays or
 * sending moves, copies, saves and removals. Options_ members cut F_ControlSource at semicolons,
 * and the nested sCommand struct with its enums holds parsed commands.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using Bramero.Base.Controls.Support;
using Bramero.Base.Data;
using Bramero.Base.Controls;

namespace Bramero.Vision.Lib.Data
{

	#region dtVS_FormFields Class

	#region Comments
	/// <summary>
	/// dtVS_FormFields Class.
	/// <para>
	/// Class to handle form field definitions
	/// </para>
	/// </summary>
	#endregion
	
	[Serializable]
	public sealed class dtVS_FormFields
    {

        #region Custom code

        #region custom normal func
        #endregion	//custom normal func

        #region custom function


        /// <summary>
        /// Each name is a control kind that F_ControlType_ parses from the stored F_ControlType
        /// text. The three-letter codes and the later kind names get their own numbers. Every alias
        /// after the second inner comment reuses the number of the code it is set to, so parsing
        /// "TextBox", "STRING" or "textbox" gives the same value as "TXT".
        /// </summary>
        public enum eControlType
        {            
            /// <summary>
            /// Numbering starts at 0 with TXT and goes up by one per name in declaration order, so
            /// TXT is 0, MTX is 1 and TME is 2. Inserting a name in these rows shifts the number of
            /// every later code and of each alias set to one of them.
            /// </summary>
            TXT, MTX, TME, HTX, WRD, HTM, PUP, PU2,
            NTX, DTX, DTS, DTJ,
            /// <summary>
            /// Of the codes on this row and the three below, all except DDL, DDD, D2L and D2D are
            /// among the 22 codes IsButton treats as buttons. That makes IsDBField and
            /// IsUnboundField return false for them whatever F_FieldName holds.
            /// </summary>
            DDL, DDD, D2L, D2D, BTH, BTR, BTC, BTM, BTN, 
            IMH, IMR, IMC, IMM, IMN,
            BTI, BFI, IMI, IFI, IMF, IML, 
            BTF, BTL, BFF, BFL, IFF, IFL,
            LBL, LBT, LBC,
            CHK, CHL,
            FIG, FIB, FI2, FI3, RPR, CHA, COR, IMG,
            // Kinds the pages handle that have no code above
            Symbol, Line, PageBreak, PageInclude, PASSWORD, HIDDENFORM, DINAMICTABLE, MAP,
            /// <summary>
            /// The kind names on this and the neighbouring rows continue the numbering after IMG.
            /// None of them is in IsButton's list, so a field whose type parses to one of them is
            /// classed by IsDBField and IsUnboundField like any other non-button.
            /// </summary>
            dtGrid, dtSplitLine, Function, Function21, MButton, Execute4Grid, Execute21, Execute,
            ImageDB, FileDB, HyperLinkButton, TreeView, G2, ImageFile, GridImage, G4,
            Calendar, DateBox, Login, InstantDataEntry, PlaceHolder, GroupPanel, Tabs, Undefining,
            Warning, ReadLabel, File,
            // The pages' names for the codes above
            TextBox = TXT, Numeric = NTX, CheckBox = CHK, DateTime = DTJ, ARxButton = BTN, CommandButton = BTC,
            /// <summary>
            /// Enum.Parse as called here matches names case-sensitively, so "Button" and "button"
            /// are separate names that share one value, and text with other casing, such as
            /// "BUTTON", throws. Because several names share each value, ToString on such a value
            /// may give any one of them, so the stored text should not be rebuilt from the enum.
            /// </summary>
            Button_3 = BTM, ReadTextBox = LBT, Label = LBL, NumericTextBox = NTX, DateEdit = DTX,
            DateStdEdit = DTS, DropDownList = DDL, DropDownForDetails = DDD, Popup = PUP, TextMulti = MTX, WYSIWYG = WRD,
            InsertFile = FIB, Hidden = HTX, LinkButton = BTH, ReportButton = BTR, SimpleWindowButton = BTF, Image = IMG,
            DropDown = DDL, CheckBoxList = CHL, HTMLEDITOR = HTM, WORDEDITOR = WRD, MESSAGE = LBL, LABEL = LBT,
            RELOADLABEL = LBC, STRING = TXT, INTEGER = NTX, DATE1 = DTX, DATESTD = DTS, COMBO = DDL,
            COMBOAJAX = D2L, COMBODYNAMIC = DDD, COMBODYNAMICAJAX = D2D, LISTBOX = CHL, POPUPKEY = PUP, BOOLEAN = CHK,
            MASKEDPIECES = TME, DATETIME = DTJ, POPUP = PU2, TEXT = MTX, FILE1 = FIB, FILE2 = FI2,
            FILE3 = FI3, HIDDENFORM2 = HTX, COLOR = COR, TextBoxRO = LBT, TextBoxROSQL = LBC, NumericBox = NTX,
            DateTimeEdit = DTJ, DateEditStd = DTS, DDLookup = DDL, DDLookupOI = D2L, DDDataSet = DDD, DDDataSetOI = D2D,
            MiniPopup = PU2, TextBoxMulti = MTX, FileUpload = FIB, FileUpload2 = FI2, FileUpload3 = FI3, TextBoxHidden = HTX,
            Time = TME, RepeaterTaks = RPR, Chart = CHA, ColorPicker = COR, HTML = HTM, Button = BTN,
            ImageButton = IMN, ButtonHTML = BTF, ButtonHTMLFile = BFF, ImageButtonHTML = IMF, ImageButtonHTMLFile = IFF, ButtonReport = BTR,
            ImageButtonReport = IMR, ButtonHTMLRedirect = BTH, ImageButtonHTMLRedirect = IMH, ButtonCall = BTC, ImageButtonCall = IMC, ButtonHTMLCall = BTI,
            ImageButtonHTMLCall = IMI, ImageButtonHTMLFileCall = IFI, ButtonHTMLFileCall = BFI, ButtonWiki = BTM, ImageButtonWiki = IMM, dtImage = IMG,
            dtTextBox = TXT, dtNTextBox = NTX, dtDateEditor = DTX, dtDateEditorStd = DTS, dtDropDown = DDL, dtDropDownDynamic = DDD,
            dtCheckBoxList = CHL, dtPopUp = PUP, dtPopUp2 = PU2, dtTextMulti = MTX, dtCheckbox = CHK, dtHTMLEditor = WRD,
            dtTextMask = TME, dtFile = FIB, dtHiddenText = HTX, labelb = LBL, labelt = LBT, labelc = LBC,
            textbox = TXT, numbertextbox = NTX, datetimejq = DTJ, datejq = DTX, datejqstd = DTS, dropdownlist = DDL,
            dropdown = D2L, ddldepend = DDD, dropdlist = D2D, checkb = CHL, popuptextbox = PUP, popuptextbox2 = PU2,
            multitextbox = MTX, checkbox = CHK, htmlfull = WRD, fileb = FIB, fileb2 = FI2, fileb3 = FI3,
            hidden = HTX, maskedit = TME, htmlsimple = HTM, repeater = RPR, chart = CHA, colorpicker = COR,
            button = BTN, buttonh = BTH, buttonr = BTR, buttonsh = BTF, buttonlh = BTL, buttoni = BTI,
            commandbutton = BTC, cbgrids = BTM, buttonf = BFF, buttonl = BFL, buttonip = BFI, imagebutton = IMN,
            imagebuttonh = IMH, imagebutton2 = IMR, imagebuttonsh = IMF, imagebuttonlh = IML, imagebuttonip = IMI, imagecommandbutton = IMC,
            imagecbgrids = IMM, imagebutton2C = IFF, imagebuttonlC = IFL, imagebuttonIP = IFI, Text = TXT, CalculationField = LBC,
            Edit = TXT, Date = DTX, StandartDate = DTS, DynamicDropDown = DDD, PopupText = PU2, GridPopupText = PUP,
            TextArea = MTX, RichEditor = WRD, HiddenField = HTX, MaskedEdit = TME, ButtonPrintHTML = BTR,
            ButtonPrintHTML2 = BTH, ButtonCustom = BTC, ButtonFindHTML = BTF, ButtonCustom2 = BTI, ButtonCustom3 = BFI, ButtonDelete = BTM,
            ButtonImage = IMN, ButtonImagePrintHTML = IMR, ButtonImagePrintHTML2 = IMH, ButtonImageCustom = IMC, ButtonImageFindHTML = IMF, ButtonImageCustom2 = IMI,
            ButtonImageCustom3 = IFI, ButtonImageDelete = IMM, ARX_LABEL_NOT_BOUND = LBL, ARX_TEXTBOX_READONLY = LBT, ARX_LABEL_BOUND = LBC, ARX_TEXTBOX = TXT,
            ARX_NUMERICBOX = NTX, ARX_DATE_EDIT = DTX, ARX_DATE_EDIT_STD = DTS, ARX_DROPDOWNLIST_FETCH_SQL = DDL, ARX_DROPDOWNLIST_MANUAL = DDD, ARX_CHECKBOXLIST = CHL,
            ARX_TEXTBOX_POPUP = PUP, ARX_TEXTBOX_POPUPIFRAME = PU2, ARX_MULTITEXTBOX = MTX, ARX_CHECKBOX = CHK, ARX_HTML_EDITOR = WRD, ARX_FILE = FIB,
            ARX_HIDDENFIELD = HTX, ARX_MASKBOX = TME, ARX_BUTTON_HTML = BTH, ARX_BUTTON_RAPORT_HTML = BTR, ARX_BUTTON_POPUP_HTML = BTF, ARX_BUTTON_POPUPIFRAME_HTML = BFF,
            ARX_BUTTON_IMPORTPOPUP_HTML = BFI, ARX_BUTTON = BTN, ARX_BUTTON_WITH_CHECKED = BTC, ARX_BUTTON_WITH_ALLCHECKED = BTM, ARX_BUTTON_IMPORT_HTML = BTI, ARX_IMAGEBUTTON = IMN,
            ARX_IMAGEBUTTON_HTML = IMH, ARX_IMAGEBUTTON_RAPORT_HTML = IMR, ARX_IMAGEBUTTON_POPUPIFRAME_HTML = IMF, ARX_IMAGEBUTTON_IMPORTPOPUP_HTML = IMI, ARX_IMAGEBUTTON_WITH_CHECKED = IMC, ARX_IMAGEBUTTON_WITH_ALLCHECKED = IMM,
            ARX_IMAGEBUTTON_POPUPIFRAME_HTML_REQEST_PARAMS = IFF, ARX_IMAGEBUTTON_IMPORTPOPUP_HTML_RQUEST_PARAMS = IFI, Lebel = LBL, String = LBT, Calculated = LBC, Number = NTX,
            CalendarControl = DTX, CalendarExtender = DTS, ComboList = DDL, ComboListDepended = DDD, PopUp = PUP, MultiText = MTX,
            EDitor = WRD, FileBrowse = FIB, HideField = HTX
        }
		

		/// <summary>
		/// Maps the free-text F_GridAllign to a HorizontalAlign by lower-casing it and matching
		/// four words. "Right" and "RIGHT" both give Right, while null, empty text or any other
		/// word such as "middle" gives NotSet.
		/// </summary>
		public HorizontalAlign F_GridAllign_
		{
			get
			{
				// The null test must come first because ToLower on a null string would throw
				// NullReferenceException.
				if (F_GridAllign == null)
					return HorizontalAlign.NotSet;

				switch (F_GridAllign.ToLower())
				{
					case "left": return HorizontalAlign.Left;
					case "right": return HorizontalAlign.Right;
					case "center": return HorizontalAlign.Center;
					case "justify": return HorizontalAlign.Justify;
				}
				return HorizontalAlign.NotSet;
			}
		}
        /// <summary>
        /// Parses the stored F_ControlType text into an eControlType on every read, with no
        /// caching. A null value throws ArgumentNullException and an empty or unknown name throws
        /// ArgumentException; digits such as "2" are taken as the number itself, giving TME.
        /// Because IsButton reads this property, IsDBField and IsUnboundField throw in the same
        /// cases.
        /// </summary>
        public eControlType F_ControlType_
        {
            get 
            { return (eControlType)System.Enum.Parse(typeof(eControlType), pF_ControlType); }
        }
        /// <summary>
        /// Converts the stored integer F_TLType to ARxTLColumn.eTLineFieldType by formatting it as
        /// decimal text and parsing that text. Enum.Parse takes a digit string as the underlying
        /// number, so 3 becomes "3" and then the value 3, and an integer with no matching name
        /// still converts.
        /// </summary>
        public ARxTLColumn.eTLineFieldType F_TLType_
        {
            get { return (ARxTLColumn.eTLineFieldType)System.Enum.Parse(typeof(ARxTLColumn.eTLineFieldType), pF_TLType.ToString()); }
        }

		
		/// <summary>
		/// Returns null when F_DataType is null or spelled "null" in any casing, otherwise the Type
		/// that Type.GetType finds for the name, e.g. "System.Int32" gives typeof(int). A name
		/// Type.GetType cannot resolve also gives null, so callers get null both for no type and
		/// for an unknown type.
		/// </summary>
		public System.Type F_DataType_
        {
			get
			{
				// The null test must precede ToLower, which would throw on a null string.
				// F_DataType and pF_DataType read the same backing field.
				if (F_DataType == null || F_DataType.ToLower() == "null")
					return null;
				else
					return Type.GetType(pF_DataType);
			}
        }
		
		/// <summary>
		/// Returns null for exactly four type names, compared case-sensitively, and returns the
		/// stored text unchanged for anything else. That includes null and differently cased
		/// spellings such as "sqlint32", which come back as they are.
		/// </summary>
		public string F_DataTypeSQL_
		{
			get
			{
				if (F_DataTypeSQL == "SqlInt32" || F_DataTypeSQL == "SqlString" ||
					F_DataTypeSQL == "SqlDateTime" || F_DataTypeSQL == "SqlDecimal")
					return null;
				else
					return pF_DataTypeSQL;
			}
		}
		
		/// <summary>
		/// True only for a non-button field with a non-empty F_FieldName that is neither a filter
		/// nor flagged F_ExFromWhere. For a non-button field with neither flag, exactly one of
		/// IsDBField and IsUnboundField is true, decided by whether F_FieldName is empty.
		/// </summary>
		public Boolean IsDBField
		{
			get
			{
                // Checked first, so a button whose F_FieldName names a column is still not a
                // database field. The check parses F_ControlType and throws when it is null or not
                // an eControlType name.
                if (IsButton) return false;

				if (F_FieldName != null)
				{
					if (F_FieldName.Length > 0)
					{
						// Either flag excludes a named field, e.g. a filter field named "Price"
						// gives false here and false in IsUnboundField as well.
						if (F_IsFilter || F_ExFromWhere)
							return false;
						else
							return true;
					}
				}
				return false;
			}			
		}
		
		/// <summary>
		/// True for a non-button, non-filter, non-F_ExFromWhere field whose F_FieldName is null or
		/// empty. Filter and F_ExFromWhere fields are neither bound nor unbound, e.g. a filter with
		/// an empty name gives false here and false in IsDBField.
		/// </summary>
		public Boolean IsUnboundField
		{
			get
			{
                if (IsButton) return false;

				if (F_IsFilter || F_ExFromWhere)
					return false;
				
				if (F_FieldName == null)
					return true;
				
				if (F_FieldName.Length == 0)
					return true;
				
				return false;
			}
		}

        /// <summary>
        /// Returns F_IsFilter as it stands. Unlike IsDBField and IsUnboundField it does not consult
        /// the control type, so it does not throw on a bad F_ControlType.
        /// </summary>
        public Boolean IsFilterField
        {
            get
            {
                if(F_IsFilter) return true;
                return false;
            }
        }

        /// <summary>
        /// No database fields, called form buttons, file browsers, or image buttons
        /// </summary>
        public Boolean IsButton
        {
            get
            {
                // Each test in this chain reads F_ControlType_, so the text is parsed again per
                // test, up to 22 times when nothing matches, and the chain stops at the first
                // match. Any alias that parses to one of these codes, such as "Button" or
                // "ImageButton", counts as a button.
                if (F_ControlType_ == eControlType.BTN || 
                    F_ControlType_ == eControlType.BTH || F_ControlType_ == eControlType.BTR ||
                    F_ControlType_ == eControlType.BTF || F_ControlType_ == eControlType.BTC || 
                    F_ControlType_ == eControlType.BTM ||
                    F_ControlType_ == eControlType.IMN || F_ControlType_ == eControlType.IMH ||
                    F_ControlType_ == eControlType.IMR || F_ControlType_ == eControlType.IMF ||
                    F_ControlType_ == eControlType.IMC || F_ControlType_ == eControlType.IMM ||
                    F_ControlType_ == eControlType.IFF || F_ControlType_ == eControlType.BFF ||
                    F_ControlType_ == eControlType.BTI || F_ControlType_ == eControlType.BFI ||
                    F_ControlType_ == eControlType.IMI || F_ControlType_ == eControlType.IFI ||
                    F_ControlType_ == eControlType.BTL || F_ControlType_ == eControlType.BFL || 
					F_ControlType_ == eControlType.IML || F_ControlType_ == eControlType.IFL)
                    return true;

                return false;
            }
        }
		#endregion	//custom function

        #region custom func updates
        #endregion	//custom func updates

        #region custom func appearance, disappearance
		#region custom variables temp						
		/// <summary>
		/// Value and __Value read and write the same pValue field, so a value set through one name
		/// is returned by the other. No constructor here sets it, and the object DB_Update returns
		/// has it null.
		/// </summary>
		public object Value
        {
            get { return pValue; }
            set { pValue = value; }
        }
        public object __Value
        {
            get { return pValue; }
            set { pValue = value; }
        }

        /// <summary>
        /// Wraps the public ValueOrg field, which can also be read or written directly. Nothing in
        /// this class assigns it.
        /// </summary>
        public object __ValueOrg
        {
            get { return ValueOrg; }
            set { ValueOrg = value; }
        }

        /// <summary>
        /// This and the __FieldName and __ControlType pairs go through the F_ properties. A write
        /// to __ControlType is a write to F_ControlType, so it changes what F_ControlType_ and
        /// IsButton report.
        /// </summary>
        public string __FieldID
        {
            get { return F_FieldID; }
            set { F_FieldID = value; }
        }

        public string __FieldName
        {
            get { return F_FieldName; }
            set { F_FieldName = value; }
        }

        public string __ControlType
        {
            get { return F_ControlType; }
            set { F_ControlType = value; }
        }
		
		/// <summary>
		/// Runs VS_FormFields_Sel_VSLFields through DataReader.MSSQL_DB_Get with the form ID and
		/// filter text, and casts the returned object to an array. The cast throws
		/// InvalidCastException if anything other than a dtVS_FormFields[] or null comes back.
		/// </summary>
		public static dtVS_FormFields[] DB_GetByFormID(string _FormID, string _Filtr)
		{
			return (dtVS_FormFields[])DataReader.MSSQL_DB_Get(
				typeof(dtVS_FormFields), 
				"VS_FormFields_Sel_VSLFields", 
				new SqlParameter("@F_FormID", _FormID),
				new SqlParameter("@Filtr", _Filtr));
		}

		public static dtVS_FormFields[] DB_GetByFormIDToUse(string _FormID, string _UserID)
		{
			return (dtVS_FormFields[])DataReader.MSSQL_DB_Get(
				typeof(dtVS_FormFields), 
				"VS_FormFields_Sel_FormIDToUse", 
				new SqlParameter("@F_FormID", _FormID), 
				new SqlParameter("@F_UserID",_UserID));
		}

		/// <summary>
		/// Reads a DataTable from VS_FormFields_Sel_FormIDToRight and joins the first column of
		/// every row into one comma-separated string. Rows "R1", "R2" and "R3" give "R1,R2,R3", and
		/// no rows give string.Empty.
		/// </summary>
		public static string DB_GetRightsByFormID(string _FormID, string _UserID, string _LangID)
		{
			string Rights = string.Empty;
			System.Data.DataTable Dt = DataReader.MSSQL_DBDT_Get("VS_FormFields_Sel_FormIDToRight",
				   new SqlParameter("@F_FormID", _FormID),
				   new SqlParameter("@F_UserID", _UserID), 
				   new SqlParameter("@F_LangID", _LangID));
			Int32 i=0;
			foreach (DataRow Dr in Dt.Rows)
			{
				// The comma goes before every entry but the first, so no trailing comma is left. A
				// DBNull cell turns into an empty string through ToString, leaving an empty entry
				// such as "R1,,R3".
				Rights += (i>0 ? "," : string.Empty) + Dr[0].ToString();
				i++;
			}
			return Rights; 
		}		

		/// <summary>
		/// Passes the field and form IDs to VS_FormFields_Upd_MoveTop through
		/// DataReader.MSSQL_DB_Update and ignores the returned parameter collection. The other
		/// Move, NoUsed, NoVisible and GridColIndex helpers follow the same two-parameter pattern
		/// and differ only in the command name.
		/// </summary>
		public static void DB_MoveTop(string _FieldID, string _FormID)
		{
			DataReader.MSSQL_DB_Update("VS_FormFields_Upd_MoveTop",
				new SqlParameter("@F_FieldID", _FieldID), new SqlParameter("@F_FormID", _FormID)); 		
		}

		public static void DB_MoveBottom(string _FieldID, string _FormID)
		{
			DataReader.MSSQL_DB_Update("VS_FormFields_Upd_MoveBottom",
				new SqlParameter("@F_FieldID", _FieldID), new SqlParameter("@F_FormID", _FormID)); 		
		}
		
		public static void DB_MoveLeft(string _FieldID, string _FormID)
		{
			DataReader.MSSQL_DB_Update("VS_FormFields_Upd_MoveLeft",
				new SqlParameter("@F_FieldID", _FieldID), new SqlParameter("@F_FormID", _FormID)); 		
		}
		
		public static void DB_MoveRight(string _FieldID, string _FormID)
		{
			DataReader.MSSQL_DB_Update("VS_FormFields_Upd_MoveRight",
				new SqlParameter("@F_FieldID", _FieldID), new SqlParameter("@F_FormID", _FormID)); 		
		}

		/// <summary>
		/// The change is made by the command alone: this method sends only the two IDs and returns
		/// nothing. dtVS_FormFields objects a caller already holds keep their old values until they
		/// are fetched again.
		/// </summary>
		public static void DB_NoUsed(string _FieldID, string _FormID)
		{
			DataReader.MSSQL_DB_Update("VS_FormFields_Upd_NoUsed",
				new SqlParameter("@F_FieldID", _FieldID), new SqlParameter("@F_FormID", _FormID)); 		
		}
		
		public static void DB_NoVisible(string _FieldID, string _FormID)
		{
			DataReader.MSSQL_DB_Update("VS_FormFields_Upd_NoVisible",
				new SqlParameter("@F_FieldID", _FieldID), new SqlParameter("@F_FormID", _FormID)); 		
		}
		
		/// <summary>
		/// As with the Move helpers, column order changes on the server side only. Arrays fetched
		/// earlier, for example by DB_GetByFormIDGridInd, keep their old F_GridColIndex values
		/// until fetched again.
		/// </summary>
		public static void DB_GridColIndexTop(string _FieldID, string _FormID)
		{
			DataReader.MSSQL_DB_Update("VS_FormFields_Upd_GridColIndexTop",
				new SqlParameter("@F_FieldID", _FieldID), new SqlParameter("@F_FormID", _FormID)); 		
		}
		
		
		public static void DB_GridColIndexBottom(string _FieldID, string _FormID)
		{
			DataReader.MSSQL_DB_Update("VS_FormFields_Upd_GridColIndexBottom",
				new SqlParameter("@F_FieldID", _FieldID), new SqlParameter("@F_FormID", _FormID)); 		
		}
		
		public static void DB_GridColIndexShowHide(string _FieldID, string _FormID)
		{
			DataReader.MSSQL_DB_Update("VS_FormFields_Upd_GridColIndexShowHide",
				new SqlParameter("@F_FieldID", _FieldID), new SqlParameter("@F_FormID", _FormID)); 		
		}

        /// <summary>
        /// Get all fields by FormID and sort by Grid Column Index
        /// </summary>
        /// <param name="_FormID"></param>
        /// <returns></returns>		
        public static dtVS_FormFields[] DB_GetByFormIDGridInd(string _FormID,string _Filtr, string _Sort)
		{
			// The three values go as @F_FormID, @Filtr and @Sort, passed through as given. Note
			// that this signature takes the filter before the sort, while DB_GetByFormIDSort takes
			// the sort first.
			return (dtVS_FormFields[])DataReader.MSSQL_DB_Get(
				typeof(dtVS_FormFields), 
				"VS_FormFields_Sel_FormIDGridIndex", 
				new SqlParameter("@F_FormID", _FormID), new SqlParameter("@Filtr", _Filtr), new SqlParameter("@Sort", _Sort));
		}

		/// <summary>
		/// Only the form ID is sent. Which columns come back is decided by
		/// VS_FormFields_Sel_VisibleColumns, not by F_Visible in this class.
		/// </summary>
		public static dtVS_FormFields[] DB_GetByFormIDVisibleColumns(string _FormID)
		{
			return (dtVS_FormFields[])DataReader.MSSQL_DB_Get(typeof(dtVS_FormFields), 
				"VS_FormFields_Sel_VisibleColumns", 
				new SqlParameter("@F_FormID", _FormID));
		}

        /// <summary>
        /// Splits F_ControlSource on semicolons and returns the second piece, e.g. "X;F2;QSC:abc"
        /// gives "F2". Text with no semicolon gives String.Empty, and a null F_ControlSource throws
        /// NullReferenceException at the Split.
        /// </summary>
        public string Options_GetFormID()
        {
            string[] singleCommands = F_ControlSource.Split(';');
            // Only a second piece is required. A trailing semicolon as in "X;" gives an empty
            // second piece, which is returned as String.Empty.
            if (F_ControlSource.Length > 0 && singleCommands.Length > 1)
            {
                return singleCommands[1];
            }
            return String.Empty;
        }

        /// <summary>
        /// Takes the third semicolon-separated piece of F_ControlSource and drops its first four
        /// characters, the length of a prefix such as "QSC:". For example, "X;Y;QSC:abc" gives
        /// "abc".
        /// </summary>
        public string Options_QSC
        {
            get 
            {
                string[] singleCommands = F_ControlSource.Split(';');
                // The piece ends at the next semicolon, so text after a semicolon inside the query
                // is not part of the result. The first four characters are dropped without
                // checking that they read "QSC:". A third piece of four characters or fewer, or
                // fewer than three pieces, gives String.Empty, and a null F_ControlSource throws
                // NullReferenceException.
                if (F_ControlSource.Length > 0 && singleCommands.Length > 2 && singleCommands[2].Length>4)
                {
                    return singleCommands[2].Substring(4);
                }
                return String.Empty;
            
            }
        }

        
        /// <returns>list with formids, linked with current</returns>
        /// <remarks>
        /// command example :
        /// [OptionsTable]
        /// CSC:VS_FormFields2_1_1;VS_FormFields2_1_2;VS_FormFields2_1_3;
        /// QSC:SELECT F_DisplayValue FROM VS_FormField2Options WHERE F_PropertyID = '{0}' AND F_FormID = '{1}' AND F_GroupID ='{2}' AND F_OptionId='{3}' AND F_LangID = '{4}'
        ///</remarks>

        public string Options_GetCascadeForms()
        {
            // Returns F_ControlSource from the fifth character on.
            string cascadeForms = F_ControlSource.Substring(4);
            // Semicolons are kept, e.g. "CSC:F1;F2;" gives "F1;F2;". A string of exactly four
            // characters gives an empty string, a shorter one throws ArgumentOutOfRangeException
            // and null throws NullReferenceException.
            return cascadeForms;
        }

        /// <summary>
        /// Hands the raw F_ControlSource to Shareds.ParseCommands and returns its result unchanged;
        /// no parsing happens in this class.
        /// </summary>
        public sCommand[] Options_GetCommands()
        {
            return Shareds.ParseCommands(F_ControlSource);
        }

        #region Commands
        /// <summary>
        /// A value type, so assigning an sCommand or reading one out of a property copies it, and a
        /// change to a copy, such as setting param, does not reach the original. An element of the
        /// Commands array can be changed in place through its index. A default instance has null
        /// _param, param2 and Commands, Command ADDNEW, kind Simple and both flags false.
        /// </summary>
        public struct sCommand{//Structure to handle commands without db
			public eCommandType Command;
			public sCommand[] Commands;
			public eCommandKind CommnadKind;
			private string _param;
			public string param
			{
				get
				{
					return _param;
				}
				// The setter only ever turns useSQL and useScript on and never clears them, so a
				// later value without "SQL" or "SCRIPT" pieces leaves earlier flags as they were.
				set
				{
					// Set first, so every assignment starts as Simple; nothing in the struct sets
					// Advanced.
					CommnadKind = eCommandKind.Simple;
					_param = value;
					// param2 must be rebuilt before the loop, which reads the new pieces. A null
					// value throws NullReferenceException here after _param has already changed.
					ResetParam2();
					for (int i = 0; i < param2.Length; i++ )
					{
						// The whole piece must match, with ToLower applied to both sides. So
						// "SQL¶SELECT 1" gives pieces "SQL" and "SELECT 1" and sets useSQL, while
						// "SQL:SELECT 1" or " SQL" with a space does not.
						if (param2[i].ToLower() == "SQL".ToLower())//using sql
							useSQL = true;
						if (param2[i].ToLower() == "SCRIPT".ToLower())//using script
							useScript = true;
					}
				}
			}
			/// <summary>
			/// Splits _param on the "¶" character and keeps empty pieces, e.g. "a¶¶b" gives "a", ""
			/// and "b", and an empty string gives one empty piece. It throws NullReferenceException
			/// when _param is null, as on a default instance.
			/// </summary>
			public void ResetParam2()
			{
				param2 = _param.Split(new string[] {"¶"}, StringSplitOptions.None); 
			}
			public sCommand getByID(string id)
			{
				sCommand Cmd = new sCommand();
				return Cmd;
			}

			sCommand getRecursive(string Id, sCommand[] Cmds)
			{
				sCommand Cmd = new sCommand();
				for (int i = 0; i < Commands.Length; i++)
				{
					if (Commands[i].id == Id)
					{
						Cmd = Commands[i];
						break;
					}
				}
				return Cmd;
			}
			/// <summary>
			/// Pieces of param, kept in step with _param only by ResetParam2. Writing this public
			/// field directly leaves param, useSQL and useScript unchanged.
			/// </summary>
			public string[] param2;			
			public string id;

			/// <summary>
			/// Both start false and become true only through the param setter or a direct write to
			/// these public fields.
			/// </summary>
			public bool useSQL;
			public bool useScript;
		}
		/// <summary>
		/// V.1 commands
		/// ADDNEW, DELETE, SAVE, SAVEGRID, REFRESH, CLOSE, RESETOBJ, FORM
		/// SQL, RESETALLOBJ, URL, MSG, GOTOTAB, SETFOCUS, GETFILEFROMDB
		/// SQLSELECTED, SQLMULTI, CLEARMULTI, CMDMULTI, REFRESHPARENT
		/// V.2 commands
		/// MOVEFIRST, MOVEPREV, MOVENEXT, MOVELAST
		/// MKDIR DELDIR DELFILE SAVEREPORT, SAVEREPORTDB
		/// MOVEPREVPARENT, MOVENEXTPARENT, 
		/// SAVEMASTER, SAVECHILD, DELETEMASTER, DELETECHILD, 
		/// ADDNEWMASTER, ADDNEWCHILD
		/// REGISTERVARIABLE, REGISTERQS
		/// LOADDEFAULTFILTER
        /// </summary>
        public enum eCommandType
        {
            /// <summary>
            /// ADDNEW is 0 and each following name up to RELOADAPPSETTINGS takes the next number,
            /// so a default sCommand's Command is ADDNEW.
            /// </summary>
            ADDNEW,
            DELETE,
            SAVE,
            SAVEGRID,
            REFRESH,
            CLOSE,
            RESETOBJ,
            FORM,
            SQL,
            RESETALLOBJ,
            URL,
            MSG,
            GOTOTAB,
            SETFOCUS,
            GETFILEFROMDB,
            SQLSELECTED,
            SQLMULTI,
            CLEARMULTI,
            CMDMULTI,
            REFRESHPARENT,
            MOVEFIRST,
            MOVEPREV,
            MOVENEXT,
            MOVELAST,
            MKDIR,
            DELDIR,
            DELFILE,
            SAVEREPORT,
            SAVEREPORTDB,
            MOVEPREVPARENT,
            MOVENEXTPARENT,
            SAVEMASTER,
            SAVECHILD,
            DELETEMASTER,
            DELETECHILD,
            ADDNEWMASTER,
            ADDNEWCHILD,
            REGISTERVARIABLE,
            REGISTERQS,//1 Filter query string register, this command have sense only for filters
            LOADDEFAULTFILTER,//2 Changes filter query on filter form and call refresh, ADDNEW used first filter as default
            /// <summary>
            /// These eight names continue the numbering after LOADDEFAULTFILTER.
            /// </summary>
            DO, IF, RETURN, MAIN, RUNCMD, UPDATESYS, BARCODE, RELOADAPPSETTINGS,
            // The pages' names for the commands above
            NEW = ADDNEW, POPUP_FORM = FORM, RESET_OBJECT = RESETOBJ, RESET_ALLOBJECT = RESETALLOBJ, RELOAD = REFRESH,
            /// <summary>
            /// Each alias equals the command it is set to, so "NEW", "AddNew" and "NewItem" all
            /// parse to ADDNEW and compare equal to it. Parsing is case-sensitive: "Save" and
            /// "SAVE" are both defined names, while "save" is not.
            /// </summary>
            CALL_WINDOW = URL, REFRESH_OPENER = REFRESHPARENT, SETMESSAGE = MSG, NEXT_VIEW = MOVENEXT, PREV_VIEW = MOVEPREV,
            NEXT_OBJECT = MOVENEXTPARENT, PREV_OBJECT = MOVEPREVPARENT, TAB_CHANGER = GOTOTAB, MAKEPATH = MKDIR, REMOVEPATH = DELDIR,
            REMOVEFILE = DELFILE, SAVE_REPORT_PATH = SAVEREPORT, SAVE_REPORT_ATTACH = SAVEREPORTDB, SQLALLSELECTED = SQLMULTI, GetFileFromKey = GETFILEFROMDB,
            ADDNEWWOPEN = ADDNEWCHILD, ADDNEWFOPEN = ADDNEWMASTER, DELETEWOPEN = DELETECHILD, DELETEFOPEN = DELETEMASTER, SAVEWOPEN = SAVECHILD,
            SAVEFOPEN = SAVEMASTER, CHECKPERM = LOADDEFAULTFILTER, RELOADQS = REGISTERQS, RELOADPRAM = REGISTERVARIABLE, GRID_CLEAR_MULTI = CLEARMULTI,
            COMMAND_STACK = DO, COMMAND_STACK_QUERY = IF, ADDCMD = RUNCMD, DRAW_BARCODE128 = BARCODE, SQLALLMULTI = CMDMULTI,
            REFRESH_CHILD = RELOADAPPSETTINGS, Save = SAVE, Delete = DELETE, Child = FORM, CloseForm = CLOSE,
            AddNew = ADDNEW, ResetSingle = RESETOBJ, ResetAll = RESETALLOBJ, Refresh = REFRESH, ExecuteSQL = SQL,
            ReturnTo = URL, CloseForm2 = REFRESHPARENT, UpdateContrl = MSG, GridSave = SAVEGRID, SaveButton = SAVE,
            OpenSimpleWindow = FORM, CloseSimpleWindow = CLOSE, NewItem = ADDNEW, ResetObject = RESETOBJ, ResetObjects = RESETALLOBJ,
            OnLoadButton = REFRESH, RedirectToHref = URL
        }

        /// <summary>
        /// Simple is 0 and so the kind of any default sCommand; the param setter writes Simple on
        /// every assignment.
        /// </summary>
        public enum eCommandKind
        {
            Simple,
            Advanced//has if at least one parameter begin from 'SQL", otherwise it is simple
        }

		#endregion

		public static dtVS_FormFields[] DB_GetByFormIDSortedByFieldID(string _FormID)
		{
			return (dtVS_FormFields[])DataReader.MSSQL_DB_Get(
				typeof(dtVS_FormFields), 
				"VS_FormFields_Sel_FormIDSortedByFieldID", 
                new SqlParameter("@F_FormID", _FormID));
		}
		
		public static dtVS_FormFields[] DB_GetByFormIDSort(string _FormID, string _SortBy, string _Filtr)
		{
			return (dtVS_FormFields[])DataReader.MSSQL_DB_Get(
				typeof(dtVS_FormFields), 
				"VS_FormFields_Sel_VSLFieldsSort", 
				new SqlParameter("@F_FormID", _FormID), 
				new SqlParameter("@Sort", _SortBy),
				new SqlParameter("@Filtr", _Filtr));
		}

		public static dtVS_FormFields[] DB_GetByFormIDToRights(string _FormID, string _LangID)
		{
			return (dtVS_FormFields[])DataReader.MSSQL_DB_Get(
				typeof(dtVS_FormFields), 
				"VS_FormFields_Sel_FormIDToRights", 
				new SqlParameter("@F_FormID", _FormID),
				new SqlParameter("@F_LangID", _LangID));
		}
		
		public static dtVS_FormFields[] DB_GetByFormIDToSet(string _FormID)
		{
			return (dtVS_FormFields[])DataReader.MSSQL_DB_Get(
				typeof(dtVS_FormFields), 
				"VS_FormFields_Sel_FormIDToSet", 
                new SqlParameter("@F_FormID", _FormID));
		}		

		public static string DB_GetACSql(string _FormID, string _FieldID)
		{
			SqlParameter Par = new SqlParameter();
			Par.ParameterName = "@F_ACSql";
			Par.Value = "";
			// The parameter must be InputOutput for the command's value to be read back. Size
			// gives the returned text room for 4000 characters.
			Par.Direction = ParameterDirection.InputOutput;
			Par.DbType = DbType.String;
			Par.Size = 4000;

			SqlParameter[] Params = {Par,
									 new SqlParameter("@F_FieldID", _FieldID), 
									 new SqlParameter("@F_FormID", _FormID)};
			SqlParameterCollection PC = 
				DataReader.MSSQL_DB_Update("VS_FormFields_ACSQL",Params);
			// A direct cast, so a DBNull written back by the command throws InvalidCastException
			// instead of yielding null.
			return (string)PC["@F_ACSql"].Value;
		}
		
		
		public static dtVS_FormFields[] DB_GetFieldNameToCustOrder(string _FormID)
		{
			return (dtVS_FormFields[])DataReader.MSSQL_DB_Get(
				typeof(dtVS_FormFields), 
				"VS_FormFields_Sel_FieldNameToCustOrder", 
				new SqlParameter("@F_FormID", _FormID));
		}

        /// <summary>
        /// Sends the source field and form IDs plus the new control and form IDs to
        /// VS_FormFields_CopyControl. Nothing is returned to the caller.
        /// </summary>
        public static void DB_CopyControl(string _FieldID, string _FormID,string _NewControlID, string _NewFormID)
        {
			DataReader.MSSQL_DB_Update("VS_FormFields_CopyControl", new SqlParameter("@F_FieldID", _FieldID), 
				new SqlParameter("@F_FormID", _FormID),
				new SqlParameter("@NewControlID", _NewControlID), new SqlParameter("@NewFormID", _NewFormID)); 		
		
		}

        public static dtVS_FormFields[] DB_GetByFormIDToDefFilter(string _FormID)
		{
			return (dtVS_FormFields[])DataReader.MSSQL_DB_Get(typeof(dtVS_FormFields), 
				"VS_FormFields_Sel_FormIDToDefFilter", 
				new SqlParameter("@F_FormID", _FormID));
		}
						
        /// <summary>
        /// These five properties share backing fields with F_b2, F_p5, F_b3, F_p6 and F_b4, so
        /// F_JSRegControl and F_b2 are one value, as are F_WaterText and F_p5. The constructor's
        /// F_b2, F_p5, F_b3, F_p6 and F_b4 columns are what they return. F_JSRegControl is the only
        /// public way to reach pF_b2, since F_b2 itself is private.
        /// </summary>
        public Boolean F_JSRegControl { get { return pF_b2; } set { pF_b2 = value; } }
        public String F_WaterText { get { return pF_p5; } set { pF_p5 = value; } }
        public Boolean F_TooltipHelpOn { get { return pF_b3; } set { pF_b3 = value; } }
        public String F_TooltipHelp { get { return pF_p6; } set { pF_p6 = value; } }
        public Boolean F_CustomLoadValue { get { return pF_b4; } set { pF_b4 = value; } }

		#endregion
		#endregion

		#region custom eofunc
		#endregion	//custom eofunc

		#endregion //Custom code

		#region Field names
		public const string FName_FieldID = "FieldID";
		public const string FName_FormID = "FormID";
		public const string FName_Caption = "Caption";
		public const string FName_FieldName = "FieldName";
		public const string FName_TableName = "TableName";
		public const string FName_IsPK = "IsPK";
		public const string FName_ControlType = "ControlType";
		public const string FName_CaptionWidth = "CaptionWidth";
		public const string FName_ControlWidth = "ControlWidth";
		public const string FName_NoColumn = "NoColumn";
		public const string FName_NoRow = "NoRow";
		public const string FName_NoColspan = "NoColspan";
		public const string FName_Require = "Require";
		public const string FName_RequireQuery = "RequireQuery";
		public const string FName_ControlSource = "ControlSource";
		public const string FName_Visible = "Visible";
		public const string FName_VisibleQuery = "VisibleQuery";
		public const string FName_ReadOnly = "ReadOnly";
		public const string FName_ReadOnlyQuery = "ReadOnlyQuery";
		public const string FName_DefaultValue = "DefaultValue";
		public const string FName_DataType = "DataType";
		public const string FName_DataTypeSQL = "DataTypeSQL";
		public const string FName_Length = "Length";
		public const string FName_ValidateQuery = "ValidateQuery";
		public const string FName_TextRows = "TextRows";
		public const string FName_TextColumns = "TextColumns";
		public const string FName_Tooltip = "Tooltip";
		public const string FName_GridPk = "GridPk";
		public const string FName_GridColIndex = "GridColIndex";
		public const string FName_GridColWidth = "GridColWidth";
		public const string FName_NotUse = "NotUse";
		public const string FName_AllowSort = "AllowSort";
		public const string FName_AllowFilter = "AllowFilter";
		public const string FName_DisplayFieldFormat = "DisplayFieldFormat";
		public const string FName_DisplayGridFormat = "DisplayGridFormat";
		public const string FName_ValidateErrMessage = "ValidateErrMessage";
		public const string FName_GridColCaption = "GridColCaption";
		public const string FName_CallbackMessage = "CallbackMessage";
		public const string FName_CallbackQuery = "CallbackQuery";
		public const string FName_GridAllign = "GridAllign";
		public const string FName_CaptionAlign = "CaptionAlign";
		public const string FName_PanelGroup = "PanelGroup";
		public const string FName_FieldDesc = "FieldDesc";
		public const string FName_AllowReportParam = "AllowReportParam";
		public const string FName_TextTransform = "TextTransform";
		public const string FName_ControlHeight = "ControlHeight";
		public const string FName_InputMask = "InputMask";
		public const string FName_Autopostback = "Autopostback";
		public const string FName_UserID = "UserID";
		public const string FName_LangID = "LangID";
		public const string FName_RegisterInJS = "RegisterInJS";
		public const string FName_JSVariable = "JSVariable";
		public const string FName_TLType = "TLType";
		public const string FName_ExFromWhere = "ExFromWhere";
		public const string FName_TreePK = "TreePK";
		public const string FName_IsFilter = "IsFilter";
		public const string FName_ACEnable = "ACEnable";
		public const string FName_ServicePath = "ServicePath";
		public const string FName_ServiceMethod = "ServiceMethod";
		public const string FName_MinimumPrefixLength = "MinimumPrefixLength";
		public const string FName_CompletionSetCount = "CompletionSetCount";
		public const string FName_ACSql = "ACSql";
		public const string FName_OnChange = "OnChange";
		public const string FName_Is2Dir = "Is2Dir";
		public const string FName_phtml = "phtml";
		public const string FName_shtml = "shtml";
		public const string FName_p1 = "p1";
		public const string FName_p2 = "p2";
		public const string FName_b1 = "b1";
		public const string FName_b2 = "b2";
		public const string FName_EditOnGrid = "EditOnGrid";
		public const string FName_ShowTooltip = "ShowTooltip";
		public const string FName_NoCustomize = "NoCustomize";
		public const string FName_IsComputed = "IsComputed";
		public const string FName_NoUseRSTATUS = "NoUseRSTATUS";
		public const string FName_NoRowspan = "NoRowspan";
		public const string FName_CtrlStyle = "CtrlStyle";
		public const string FName_CaptionVAlign = "CaptionVAlign";
		public const string FName_DynTooltip = "DynTooltip";
		public const string FName_DynCaption = "DynCaption";
		public const string FName_SrcTableName = "SrcTableName";
		public const string FName_SrcFieldName = "SrcFieldName";
		public const string FName_p3 = "p3";
		public const string FName_p4 = "p4";
		public const string FName_JSOnClick = "JSOnClick";
		public const string FName_JSOnBlur = "JSOnBlur";
		public const string FName_JSOnFocus = "JSOnFocus";
		public const string FName_JSOnKeyUp = "JSOnKeyUp";
		public const string FName_JSOnDblClick = "JSOnDblClick";
		public const string FName_p5 = "p5";
		public const string FName_p6 = "p6";
		public const string FName_b3 = "b3";
		public const string FName_b4 = "b4";
		public const string FName_WorkflowType = "WorkflowType";
		public const string FName__UserID = "_UserID";
		public const string FName_ToCompare = "ToCompare";
		#endregion

		#region Private Members
		/// <summary>
		/// Neither pValue nor ValueOrg is loaded from a row or sent by DB_Update; both start null.
		/// </summary>
		private object pValue;/*to save control value*/ public object ValueOrg;
        #region VS_FormFields structure
        /// <summary>
        /// One field per column, in the order of the FName_ constants. A column that is DBNull when
        /// the row is loaded leaves its field at the type default (null, 0 or false), so for
        /// strings null and empty text are separate states.
        /// </summary>
        private string pF_FieldID;
        private string pF_FormID;
        private string pF_Caption;
        private string pF_FieldName;
        private string pF_TableName;
        private Boolean pF_IsPK;
        private string pF_ControlType;
        private Int32 pF_CaptionWidth;
        private Int32 pF_ControlWidth;
        private Int32 pF_NoColumn;
        private Int32 pF_NoRow;
        private Int32 pF_NoColspan;
        private Boolean pF_Require;
        private string pF_RequireQuery;
        private string pF_ControlSource;
        private Boolean pF_Visible;
        private string pF_VisibleQuery;
        private Boolean pF_ReadOnly;
        private string pF_ReadOnlyQuery;
        private string pF_DefaultValue;
        private string pF_DataType;
        private string pF_DataTypeSQL;
        private Int32 pF_Length;
        private string pF_ValidateQuery;
        private Int32 pF_TextRows;
        private Int32 pF_TextColumns;
        private string pF_Tooltip;
        private Boolean pF_GridPk;
        private Int32 pF_GridColIndex;
        private Int32 pF_GridColWidth;
        private Boolean pF_NotUse;
        private Boolean pF_AllowSort;
        private Boolean pF_AllowFilter;
        private string pF_DisplayFieldFormat;
        private string pF_DisplayGridFormat;
        private string pF_ValidateErrMessage;
        private string pF_GridColCaption;
        private string pF_CallbackMessage;
        private string pF_CallbackQuery;
        private string pF_GridAllign;
        private string pF_CaptionAlign;
        private string pF_PanelGroup;
        private string pF_FieldDesc;
        private Boolean pF_AllowReportParam;
        private Int32 pF_TextTransform;
        private Int32 pF_ControlHeight;
        private string pF_InputMask;
        private Boolean pF_Autopostback;
        private string pF_UserID;
        private string pF_LangID;
        private Boolean pF_RegisterInJS;
        private string pF_JSVariable;
        private Int32 pF_TLType;
        private Boolean pF_ExFromWhere;
        private Boolean pF_TreePK;
        private Boolean pF_IsFilter;
        private Boolean pF_ACEnable;
        private string pF_ServicePath;
        private string pF_ServiceMethod;
        private Int32 pF_MinimumPrefixLength;
        private Int32 pF_CompletionSetCount;
        private string pF_ACSql;
        private string pF_OnChange;
        private Boolean pF_Is2Dir;
        private string pF_phtml;
        private string pF_shtml;
        private string pF_p1;
        private string pF_p2;
        private Boolean pF_b1;
        private Boolean pF_b2;
        private Boolean pF_EditOnGrid;
        private Boolean pF_ShowTooltip;
        private Boolean pF_NoCustomize;
        private Boolean pF_IsComputed;
        private Boolean pF_NoUseRSTATUS;
        private Int32 pF_NoRowspan;
        private string pF_CtrlStyle;
        private string pF_CaptionVAlign;
        private Int32 pF_DynTooltip;
        private Int32 pF_DynCaption;
        private string pF_SrcTableName;
        private string pF_SrcFieldName;
        private string pF_p3;
        private string pF_p4;
        private string pF_JSOnClick;
        private string pF_JSOnBlur;
        private string pF_JSOnFocus;
        private string pF_JSOnKeyUp;
        private string pF_JSOnDblClick;
        private string pF_p5;
        private string pF_p6;
        private Boolean pF_b3;
        private Boolean pF_b4;
        private string pF_WorkflowType;
        private string pF__UserID;
        private Boolean pF_ToCompare;
		#endregion
		/// <summary>
		/// ControlName and ClientID start as String.Empty and are not read or written anywhere else
		/// in this class.
		/// </summary>
		public string ControlName = String.Empty; 
        /// <summary>
        /// The Custom fields and CustomVisibleCol start at -1, and nothing in this class reads or
        /// changes them.
        /// </summary>
        public Int32 CustomVisible = -1; public Int32 CustomReadOnly = -1; public Int32 CustomRequire = -1;
        public Int32 CustomVisibleCol = -1;
        public string ClientID = String.Empty;
		

		/// <summary>
		/// Copies each F_ column of Row into its backing field and skips DBNull cells, so those
		/// fields keep their defaults. String columns are cast directly and throw
		/// InvalidCastException if the cell is not a string; bit and integer columns go through
		/// ToString and Boolean.Parse or Int32.Parse. Indexing a column the table lacks throws
		/// ArgumentException, so every column read without a Columns check must exist.
		/// </summary>
		public dtVS_FormFields(DataRow Row)
		{
			if (Row["F_FieldID"] != DBNull.Value)
			{ pF_FieldID = (string)Row["F_FieldID"]; }

			if (Row["F_FormID"] != DBNull.Value)
			{ pF_FormID = (string)Row["F_FormID"]; }

			if (Row["F_Caption"] != DBNull.Value)
			{ pF_Caption = (string)Row["F_Caption"]; }

			if (Row["F_FieldName"] != DBNull.Value)
			{ pF_FieldName = (string)Row["F_FieldName"]; }

			if (Row["F_TableName"] != DBNull.Value)
			{ pF_TableName = (string)Row["F_TableName"]; }

			// Boolean.Parse accepts "True" and "False" in any casing, which is what a bool cell's
			// ToString gives. A cell whose text is "1" or "0" throws FormatException.
			if (Row["F_IsPK"] != DBNull.Value)
			{ pF_IsPK = Boolean.Parse(Row["F_IsPK"].ToString()); }

			if (Row["F_ControlType"] != DBNull.Value)
			{ pF_ControlType = (string)Row["F_ControlType"]; }

			// Int32.Parse needs plain integer text, so an int cell works. A cell whose text is
			// "12.50" throws FormatException, and one above Int32.MaxValue throws
			// OverflowException.
			if (Row["F_CaptionWidth"] != DBNull.Value)
			{ pF_CaptionWidth = Int32.Parse(Row["F_CaptionWidth"].ToString()); }

			if (Row["F_ControlWidth"] != DBNull.Value)
			{ pF_ControlWidth = Int32.Parse(Row["F_ControlWidth"].ToString()); }

			if (Row["F_NoColumn"] != DBNull.Value)
			{ pF_NoColumn = Int32.Parse(Row["F_NoColumn"].ToString()); }

			if (Row["F_NoRow"] != DBNull.Value)
			{ pF_NoRow = Int32.Parse(Row["F_NoRow"].ToString()); }

			if (Row["F_NoColspan"] != DBNull.Value)
			{ pF_NoColspan = Int32.Parse(Row["F_NoColspan"].ToString()); }

			if (Row["F_Require"] != DBNull.Value)
			{ pF_Require = Boolean.Parse(Row["F_Require"].ToString()); }

			if (Row["F_RequireQuery"] != DBNull.Value)
			{ pF_RequireQuery = (string)Row["F_RequireQuery"]; }

			if (Row["F_ControlSource"] != DBNull.Value)
			{ pF_ControlSource = (string)Row["F_ControlSource"]; }

			if (Row["F_Visible"] != DBNull.Value)
			{ pF_Visible = Boolean.Parse(Row["F_Visible"].ToString()); }						
			
			if (Row["F_VisibleQuery"] != DBNull.Value)
			{ pF_VisibleQuery = (string)Row["F_VisibleQuery"]; }

			if (Row["F_ReadOnly"] != DBNull.Value)
			{ pF_ReadOnly = Boolean.Parse(Row["F_ReadOnly"].ToString()); }

			if (Row["F_ReadOnlyQuery"] != DBNull.Value)
			{ pF_ReadOnlyQuery = (string)Row["F_ReadOnlyQuery"]; }

			if (Row["F_DefaultValue"] != DBNull.Value)
			{ pF_DefaultValue = (string)Row["F_DefaultValue"]; }

			if (Row["F_DataType"] != DBNull.Value)
			{ pF_DataType = (string)Row["F_DataType"]; }

			if (Row["F_DataTypeSQL"] != DBNull.Value)
			{ pF_DataTypeSQL = (string)Row["F_DataTypeSQL"]; }

			if (Row["F_Length"] != DBNull.Value)
			{ pF_Length = Int32.Parse(Row["F_Length"].ToString()); }

			if (Row["F_ValidateQuery"] != DBNull.Value)
			{ pF_ValidateQuery = (string)Row["F_ValidateQuery"]; }

			if (Row["F_TextRows"] != DBNull.Value)
			{ pF_TextRows = Int32.Parse(Row["F_TextRows"].ToString()); }

			if (Row["F_TextColumns"] != DBNull.Value)
			{ pF_TextColumns = Int32.Parse(Row["F_TextColumns"].ToString()); }

			if (Row["F_Tooltip"] != DBNull.Value)
			{ pF_Tooltip = (string)Row["F_Tooltip"]; }

			if (Row["F_GridPk"] != DBNull.Value)
			{ pF_GridPk = Boolean.Parse(Row["F_GridPk"].ToString()); }

			if (Row["F_GridColIndex"] != DBNull.Value)
			{ pF_GridColIndex = Int32.Parse(Row["F_GridColIndex"].ToString()); }

			if (Row["F_GridColWidth"] != DBNull.Value)
			{ pF_GridColWidth = Int32.Parse(Row["F_GridColWidth"].ToString()); }

			if (Row["F_NotUse"] != DBNull.Value)
			{ pF_NotUse = Boolean.Parse(Row["F_NotUse"].ToString()); }

			if (Row["F_AllowSort"] != DBNull.Value)
			{ pF_AllowSort = Boolean.Parse(Row["F_AllowSort"].ToString()); }

			if (Row["F_AllowFilter"] != DBNull.Value)
			{ pF_AllowFilter = Boolean.Parse(Row["F_AllowFilter"].ToString()); }

			if (Row["F_DisplayFieldFormat"] != DBNull.Value)
			{ pF_DisplayFieldFormat = (string)Row["F_DisplayFieldFormat"]; }

			if (Row["F_DisplayGridFormat"] != DBNull.Value)
			{ pF_DisplayGridFormat = (string)Row["F_DisplayGridFormat"]; }

			if (Row["F_ValidateErrMessage"] != DBNull.Value)
			{ pF_ValidateErrMessage = (string)Row["F_ValidateErrMessage"]; }

			if (Row["F_GridColCaption"] != DBNull.Value)
			{ pF_GridColCaption = (string)Row["F_GridColCaption"]; }

			if (Row["F_CallbackMessage"] != DBNull.Value)
			{ pF_CallbackMessage = (string)Row["F_CallbackMessage"]; }

			if (Row["F_CallbackQuery"] != DBNull.Value)
			{ pF_CallbackQuery = (string)Row["F_CallbackQuery"]; }

			if (Row["F_GridAllign"] != DBNull.Value)
			{ pF_GridAllign = (string)Row["F_GridAllign"]; }

			if (Row["F_CaptionAlign"] != DBNull.Value)
			{ pF_CaptionAlign = (string)Row["F_CaptionAlign"]; }

			// Stored straight into pF_PanelGroup, bypassing the F_PanelGroup setter. So a loaded
			// empty string stays "" and DBNull stays null instead of becoming "panelDef".
			if (Row["F_PanelGroup"] != DBNull.Value)
			{ pF_PanelGroup = (string)Row["F_PanelGroup"]; }

			if (Row["F_FieldDesc"] != DBNull.Value)
			{ pF_FieldDesc = (string)Row["F_FieldDesc"]; }

			if (Row["F_AllowReportParam"] != DBNull.Value)
			{ pF_AllowReportParam = Boolean.Parse(Row["F_AllowReportParam"].ToString()); }

			if (Row["F_TextTransform"] != DBNull.Value)
			{ pF_TextTransform = Int32.Parse(Row["F_TextTransform"].ToString()); }

			if (Row["F_ControlHeight"] != DBNull.Value)
			{ pF_ControlHeight = Int32.Parse(Row["F_ControlHeight"].ToString()); }

			if (Row["F_InputMask"] != DBNull.Value)
			{ pF_InputMask = (string)Row["F_InputMask"]; }

			if (Row["F_Autopostback"] != DBNull.Value)
			{ pF_Autopostback = Boolean.Parse(Row["F_Autopostback"].ToString()); }

			if (Row["F_UserID"] != DBNull.Value)
			{ pF_UserID = (string)Row["F_UserID"]; }

			if (Row["F_LangID"] != DBNull.Value)
			{ pF_LangID = (string)Row["F_LangID"]; }

			if (Row["F_RegisterInJS"] != DBNull.Value)
			{ pF_RegisterInJS = Boolean.Parse(Row["F_RegisterInJS"].ToString()); }

			if (Row["F_JSVariable"] != DBNull.Value)
			{ pF_JSVariable = (string)Row["F_JSVariable"]; }

			if (Row["F_TLType"] != DBNull.Value)
			{ pF_TLType = Int32.Parse(Row["F_TLType"].ToString()); }

			if (Row["F_ExFromWhere"] != DBNull.Value)
			{ pF_ExFromWhere = Boolean.Parse(Row["F_ExFromWhere"].ToString()); }

			if (Row["F_TreePK"] != DBNull.Value)
			{ pF_TreePK = Boolean.Parse(Row["F_TreePK"].ToString()); }

			if (Row["F_IsFilter"] != DBNull.Value)
			{ pF_IsFilter = Boolean.Parse(Row["F_IsFilter"].ToString()); }						
	
			if (Row["F_ACEnable"] != DBNull.Value)
			{ pF_ACEnable = Boolean.Parse(Row["F_ACEnable"].ToString()); }

			if (Row["F_ServicePath"] != DBNull.Value)
			{ pF_ServicePath = (string)Row["F_ServicePath"]; }

			if (Row["F_ServiceMethod"] != DBNull.Value)
			{ pF_ServiceMethod = (string)Row["F_ServiceMethod"]; }

			if (Row["F_MinimumPrefixLength"] != DBNull.Value)
			{ pF_MinimumPrefixLength = Int32.Parse(Row["F_MinimumPrefixLength"].ToString()); }

			if (Row["F_CompletionSetCount"] != DBNull.Value)
			{ pF_CompletionSetCount = Int32.Parse(Row["F_CompletionSetCount"].ToString()); }

			if (Row["F_ACSql"] != DBNull.Value)
			{ pF_ACSql = (string)Row["F_ACSql"]; }

			if (Row["F_OnChange"] != DBNull.Value)
			{ pF_OnChange = (string)Row["F_OnChange"]; }						
		
			if (Row["F_Is2Dir"] != DBNull.Value)
			{ pF_Is2Dir = Boolean.Parse(Row["F_Is2Dir"].ToString()); }

			if (Row["F_phtml"] != DBNull.Value)
			{ pF_phtml = (string)Row["F_phtml"]; }

			if (Row["F_shtml"] != DBNull.Value)
			{ pF_shtml = (string)Row["F_shtml"]; }

			if (Row["F_p1"] != DBNull.Value)
			{ pF_p1 = (string)Row["F_p1"]; }

			if (Row["F_p2"] != DBNull.Value)
			{ pF_p2 = (string)Row["F_p2"]; }

			if (Row["F_b1"] != DBNull.Value)
			{ pF_b1 = Boolean.Parse(Row["F_b1"].ToString()); }

			if (Row["F_b2"] != DBNull.Value)
			{ pF_b2 = Boolean.Parse(Row["F_b2"].ToString()); }

			if (Row["F_EditOnGrid"] != DBNull.Value)
			{ pF_EditOnGrid = Boolean.Parse(Row["F_EditOnGrid"].ToString()); }

			if (Row["F_ShowTooltip"] != DBNull.Value)
			{ pF_ShowTooltip = Boolean.Parse(Row["F_ShowTooltip"].ToString()); }

			if (Row["F_NoCustomize"] != DBNull.Value)
			{ pF_NoCustomize = Boolean.Parse(Row["F_NoCustomize"].ToString()); }

			if (Row["F_IsComputed"] != DBNull.Value)
			{ pF_IsComputed = Boolean.Parse(Row["F_IsComputed"].ToString()); }

			if (Row["F_NoUseRSTATUS"] != DBNull.Value)
			{ pF_NoUseRSTATUS = Boolean.Parse(Row["F_NoUseRSTATUS"].ToString()); }

			if (Row["F_NoRowspan"] != DBNull.Value)
			{ pF_NoRowspan = Int32.Parse(Row["F_NoRowspan"].ToString()); }

			if (Row["F_CtrlStyle"] != DBNull.Value)
			{ pF_CtrlStyle = (string)Row["F_CtrlStyle"]; }

			if (Row["F_CaptionVAlign"] != DBNull.Value)
			{ pF_CaptionVAlign = (string)Row["F_CaptionVAlign"]; }

			if (Row["F_DynTooltip"] != DBNull.Value)
			{ pF_DynTooltip = Int32.Parse(Row["F_DynTooltip"].ToString()); }

			if (Row["F_DynCaption"] != DBNull.Value)
			{ pF_DynCaption = Int32.Parse(Row["F_DynCaption"].ToString()); }

			// From here, the source and JavaScript event columns are read only when the row's
			// table has them, so rows from tables without them still load and those fields stay
			// null. F__UserID and F_ToCompare below are handled the same way.
			if (Row.Table.Columns["F_SrcTableName"] != null)
				if (Row["F_SrcTableName"] != DBNull.Value)
				{ pF_SrcTableName = (string)Row["F_SrcTableName"]; }

			if (Row.Table.Columns["F_SrcFieldName"] != null)
				if (Row["F_SrcFieldName"] != DBNull.Value)
				{ pF_SrcFieldName = (string)Row["F_SrcFieldName"]; }

			if (Row.Table.Columns["F_p3"] != null)
				if (Row["F_p3"] != DBNull.Value)
				{ pF_p3 = (string)Row["F_p3"]; }

			if (Row.Table.Columns["F_p4"] != null)
				if (Row["F_p4"] != DBNull.Value)
				{ pF_p4 = (string)Row["F_p4"]; }

			if (Row.Table.Columns["F_JSOnClick"] != null)
				if (Row["F_JSOnClick"] != DBNull.Value)
				{ pF_JSOnClick = (string)Row["F_JSOnClick"]; }

			if (Row.Table.Columns["F_JSOnBlur"] != null)
				if (Row["F_JSOnBlur"] != DBNull.Value)
				{ pF_JSOnBlur = (string)Row["F_JSOnBlur"]; }

			if (Row.Table.Columns["F_JSOnFocus"] != null)
				if (Row["F_JSOnFocus"] != DBNull.Value)
				{ pF_JSOnFocus = (string)Row["F_JSOnFocus"]; }

			if (Row.Table.Columns["F_JSOnKeyUp"] != null)
				if (Row["F_JSOnKeyUp"] != DBNull.Value)
				{ pF_JSOnKeyUp = (string)Row["F_JSOnKeyUp"]; }

			if (Row.Table.Columns["F_JSOnDblClick"] != null)
				if (Row["F_JSOnDblClick"] != DBNull.Value)
				{ pF_JSOnDblClick = (string)Row["F_JSOnDblClick"]; }

			// F_p5, F_p6, F_b3, F_b4 and F_WorkflowType have no Columns check, so these five
			// columns must be present even where the optional ones above are absent.
			if (Row["F_p5"] != DBNull.Value)
			{ pF_p5 = (string)Row["F_p5"]; }

			if (Row["F_p6"] != DBNull.Value)
			{ pF_p6 = (string)Row["F_p6"]; }

			if (Row["F_b3"] != DBNull.Value)
			{ pF_b3 = Boolean.Parse(Row["F_b3"].ToString()); }

			if (Row["F_b4"] != DBNull.Value)
			{ pF_b4 = Boolean.Parse(Row["F_b4"].ToString()); }

			if (Row["F_WorkflowType"] != DBNull.Value)
			{ pF_WorkflowType = (string)Row["F_WorkflowType"]; }

			if (Row.Table.Columns["F__UserID"] != null)
				if (Row["F__UserID"] != DBNull.Value)
				{ pF__UserID = (string)Row["F__UserID"]; }

			if (Row.Table.Columns["F_ToCompare"] != null)
				if (Row["F_ToCompare"] != DBNull.Value)
				{ pF_ToCompare = Boolean.Parse(Row["F_ToCompare"].ToString()); }
		}

		
		/// <summary>
		/// Leaves every field at its default: strings null, numbers 0, booleans false, Value null,
		/// ControlName and ClientID empty, and the Custom values -1. DB_Update builds its result
		/// from this constructor and fills it through the property setters.
		/// </summary>
		public dtVS_FormFields()
		{
		}

		
		#region Public Properties
		#region Custom public prop
		#endregion	//Custom public prop

		public string F_FieldID {get {return pF_FieldID;} set {pF_FieldID = value;}}

		public string F_FormID {get {return pF_FormID;} set {pF_FormID = value;}}

		public string F_Caption {get {return pF_Caption;} set {pF_Caption = value;}}

		public string F_FieldName {get {return pF_FieldName;} set {pF_FieldName = value;}}

		public string F_TableName {get {return pF_TableName;} set {pF_TableName = value;}}

		public Boolean F_IsPK {get {return pF_IsPK;} set {pF_IsPK = value;}}

		public string F_ControlType {get {return pF_ControlType;} set {pF_ControlType = value;}}

		public Int32 F_CaptionWidth {get {return pF_CaptionWidth;} set {pF_CaptionWidth = value;}}

		public Int32 F_ControlWidth {get {return pF_ControlWidth;} set {pF_ControlWidth = value;}}

		public Int32 F_NoColumn {get {return pF_NoColumn;} set {pF_NoColumn = value;}}

		public Int32 F_NoRow {get {return pF_NoRow;} set {pF_NoRow = value;}}

		public Int32 F_NoColspan {get {return pF_NoColspan;} set {pF_NoColspan = value;}}

		public Boolean F_Require {get {return pF_Require;} set {pF_Require = value;}}

		public string F_RequireQuery {get {return pF_RequireQuery;} set {pF_RequireQuery = value;}}

		public string F_ControlSource {get {return pF_ControlSource;} set {pF_ControlSource = value;}}

		public Boolean F_Visible {get {return pF_Visible;} set {pF_Visible = value;}}

		public string F_VisibleQuery {get {return pF_VisibleQuery;} set {pF_VisibleQuery = value;}}

		public Boolean F_ReadOnly {get {return pF_ReadOnly;} set {pF_ReadOnly = value;}}

		public string F_ReadOnlyQuery {get {return pF_ReadOnlyQuery;} set {pF_ReadOnlyQuery = value;}}

		public string F_DefaultValue {get {return pF_DefaultValue;} set {pF_DefaultValue = value;}}

		public string F_DataType {get {return pF_DataType;} set {pF_DataType = value;}}

		public string F_DataTypeSQL {get {return pF_DataTypeSQL;} set {pF_DataTypeSQL = value;}}

		public Int32 F_Length {get {return pF_Length;} set {pF_Length = value;}}

		public string F_ValidateQuery {get {return pF_ValidateQuery;} set {pF_ValidateQuery = value;}}

		public Int32 F_TextRows {get {return pF_TextRows;} set {pF_TextRows = value;}}

		public Int32 F_TextColumns {get {return pF_TextColumns;} set {pF_TextColumns = value;}}

		public string F_Tooltip {get {return pF_Tooltip;} set {pF_Tooltip = value;}}

		public Boolean F_GridPk {get {return pF_GridPk;} set {pF_GridPk = value;}}

		public Int32 F_GridColIndex {get {return pF_GridColIndex;} set {pF_GridColIndex = value;}}

		public Int32 F_GridColWidth {get {return pF_GridColWidth;} set {pF_GridColWidth = value;}}

		public Boolean F_NotUse {get {return pF_NotUse;} set {pF_NotUse = value;}}

		public Boolean F_AllowSort {get {return pF_AllowSort;} set {pF_AllowSort = value;}}

		public Boolean F_AllowFilter {get {return pF_AllowFilter;} set {pF_AllowFilter = value;}}

		public string F_DisplayFieldFormat {get {return pF_DisplayFieldFormat;} set {pF_DisplayFieldFormat = value;}}

		public string F_DisplayGridFormat {get {return pF_DisplayGridFormat;} set {pF_DisplayGridFormat = value;}}

		public string F_ValidateErrMessage {get {return pF_ValidateErrMessage;} set {pF_ValidateErrMessage = value;}}

		public string F_GridColCaption {get {return pF_GridColCaption;} set {pF_GridColCaption = value;}}

		public string F_CallbackMessage {get {return pF_CallbackMessage;} set {pF_CallbackMessage = value;}}

		public string F_CallbackQuery {get {return pF_CallbackQuery;} set {pF_CallbackQuery = value;}}

		public string F_GridAllign {get {return pF_GridAllign;} set {pF_GridAllign = value;}}

		public string F_CaptionAlign {get {return pF_CaptionAlign;} set {pF_CaptionAlign = value;}}

		/// <summary>
		/// Replaces null or an empty string with "panelDef": setting "" stores "panelDef" and
		/// reading gives it back, while whitespace such as " " is kept as it is. This applies only
		/// through the setter, not to values loaded by the DataRow constructor.
		/// </summary>
		public string F_PanelGroup {get {return pF_PanelGroup;} set {pF_PanelGroup = (value!=null && value!=string.Empty) ? value : "panelDef";}}

		public string F_FieldDesc {get {return pF_FieldDesc;} set {pF_FieldDesc = value;}}

		public Boolean F_AllowReportParam {get {return pF_AllowReportParam;} set {pF_AllowReportParam = value;}}

		public Int32 F_TextTransform {get {return pF_TextTransform;} set {pF_TextTransform = value;}}

		public Int32 F_ControlHeight {get {return pF_ControlHeight;} set {pF_ControlHeight = value;}}

		public string F_InputMask {get {return pF_InputMask;} set {pF_InputMask = value;}}

		public Boolean F_Autopostback {get {return pF_Autopostback;} set {pF_Autopostback = value;}}

		public string F_UserID {get {return pF_UserID;} set {pF_UserID = value;}}

		public string F_LangID {get {return pF_LangID;} set {pF_LangID = value;}}

		public Boolean F_RegisterInJS {get {return pF_RegisterInJS;} set {pF_RegisterInJS = value;}}

		public string F_JSVariable {get {return pF_JSVariable;} set {pF_JSVariable = value;}}

		public Int32 F_TLType {get {return pF_TLType;} set {pF_TLType = value;}}

		public Boolean F_ExFromWhere {get {return pF_ExFromWhere;} set {pF_ExFromWhere = value;}}

		public Boolean F_TreePK {get {return pF_TreePK;} set {pF_TreePK = value;}}

		public Boolean F_IsFilter {get {return pF_IsFilter;} set {pF_IsFilter = value;}}

		public Boolean F_ACEnable {get {return pF_ACEnable;} set {pF_ACEnable = value;}}

		public string F_ServicePath {get {return pF_ServicePath;} set {pF_ServicePath = value;}}

		public string F_ServiceMethod {get {return pF_ServiceMethod;} set {pF_ServiceMethod = value;}}

		public Int32 F_MinimumPrefixLength {get {return pF_MinimumPrefixLength;} set {pF_MinimumPrefixLength = value;}}

		public Int32 F_CompletionSetCount {get {return pF_CompletionSetCount;} set {pF_CompletionSetCount = value;}}

		public string F_ACSql {get {return pF_ACSql;} set {pF_ACSql = value;}}

		public string F_OnChange {get {return pF_OnChange;} set {pF_OnChange = value;}}

		public Boolean F_Is2Dir {get {return pF_Is2Dir;} set {pF_Is2Dir = value;}}

		public string F_phtml {get {return pF_phtml;} set {pF_phtml = value;}}

		public string F_shtml {get {return pF_shtml;} set {pF_shtml = value;}}

		public string F_p1 {get {return pF_p1;} set {pF_p1 = value;}}

		public string F_p2 {get {return pF_p2;} set {pF_p2 = value;}}

		public Boolean F_b1 {get {return pF_b1;} set {pF_b1 = value;}}
		/// <summary>
		/// F_b2 has no access modifier and is therefore private to this class; outside code reads
		/// and writes the same pF_b2 through F_JSRegControl.
		/// </summary>
		Boolean F_b2 { get { return pF_b2; } set { pF_b2 = value; } }
		public Boolean F_EditOnGrid {get {return pF_EditOnGrid;} set {pF_EditOnGrid = value;}}

		public Boolean F_ShowTooltip {get {return pF_ShowTooltip;} set {pF_ShowTooltip = value;}}

		public Boolean F_NoCustomize {get {return pF_NoCustomize;} set {pF_NoCustomize = value;}}

		public Boolean F_IsComputed {get {return pF_IsComputed;} set {pF_IsComputed = value;}}

		public Boolean F_NoUseRSTATUS {get {return pF_NoUseRSTATUS;} set {pF_NoUseRSTATUS = value;}}

		public Int32 F_NoRowspan {get {return pF_NoRowspan;} set {pF_NoRowspan = value;}}

		public string F_CtrlStyle {get {return pF_CtrlStyle;} set {pF_CtrlStyle = value;}}

		public string F_CaptionVAlign {get {return pF_CaptionVAlign;} set {pF_CaptionVAlign = value;}}

		public Int32 F_DynTooltip {get {return pF_DynTooltip;} set {pF_DynTooltip = value;}}

		public Int32 F_DynCaption {get {return pF_DynCaption;} set {pF_DynCaption = value;}}

		public string F_SrcTableName {get {return pF_SrcTableName;} set {pF_SrcTableName = value;}}

		public string F_SrcFieldName {get {return pF_SrcFieldName;} set {pF_SrcFieldName = value;}}
		/// <summary>
		/// F_p3 and F_p4 are private as well. The static DB_Update still sets them on its new
		/// object, but this class has no public way to read pF_p3 or pF_p4.
		/// </summary>
		string F_p3 { get { return pF_p3; } set { pF_p3 = value; } }
		string F_p4 { get { return pF_p4; } set { pF_p4 = value; } }
		public string F_JSOnClick {get {return pF_JSOnClick;} set {pF_JSOnClick = value;}}

		public string F_JSOnBlur {get {return pF_JSOnBlur;} set {pF_JSOnBlur = value;}}

		public string F_JSOnFocus {get {return pF_JSOnFocus;} set {pF_JSOnFocus = value;}}

		public string F_JSOnKeyUp {get {return pF_JSOnKeyUp;} set {pF_JSOnKeyUp = value;}}

		public string F_JSOnDblClick {get {return pF_JSOnDblClick;} set {pF_JSOnDblClick = value;}}

		public string F_p5 {get {return pF_p5;} set {pF_p5 = value;}}

		public string F_p6 {get {return pF_p6;} set {pF_p6 = value;}}

		public Boolean F_b3 {get {return pF_b3;} set {pF_b3 = value;}}

		public Boolean F_b4 {get {return pF_b4;} set {pF_b4 = value;}}

		public string F_WorkflowType {get {return pF_WorkflowType;} set {pF_WorkflowType = value;}}

		public string F__UserID {get {return pF__UserID;} set {pF__UserID = value;}}

		public Boolean F_ToCompare {get {return pF_ToCompare;} set {pF_ToCompare = value;}}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Saves one field record through VS_FormFields_Upd. The field and form IDs go as
		/// InputOutput parameters so the command can hand IDs back, and every other value goes in
		/// as input. The method returns a new dtVS_FormFields built from the returned IDs plus the
		/// arguments as passed, not a copy reread from the database.
		/// </summary>
		public static dtVS_FormFields DB_Update(string _FieldID, string _FormID, string _Caption, string _FieldName, string _TableName, Boolean _IsPK, string _ControlType, Int32 _CaptionWidth, Int32 _ControlWidth, Int32 _NoColumn, Int32 _NoRow, Int32 _NoColspan, Boolean _Require, string _RequireQuery, string _ControlSource, Boolean _Visible, string _VisibleQuery, Boolean _ReadOnly, string _ReadOnlyQuery, string _DefaultValue, string _DataType, string _DataTypeSQL, Int32 _Length, string _ValidateQuery, Int32 _TextRows, Int32 _TextColumns, string _Tooltip, Boolean _GridPk, Int32 _GridColIndex, Int32 _GridColWidth, Boolean _NotUse, Boolean _AllowSort, Boolean _AllowFilter, string _DisplayFieldFormat, string _DisplayGridFormat, string _ValidateErrMessage, string _GridColCaption, string _CallbackMessage, string _CallbackQuery, string _GridAllign, string _CaptionAlign, string _PanelGroup, string _FieldDesc, Boolean _AllowReportParam, Int32 _TextTransform, Int32 _ControlHeight, string _InputMask, Boolean _Autopostback, string _UserID, string _LangID, Boolean _RegisterInJS, string _JSVariable, Int32 _TLType, Boolean _ExFromWhere, Boolean _TreePK, Boolean _IsFilter, Boolean _ACEnable, string _ServicePath, string _ServiceMethod, Int32 _MinimumPrefixLength, Int32 _CompletionSetCount, string _ACSql, string _OnChange, Boolean _Is2Dir, string _phtml, string _shtml, string _p1, string _p2, Boolean _b1, Boolean _b2, Boolean _EditOnGrid, Boolean _ShowTooltip, Boolean _NoCustomize, Boolean _IsComputed, Boolean _NoUseRSTATUS, Int32 _NoRowspan, string _CtrlStyle, string _CaptionVAlign, Int32 _DynTooltip, Int32 _DynCaption, string _SrcTableName, string _SrcFieldName, string _p3, string _p4, string _JSOnClick, string _JSOnBlur, string _JSOnFocus, string _JSOnKeyUp, string _JSOnDblClick, string _p5, string _p6, Boolean _b3, Boolean _b4, string _WorkflowType, string __UserID, Boolean _ToCompare)
		{
           			SqlParameter _FieldIDResult = new SqlParameter();
			_FieldIDResult.ParameterName = "@F_FieldID";
			_FieldIDResult.Value = _FieldID;
			_FieldIDResult.Direction = ParameterDirection.InputOutput;
			_FieldIDResult.DbType = System.Data.DbType.String;
			// Size gives each returned ID room for 50 characters of text.
			_FieldIDResult.Size = 50;

			SqlParameter _FormIDResult = new SqlParameter();
			_FormIDResult.ParameterName = "@F_FormID";
			_FormIDResult.Value = _FormID;
			_FormIDResult.Direction = ParameterDirection.InputOutput;
			_FormIDResult.DbType = System.Data.DbType.String;
			_FormIDResult.Size = 50;

			// Null strings are sent as DBNull.Value so the command receives SQL NULL. Numbers and
			// booleans have no null case and go in as given, including 0 and false.
			SqlParameter[] SqlParams ={_FieldIDResult, /*OUT*/ _FormIDResult, /*OUT*/ new SqlParameter("@F_Caption", _Caption!=null ? (object)_Caption : System.DBNull.Value), new SqlParameter("@F_FieldName", _FieldName!=null ? (object)_FieldName : System.DBNull.Value), new SqlParameter("@F_TableName", _TableName!=null ? (object)_TableName : System.DBNull.Value), new SqlParameter("@F_IsPK", _IsPK), new SqlParameter("@F_ControlType", _ControlType!=null ? (object)_ControlType : System.DBNull.Value), new SqlParameter("@F_CaptionWidth", _CaptionWidth), new SqlParameter("@F_ControlWidth", _ControlWidth), new SqlParameter("@F_NoColumn", _NoColumn), new SqlParameter("@F_NoRow", _NoRow), new SqlParameter("@F_NoColspan", _NoColspan), new SqlParameter("@F_Require", _Require), new SqlParameter("@F_RequireQuery", _RequireQuery!=null ? (object)_RequireQuery : System.DBNull.Value), new SqlParameter("@F_ControlSource", _ControlSource!=null ? (object)_ControlSource : System.DBNull.Value), new SqlParameter("@F_Visible", _Visible), new SqlParameter("@F_VisibleQuery", _VisibleQuery!=null ? (object)_VisibleQuery : System.DBNull.Value), new SqlParameter("@F_ReadOnly", _ReadOnly), new SqlParameter("@F_ReadOnlyQuery", _ReadOnlyQuery!=null ? (object)_ReadOnlyQuery : System.DBNull.Value), new SqlParameter("@F_DefaultValue", _DefaultValue!=null ? (object)_DefaultValue : System.DBNull.Value), new SqlParameter("@F_DataType", _DataType!=null ? (object)_DataType : System.DBNull.Value), new SqlParameter("@F_DataTypeSQL", _DataTypeSQL!=null ? (object)_DataTypeSQL : System.DBNull.Value), new SqlParameter("@F_Length", _Length), new SqlParameter("@F_ValidateQuery", _ValidateQuery!=null ? (object)_ValidateQuery : System.DBNull.Value), new SqlParameter("@F_TextRows", _TextRows), new SqlParameter("@F_TextColumns", _TextColumns), new SqlParameter("@F_Tooltip", _Tooltip!=null ? (object)_Tooltip : System.DBNull.Value), new SqlParameter("@F_GridPk", _GridPk), new SqlParameter("@F_GridColIndex", _GridColIndex), new SqlParameter("@F_GridColWidth", _GridColWidth), new SqlParameter("@F_NotUse", _NotUse), new SqlParameter("@F_AllowSort", _AllowSort), new SqlParameter("@F_AllowFilter", _AllowFilter), new SqlParameter("@F_DisplayFieldFormat", _DisplayFieldFormat!=null ? (object)_DisplayFieldFormat : System.DBNull.Value), new SqlParameter("@F_DisplayGridFormat", _DisplayGridFormat!=null ? (object)_DisplayGridFormat : System.DBNull.Value), new SqlParameter("@F_ValidateErrMessage", _ValidateErrMessage!=null ? (object)_ValidateErrMessage : System.DBNull.Value), new SqlParameter("@F_GridColCaption", _GridColCaption!=null ? (object)_GridColCaption : System.DBNull.Value), new SqlParameter("@F_CallbackMessage", _CallbackMessage!=null ? (object)_CallbackMessage : System.DBNull.Value), new SqlParameter("@F_CallbackQuery", _CallbackQuery!=null ? (object)_CallbackQuery : System.DBNull.Value), new SqlParameter("@F_GridAllign", _GridAllign!=null ? (object)_GridAllign : System.DBNull.Value), new SqlParameter("@F_CaptionAlign", _CaptionAlign!=null ? (object)_CaptionAlign : System.DBNull.Value), new SqlParameter("@F_PanelGroup", _PanelGroup!=null ? (object)_PanelGroup : System.DBNull.Value), new SqlParameter("@F_FieldDesc", _FieldDesc!=null ? (object)_FieldDesc : System.DBNull.Value), new SqlParameter("@F_AllowReportParam", _AllowReportParam), new SqlParameter("@F_TextTransform", _TextTransform), new SqlParameter("@F_ControlHeight", _ControlHeight), new SqlParameter("@F_InputMask", _InputMask!=null ? (object)_InputMask : System.DBNull.Value), new SqlParameter("@F_Autopostback", _Autopostback), new SqlParameter("@F_UserID", _UserID!=null ? (object)_UserID : System.DBNull.Value), new SqlParameter("@F_LangID", _LangID!=null ? (object)_LangID : System.DBNull.Value), new SqlParameter("@F_RegisterInJS", _RegisterInJS), new SqlParameter("@F_JSVariable", _JSVariable!=null ? (object)_JSVariable : System.DBNull.Value), new SqlParameter("@F_TLType", _TLType), new SqlParameter("@F_ExFromWhere", _ExFromWhere), new SqlParameter("@F_TreePK", _TreePK), new SqlParameter("@F_IsFilter", _IsFilter), new SqlParameter("@F_ACEnable", _ACEnable), new SqlParameter("@F_ServicePath", _ServicePath!=null ? (object)_ServicePath : System.DBNull.Value), new SqlParameter("@F_ServiceMethod", _ServiceMethod!=null ? (object)_ServiceMethod : System.DBNull.Value), new SqlParameter("@F_MinimumPrefixLength", _MinimumPrefixLength), new SqlParameter("@F_CompletionSetCount", _CompletionSetCount), new SqlParameter("@F_ACSql", _ACSql!=null ? (object)_ACSql : System.DBNull.Value), new SqlParameter("@F_OnChange", _OnChange!=null ? (object)_OnChange : System.DBNull.Value), new SqlParameter("@F_Is2Dir", _Is2Dir), new SqlParameter("@F_phtml", _phtml!=null ? (object)_phtml : System.DBNull.Value), new SqlParameter("@F_shtml", _shtml!=null ? (object)_shtml : System.DBNull.Value), new SqlParameter("@F_p1", _p1!=null ? (object)_p1 : System.DBNull.Value), new SqlParameter("@F_p2", _p2!=null ? (object)_p2 : System.DBNull.Value), new SqlParameter("@F_b1", _b1), new SqlParameter("@F_b2", _b2), new SqlParameter("@F_EditOnGrid", _EditOnGrid), new SqlParameter("@F_ShowTooltip", _ShowTooltip), new SqlParameter("@F_NoCustomize", _NoCustomize), new SqlParameter("@F_IsComputed", _IsComputed), new SqlParameter("@F_NoUseRSTATUS", _NoUseRSTATUS), new SqlParameter("@F_NoRowspan", _NoRowspan), new SqlParameter("@F_CtrlStyle", _CtrlStyle!=null ? (object)_CtrlStyle : System.DBNull.Value), new SqlParameter("@F_CaptionVAlign", _CaptionVAlign!=null ? (object)_CaptionVAlign : System.DBNull.Value), new SqlParameter("@F_DynTooltip", _DynTooltip), new SqlParameter("@F_DynCaption", _DynCaption), new SqlParameter("@F_SrcTableName", _SrcTableName!=null ? (object)_SrcTableName : System.DBNull.Value), new SqlParameter("@F_SrcFieldName", _SrcFieldName!=null ? (object)_SrcFieldName : System.DBNull.Value), new SqlParameter("@F_p3", _p3!=null ? (object)_p3 : System.DBNull.Value), new SqlParameter("@F_p4", _p4!=null ? (object)_p4 : System.DBNull.Value), new SqlParameter("@F_JSOnClick", _JSOnClick!=null ? (object)_JSOnClick : System.DBNull.Value), new SqlParameter("@F_JSOnBlur", _JSOnBlur!=null ? (object)_JSOnBlur : System.DBNull.Value), new SqlParameter("@F_JSOnFocus", _JSOnFocus!=null ? (object)_JSOnFocus : System.DBNull.Value), new SqlParameter("@F_JSOnKeyUp", _JSOnKeyUp!=null ? (object)_JSOnKeyUp : System.DBNull.Value), new SqlParameter("@F_JSOnDblClick", _JSOnDblClick!=null ? (object)_JSOnDblClick : System.DBNull.Value), new SqlParameter("@F_p5", _p5!=null ? (object)_p5 : System.DBNull.Value), new SqlParameter("@F_p6", _p6!=null ? (object)_p6 : System.DBNull.Value), new SqlParameter("@F_b3", _b3), new SqlParameter("@F_b4", _b4), new SqlParameter("@F_WorkflowType", _WorkflowType!=null ? (object)_WorkflowType : System.DBNull.Value), new SqlParameter("@F__UserID", __UserID!=null ? (object)__UserID : System.DBNull.Value), new SqlParameter("@F_ToCompare", _ToCompare)};
			// Only the two InputOutput values are read from the returned collection; any other
			// output of the command is not used.
			SqlParameterCollection SqlParamsC = DataReader.MSSQL_DB_Update("VS_FormFields_Upd", SqlParams);
			dtVS_FormFields _dtVS_FormFields = new dtVS_FormFields();
			// Direct casts, so a DBNull handed back for either ID throws InvalidCastException. On
			// success, the result carries the IDs the command returned even when the arguments
			// were null or different.
			_dtVS_FormFields.F_FieldID = (string)SqlParamsC["@F_FieldID"].Value;
			_dtVS_FormFields.F_FormID = (string)SqlParamsC["@F_FormID"].Value;
			_dtVS_FormFields.F_Caption = _Caption;
			_dtVS_FormFields.F_FieldName = _FieldName;
			_dtVS_FormFields.F_TableName = _TableName;
			_dtVS_FormFields.F_IsPK = _IsPK;
			_dtVS_FormFields.F_ControlType = _ControlType;
			_dtVS_FormFields.F_CaptionWidth = _CaptionWidth;
			_dtVS_FormFields.F_ControlWidth = _ControlWidth;
			_dtVS_FormFields.F_NoColumn = _NoColumn;
			_dtVS_FormFields.F_NoRow = _NoRow;
			_dtVS_FormFields.F_NoColspan = _NoColspan;
			_dtVS_FormFields.F_Require = _Require;
			_dtVS_FormFields.F_RequireQuery = _RequireQuery;
			_dtVS_FormFields.F_ControlSource = _ControlSource;
			_dtVS_FormFields.F_Visible = _Visible;
			_dtVS_FormFields.F_VisibleQuery = _VisibleQuery;
			_dtVS_FormFields.F_ReadOnly = _ReadOnly;
			_dtVS_FormFields.F_ReadOnlyQuery = _ReadOnlyQuery;
			_dtVS_FormFields.F_DefaultValue = _DefaultValue;
			_dtVS_FormFields.F_DataType = _DataType;
			_dtVS_FormFields.F_DataTypeSQL = _DataTypeSQL;
			_dtVS_FormFields.F_Length = _Length;
			_dtVS_FormFields.F_ValidateQuery = _ValidateQuery;
			_dtVS_FormFields.F_TextRows = _TextRows;
			_dtVS_FormFields.F_TextColumns = _TextColumns;
			_dtVS_FormFields.F_Tooltip = _Tooltip;
			_dtVS_FormFields.F_GridPk = _GridPk;
			_dtVS_FormFields.F_GridColIndex = _GridColIndex;
			_dtVS_FormFields.F_GridColWidth = _GridColWidth;
			_dtVS_FormFields.F_NotUse = _NotUse;
			_dtVS_FormFields.F_AllowSort = _AllowSort;
			_dtVS_FormFields.F_AllowFilter = _AllowFilter;
			_dtVS_FormFields.F_DisplayFieldFormat = _DisplayFieldFormat;
			_dtVS_FormFields.F_DisplayGridFormat = _DisplayGridFormat;
			_dtVS_FormFields.F_ValidateErrMessage = _ValidateErrMessage;
			_dtVS_FormFields.F_GridColCaption = _GridColCaption;
			_dtVS_FormFields.F_CallbackMessage = _CallbackMessage;
			_dtVS_FormFields.F_CallbackQuery = _CallbackQuery;
			_dtVS_FormFields.F_GridAllign = _GridAllign;
			_dtVS_FormFields.F_CaptionAlign = _CaptionAlign;
			// Goes through the F_PanelGroup setter, so a null or empty _PanelGroup sent to the
			// database as NULL or "" shows up on the returned object as "panelDef".
			_dtVS_FormFields.F_PanelGroup = _PanelGroup;
			_dtVS_FormFields.F_FieldDesc = _FieldDesc;
			_dtVS_FormFields.F_AllowReportParam = _AllowReportParam;
			_dtVS_FormFields.F_TextTransform = _TextTransform;
			_dtVS_FormFields.F_ControlHeight = _ControlHeight;
			_dtVS_FormFields.F_InputMask = _InputMask;
			_dtVS_FormFields.F_Autopostback = _Autopostback;
			_dtVS_FormFields.F_UserID = _UserID;
			_dtVS_FormFields.F_LangID = _LangID;
			_dtVS_FormFields.F_RegisterInJS = _RegisterInJS;
			_dtVS_FormFields.F_JSVariable = _JSVariable;
			_dtVS_FormFields.F_TLType = _TLType;
			_dtVS_FormFields.F_ExFromWhere = _ExFromWhere;
			_dtVS_FormFields.F_TreePK = _TreePK;
			_dtVS_FormFields.F_IsFilter = _IsFilter;
			_dtVS_FormFields.F_ACEnable = _ACEnable;
			_dtVS_FormFields.F_ServicePath = _ServicePath;
			_dtVS_FormFields.F_ServiceMethod = _ServiceMethod;
			_dtVS_FormFields.F_MinimumPrefixLength = _MinimumPrefixLength;
			_dtVS_FormFields.F_CompletionSetCount = _CompletionSetCount;
			_dtVS_FormFields.F_ACSql = _ACSql;
			_dtVS_FormFields.F_OnChange = _OnChange;
			_dtVS_FormFields.F_Is2Dir = _Is2Dir;
			_dtVS_FormFields.F_phtml = _phtml;
			_dtVS_FormFields.F_shtml = _shtml;
			_dtVS_FormFields.F_p1 = _p1;
			_dtVS_FormFields.F_p2 = _p2;
			_dtVS_FormFields.F_b1 = _b1;
			_dtVS_FormFields.F_b2 = _b2;
			_dtVS_FormFields.F_EditOnGrid = _EditOnGrid;
			_dtVS_FormFields.F_ShowTooltip = _ShowTooltip;
			_dtVS_FormFields.F_NoCustomize = _NoCustomize;
			_dtVS_FormFields.F_IsComputed = _IsComputed;
			_dtVS_FormFields.F_NoUseRSTATUS = _NoUseRSTATUS;
			_dtVS_FormFields.F_NoRowspan = _NoRowspan;
			_dtVS_FormFields.F_CtrlStyle = _CtrlStyle;
			_dtVS_FormFields.F_CaptionVAlign = _CaptionVAlign;
			_dtVS_FormFields.F_DynTooltip = _DynTooltip;
			_dtVS_FormFields.F_DynCaption = _DynCaption;
			_dtVS_FormFields.F_SrcTableName = _SrcTableName;
			_dtVS_FormFields.F_SrcFieldName = _SrcFieldName;
			_dtVS_FormFields.F_p3 = _p3;
			_dtVS_FormFields.F_p4 = _p4;
			_dtVS_FormFields.F_JSOnClick = _JSOnClick;
			_dtVS_FormFields.F_JSOnBlur = _JSOnBlur;
			_dtVS_FormFields.F_JSOnFocus = _JSOnFocus;
			_dtVS_FormFields.F_JSOnKeyUp = _JSOnKeyUp;
			_dtVS_FormFields.F_JSOnDblClick = _JSOnDblClick;
			_dtVS_FormFields.F_p5 = _p5;
			_dtVS_FormFields.F_p6 = _p6;
			_dtVS_FormFields.F_b3 = _b3;
			_dtVS_FormFields.F_b4 = _b4;
			_dtVS_FormFields.F_WorkflowType = _WorkflowType;
			_dtVS_FormFields.F__UserID = __UserID;
			_dtVS_FormFields.F_ToCompare = _ToCompare;
			// Value, ValueOrg, ControlName, ClientID and the Custom fields of the result keep
			// their constructor defaults; nothing is carried over from a caller's existing object.
			return _dtVS_FormFields;
		}

		
		/// <summary>
		/// Saves this instance by passing each of its F_ properties to the static DB_Update in
		/// parameter order. This object is left unchanged, so callers must use the returned object
		/// to see the IDs set by the command.
		/// </summary>
		public dtVS_FormFields DB_Update()
		{
			return DB_Update(F_FieldID, F_FormID, F_Caption, F_FieldName, F_TableName, F_IsPK, F_ControlType, F_CaptionWidth, F_ControlWidth, F_NoColumn, F_NoRow, F_NoColspan, F_Require, F_RequireQuery, F_ControlSource, F_Visible, F_VisibleQuery, F_ReadOnly, F_ReadOnlyQuery, F_DefaultValue, F_DataType, F_DataTypeSQL, F_Length, F_ValidateQuery, F_TextRows, F_TextColumns, F_Tooltip, F_GridPk, F_GridColIndex, F_GridColWidth, F_NotUse, F_AllowSort, F_AllowFilter, F_DisplayFieldFormat, F_DisplayGridFormat, F_ValidateErrMessage, F_GridColCaption, F_CallbackMessage, F_CallbackQuery, F_GridAllign, F_CaptionAlign, F_PanelGroup, F_FieldDesc, F_AllowReportParam, F_TextTransform, F_ControlHeight, F_InputMask, F_Autopostback, F_UserID, F_LangID, F_RegisterInJS, F_JSVariable, F_TLType, F_ExFromWhere, F_TreePK, F_IsFilter, F_ACEnable, F_ServicePath, F_ServiceMethod, F_MinimumPrefixLength, F_CompletionSetCount, F_ACSql, F_OnChange, F_Is2Dir, F_phtml, F_shtml, F_p1, F_p2, F_b1, F_b2, F_EditOnGrid, F_ShowTooltip, F_NoCustomize, F_IsComputed, F_NoUseRSTATUS, F_NoRowspan, F_CtrlStyle, F_CaptionVAlign, F_DynTooltip, F_DynCaption, F_SrcTableName, F_SrcFieldName, F_p3, F_p4, F_JSOnClick, F_JSOnBlur, F_JSOnFocus, F_JSOnKeyUp, F_JSOnDblClick, F_p5, F_p6, F_b3, F_b4, F_WorkflowType, F__UserID, F_ToCompare);
		}

		
		/// <summary>
		/// Sends the field and form ID pair to VS_FormFields_Del through
		/// DataReader.MSSQL_DB_Remove; nothing is returned.
		/// </summary>
		public static void DB_Remove(string _FieldID, string _FormID)
		{
			DataReader.MSSQL_DB_Remove("VS_FormFields_Del", new SqlParameter("@F_FieldID", _FieldID), new SqlParameter("@F_FormID", _FormID));
		}

		
		/// <summary>
		/// Fetches one record by the field and form ID pair through DataReader.MSSQL_DB_GetRow and
		/// casts the result to a single dtVS_FormFields. A null result casts to null, and any other
		/// type throws InvalidCastException.
		/// </summary>
		public static dtVS_FormFields DB_GetByID(string _FieldID, string _FormID)
		{
			return (dtVS_FormFields)DataReader.MSSQL_DB_GetRow(typeof(dtVS_FormFields), "VS_FormFields_Sel", new SqlParameter("@F_FieldID", _FieldID), new SqlParameter("@F_FormID", _FormID));
		}
		

		/// <summary>
		/// The only fetch here that sends no parameters: whatever VS_FormFields_SelAll returns is
		/// cast to an array.
		/// </summary>
		public static dtVS_FormFields[] DB_Get()
		{
			return (dtVS_FormFields[])DataReader.MSSQL_DB_Get(typeof(dtVS_FormFields), "VS_FormFields_SelAll");
		}

		
		/// <summary>
		/// Sends every search value as an input to VS_FormFields_Sel_All, a different command name
		/// from DB_Get's VS_FormFields_SelAll, and casts the result to an array. Unlike DB_Update,
		/// it takes no __UserID.
		/// </summary>
		public static dtVS_FormFields[] DB_Search(string _FieldID, string _FormID, string _Caption, string _FieldName, string _TableName, Boolean _IsPK, string _ControlType, Int32 _CaptionWidth, Int32 _ControlWidth, Int32 _NoColumn, Int32 _NoRow, Int32 _NoColspan, Boolean _Require, string _RequireQuery, string _ControlSource, Boolean _Visible, string _VisibleQuery, Boolean _ReadOnly, string _ReadOnlyQuery, string _DefaultValue, string _DataType, string _DataTypeSQL, Int32 _Length, string _ValidateQuery, Int32 _TextRows, Int32 _TextColumns, string _Tooltip, Boolean _GridPk, Int32 _GridColIndex, Int32 _GridColWidth, Boolean _NotUse, Boolean _AllowSort, Boolean _AllowFilter, string _DisplayFieldFormat, string _DisplayGridFormat, string _ValidateErrMessage, string _GridColCaption, string _CallbackMessage, string _CallbackQuery, string _GridAllign, string _CaptionAlign, string _PanelGroup, string _FieldDesc, Boolean _AllowReportParam, Int32 _TextTransform, Int32 _ControlHeight, string _InputMask, Boolean _Autopostback, string _UserID, string _LangID, Boolean _RegisterInJS, string _JSVariable, Int32 _TLType, Boolean _ExFromWhere, Boolean _TreePK, Boolean _IsFilter, Boolean _ACEnable, string _ServicePath, string _ServiceMethod, Int32 _MinimumPrefixLength, Int32 _CompletionSetCount, string _ACSql, string _OnChange, Boolean _Is2Dir, string _phtml, string _shtml, string _p1, string _p2, Boolean _b1, Boolean _b2, Boolean _EditOnGrid, Boolean _ShowTooltip, Boolean _NoCustomize, Boolean _IsComputed, Boolean _NoUseRSTATUS, Int32 _NoRowspan, string _CtrlStyle, string _CaptionVAlign, Int32 _DynTooltip, Int32 _DynCaption, string _SrcTableName, string _SrcFieldName, string _p3, string _p4, string _JSOnClick, string _JSOnBlur, string _JSOnFocus, string _JSOnKeyUp, string _JSOnDblClick, string _p5, string _p6, Boolean _b3, Boolean _b4, string _WorkflowType, Boolean _ToCompare)
		{
			// Strings go into SqlParameter unchanged, so a null argument becomes a parameter whose
			// Value is null rather than DBNull.Value as in DB_Update. Numbers and booleans always
			// carry a value, so 0 and false are sent like any other.
			SqlParameter[] sqlparams = {new SqlParameter("@F_FieldID", _FieldID), new SqlParameter("@F_FormID", _FormID), new SqlParameter("@F_Caption", _Caption), new SqlParameter("@F_FieldName", _FieldName), new SqlParameter("@F_TableName", _TableName), new SqlParameter("@F_IsPK", _IsPK), new SqlParameter("@F_ControlType", _ControlType), new SqlParameter("@F_CaptionWidth", _CaptionWidth), new SqlParameter("@F_ControlWidth", _ControlWidth), new SqlParameter("@F_NoColumn", _NoColumn), new SqlParameter("@F_NoRow", _NoRow), new SqlParameter("@F_NoColspan", _NoColspan), new SqlParameter("@F_Require", _Require), new SqlParameter("@F_RequireQuery", _RequireQuery), new SqlParameter("@F_ControlSource", _ControlSource), new SqlParameter("@F_Visible", _Visible), new SqlParameter("@F_VisibleQuery", _VisibleQuery), new SqlParameter("@F_ReadOnly", _ReadOnly), new SqlParameter("@F_ReadOnlyQuery", _ReadOnlyQuery), new SqlParameter("@F_DefaultValue", _DefaultValue), new SqlParameter("@F_DataType", _DataType), new SqlParameter("@F_DataTypeSQL", _DataTypeSQL), new SqlParameter("@F_Length", _Length), new SqlParameter("@F_ValidateQuery", _ValidateQuery), new SqlParameter("@F_TextRows", _TextRows), new SqlParameter("@F_TextColumns", _TextColumns), new SqlParameter("@F_Tooltip", _Tooltip), new SqlParameter("@F_GridPk", _GridPk), new SqlParameter("@F_GridColIndex", _GridColIndex), new SqlParameter("@F_GridColWidth", _GridColWidth), new SqlParameter("@F_NotUse", _NotUse), new SqlParameter("@F_AllowSort", _AllowSort), new SqlParameter("@F_AllowFilter", _AllowFilter), new SqlParameter("@F_DisplayFieldFormat", _DisplayFieldFormat), new SqlParameter("@F_DisplayGridFormat", _DisplayGridFormat), new SqlParameter("@F_ValidateErrMessage", _ValidateErrMessage), new SqlParameter("@F_GridColCaption", _GridColCaption), new SqlParameter("@F_CallbackMessage", _CallbackMessage), new SqlParameter("@F_CallbackQuery", _CallbackQuery), new SqlParameter("@F_GridAllign", _GridAllign), new SqlParameter("@F_CaptionAlign", _CaptionAlign), new SqlParameter("@F_PanelGroup", _PanelGroup), new SqlParameter("@F_FieldDesc", _FieldDesc), new SqlParameter("@F_AllowReportParam", _AllowReportParam), new SqlParameter("@F_TextTransform", _TextTransform), new SqlParameter("@F_ControlHeight", _ControlHeight), new SqlParameter("@F_InputMask", _InputMask), new SqlParameter("@F_Autopostback", _Autopostback), new SqlParameter("@F_UserID", _UserID), new SqlParameter("@F_LangID", _LangID), new SqlParameter("@F_RegisterInJS", _RegisterInJS), new SqlParameter("@F_JSVariable", _JSVariable), new SqlParameter("@F_TLType", _TLType), new SqlParameter("@F_ExFromWhere", _ExFromWhere), new SqlParameter("@F_TreePK", _TreePK), new SqlParameter("@F_IsFilter", _IsFilter), new SqlParameter("@F_ACEnable", _ACEnable), new SqlParameter("@F_ServicePath", _ServicePath), new SqlParameter("@F_ServiceMethod", _ServiceMethod), new SqlParameter("@F_MinimumPrefixLength", _MinimumPrefixLength), new SqlParameter("@F_CompletionSetCount", _CompletionSetCount), new SqlParameter("@F_ACSql", _ACSql), new SqlParameter("@F_OnChange", _OnChange), new SqlParameter("@F_Is2Dir", _Is2Dir), new SqlParameter("@F_phtml", _phtml), new SqlParameter("@F_shtml", _shtml), new SqlParameter("@F_p1", _p1), new SqlParameter("@F_p2", _p2), new SqlParameter("@F_b1", _b1), new SqlParameter("@F_b2", _b2), new SqlParameter("@F_EditOnGrid", _EditOnGrid), new SqlParameter("@F_ShowTooltip", _ShowTooltip), new SqlParameter("@F_NoCustomize", _NoCustomize), new SqlParameter("@F_IsComputed", _IsComputed), new SqlParameter("@F_NoUseRSTATUS", _NoUseRSTATUS), new SqlParameter("@F_NoRowspan", _NoRowspan), new SqlParameter("@F_CtrlStyle", _CtrlStyle), new SqlParameter("@F_CaptionVAlign", _CaptionVAlign), new SqlParameter("@F_DynTooltip", _DynTooltip), new SqlParameter("@F_DynCaption", _DynCaption), new SqlParameter("@F_SrcTableName", _SrcTableName), new SqlParameter("@F_SrcFieldName", _SrcFieldName), new SqlParameter("@F_p3", _p3), new SqlParameter("@F_p4", _p4), new SqlParameter("@F_JSOnClick", _JSOnClick), new SqlParameter("@F_JSOnBlur", _JSOnBlur), new SqlParameter("@F_JSOnFocus", _JSOnFocus), new SqlParameter("@F_JSOnKeyUp", _JSOnKeyUp), new SqlParameter("@F_JSOnDblClick", _JSOnDblClick), new SqlParameter("@F_p5", _p5), new SqlParameter("@F_p6", _p6), new SqlParameter("@F_b3", _b3), new SqlParameter("@F_b4", _b4), new SqlParameter("@F_WorkflowType", _WorkflowType), new SqlParameter("@F_ToCompare", _ToCompare)};
			return (dtVS_FormFields[])DataReader.MSSQL_DB_Get(typeof(dtVS_FormFields), "VS_FormFields_Sel_All", sqlparams);
		}
		#region CompareTo methods

		/// <summary>
		/// ByName orders by F_FieldName; every other comparison type orders by F_FieldID with
		/// String.CompareTo. The call throws when this instance's F_FieldID is null.
		/// </summary>
		public int CompareTo(dtVS_FormFields c2, dtVS_FormFieldsComparer.ComparisonType comparisonType)
		{

			switch (comparisonType)
			{
				case dtVS_FormFieldsComparer.ComparisonType.FieldID :
					// String.CompareTo compares as culture-aware text, so "F10" sorts before "F9"
					// because '1' comes before '9'. A null c2.F_FieldID gives 1, and a null c2
					// throws NullReferenceException.
					return this.F_FieldID.CompareTo(c2.F_FieldID);
				case dtVS_FormFieldsComparer.ComparisonType.ByName:
					// string.Compare accepts null on either side and orders null before any
					// string, so ByName does not throw for a missing F_FieldName. c2 itself must
					// still be non-null.
					return string.Compare(this.F_FieldName, c2.F_FieldName);
				default:
					return this.F_FieldID.CompareTo(c2.F_FieldID);
			}
		}
		#endregion

		
		#region Custom metods
		#region Custom public methods
		#endregion	//Custom public methods

		#region Custom private methods
		#endregion	//Custom private methods

		#region Custom codes
		#region Custom code
		#endregion	//Custom code

		#region Custom eocode
		#endregion	//Custom eocode
		#endregion	//Custom codes
		#endregion	//Custom metods

		#endregion


		#endregion	//Public Methods
	}
	
	#endregion
}
