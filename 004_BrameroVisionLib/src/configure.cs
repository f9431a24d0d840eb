/*
 * Builds the in-memory layout of a data form from a form ID and a user ID. The layout holds the
 * form record, its field records sorted into role arrays, named page sections, query-string and
 * registered-variable mappings, and row and column counts per panel. All the work happens in the
 * constructor. It loads the form and fills Sections from defaults and the form's section string.
 * It then walks every field once, filling the arrays, the SYS_ audit fields and the timeline
 * slots, while CollocatePanelGroup widens the panel sizes. Afterwards it raises empty panel sizes
 * to one and parses the form's semicolon-separated mapping strings; callers then read the public
 * arrays and use AllowUpdate, AllowInsert, SysInsertDate, SysUpdateDate and CalculateRowCol.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data.SqlClient;
using System.Collections;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Controls.Support;

namespace Bramero.Vision.Lib
{
	/// <summary>
	/// Descrizione di riepilogo per configure.
	/// </summary>
    [Serializable]
	public class Configure
	{
        /// <summary>
        /// The form record for the requested ID. It stays null when the lookup in the constructor
        /// returns null, and then every other member keeps its initial value.
        /// </summary>
        public dtVS_Forms Form;
        /// <summary>
        /// All field records of the form, in load order. The role arrays below hold the same
        /// objects by reference, so a field in PK, Controls or ToSave is the very object found in
        /// Fields, and a change made through one is seen through all. Fields has no initializer, so
        /// it is null whenever Form was not found.
        /// </summary>
        public dtVS_FormFields[] Fields;
        /// <summary>
        /// The role arrays start empty rather than null. This lets the constructor read .Length
        /// when growing them, and lets callers enumerate them even for a form with no fields of
        /// that kind.
        /// </summary>
        public dtVS_FormFields[] Unbound = new dtVS_FormFields[]{};
        public dtVS_FormFields[] PK = new dtVS_FormFields[]{};
        /// <summary>
        /// Every field that is not a button, in load order. Buttons holds the rest, so together the
        /// two arrays contain each entry of Fields exactly once.
        /// </summary>
        public dtVS_FormFields[] Controls = new dtVS_FormFields[]{};
        public dtVS_FormFields[] Buttons = new dtVS_FormFields[]{};
        /// <summary>
        /// Non-button fields whose F_GridColIndex is non-zero. Negative values are included,
        /// because the test is != 0.
        /// </summary>
        public dtVS_FormFields[] GridColumns = new dtVS_FormFields[]{};
        /// <summary>
        /// Holds fields typed either TLineColumns or TLineGroupColumns. Both kinds land here in
        /// load order, with nothing to tell them apart.
        /// </summary>
        public dtVS_FormFields[] TLineColumns = new dtVS_FormFields[]{};
        /// <summary>
        /// ToRead, ToWrite, ToSave and ToLoad are filled by control type in the constructor. ToRead
        /// and ToLoad always receive the same fields, as do ToWrite and ToSave, and the second pair
        /// is a subset of the first.
        /// </summary>
        public dtVS_FormFields[] ToRead = new dtVS_FormFields[]{};
        public dtVS_FormFields[] ToWrite = new dtVS_FormFields[]{};
        public dtVS_FormFields[] ToSave = new dtVS_FormFields[]{};
        public dtVS_FormFields[] ToLoad = new dtVS_FormFields[]{};
        public dtVS_FormFields[] Toolbar = new dtVS_FormFields[]{};
        public dtVS_FormFields[] Filters = new dtVS_FormFields[]{};
        /// <summary>
        /// Fields flagged F_ExFromWhere. These are kept out of the four read/write arrays above.
        /// </summary>
        public dtVS_FormFields[] Errors = new dtVS_FormFields[]{};
        /// <summary>
        /// OFieldName/QFieldName pairs parsed from the form's F_QueryStringFieldID string.
        /// </summary>
        public sQueryStringField[] QueryStringFields = new sQueryStringField[]{};
        public sQueryStringField[] QueryStringGrids = new sQueryStringField[]{};
        /// <summary>
        /// Entries appear in this order: first a runtime entry for each key field, then the pairs
        /// from F_RegisterVariable, then an optional tree entry.
        /// </summary>
        public sQueryStringField[] RegisteredVariable = new sQueryStringField[]{};
        /// <summary>
        /// Not filled by the constructor, so it starts as an empty Hashtable.
        /// </summary>
        public Hashtable QuickParam = new Hashtable();
        public sQueryStringField[] QueryStringVariable = new sQueryStringField[]{};
        /// <summary>
        /// A struct held by value in a field, so the constructor can assign its members in place,
        /// as in this.TLineFields.ItemText = f. If this became a property, such assignments would
        /// not compile, because a property getter returns a copy of the struct.
        /// </summary>
        public sTLineFields TLineFields = new sTLineFields();
        /// <summary>
        /// Maps a section name to its content. Fourteen SYS_ keys are preset to empty strings, and
        /// the form's F_SectionName can overwrite them or add new keys.
        /// </summary>
        public Hashtable Sections = new Hashtable();

        /// <summary>
        /// Audit fields located by name in the constructor. Each stays null when the form has no
        /// matching column, and AllowUpdate, AllowInsert and the SysXxxDate checks then treat it as
        /// matching nothing.
        /// </summary>
        public dtVS_FormFields SYS_RStatus;
        public dtVS_FormFields SYS_CreDate;
        public dtVS_FormFields SYS_CreUser;
        public dtVS_FormFields SYS_UpdDate;
        public dtVS_FormFields SYS_UpdUser;
        /// <summary>
        /// When found, the timestamp field is forced to computed with grid index 0.
        /// </summary>
        public dtVS_FormFields SYS_TStamp;
        /// <summary>
        /// The last button in load order with F_EditOnGrid set, or null if there is none.
        /// </summary>
        public dtVS_FormFields SYS_Confirm;
        /// <summary>
        /// Backs IsReadOnly. The constructor never sets it, so it is false until a caller assigns
        /// it, whatever Form.F_ReadOnly says.
        /// </summary>
        private bool pIsReadonly;
        /// <summary>
        /// Backs LangID. The constructor copies the form record's language into it when the form
        /// loads.
        /// </summary>
        private string pLangID = string.Empty;

        /// <summary>
        /// Because of [Serializable], instances can be serialized by the formatter-based runtime
        /// serializers. For that to succeed, every field type reachable from the struct must be
        /// serializable too.
        /// </summary>
        [Serializable]
        public struct sTLineFields
        {
            /// <summary>
            /// Slots for the timeline roles. The constructor fills each slot from the field whose
            /// F_TLType_ names it. When several fields share a type the last in load order wins,
            /// and slots with no matching field stay null.
            /// </summary>
            public dtVS_FormFields ItemDateFrom;
            public dtVS_FormFields ItemDateTo;
            public dtVS_FormFields TLineDateStart;
            public dtVS_FormFields TLineDateEnd;
            public dtVS_FormFields Description;
            public dtVS_FormFields ItemBGColor;
            public dtVS_FormFields ItemBGColorStart;
            public dtVS_FormFields ItemBGColorStop;
            public dtVS_FormFields ItemResourceID;
            public dtVS_FormFields ItemDurationBGColor;
            public dtVS_FormFields ItemDeleteAllow;
            public dtVS_FormFields ItemMoveAllow;
            public dtVS_FormFields ItemResizeAllow;

            public dtVS_FormFields ItemTooltip;
            public dtVS_FormFields ItemText;
            /// <summary>
            /// Joins the F_FieldName of the filled display slots with commas, in the fixed order
            /// below, skipping null slots. The date, description and resource slots are never
            /// included. For example, with only ItemBGColor named "CLR" and ItemText named "TXT"
            /// set, the result is "CLR,TXT"; with none set it is the empty string.
            /// </summary>
            public string getFieldsStr()
            {
                string retVal = string.Empty;
                // A comma is added only when something has already been appended, which keeps a
                // leading comma out of the result.
                if (ItemBGColor != null) retVal += (retVal==string.Empty?string.Empty:",") + ItemBGColor.F_FieldName;
                if (ItemBGColorStart != null) retVal += (retVal==string.Empty?string.Empty:",") + ItemBGColorStart.F_FieldName;
                if (ItemBGColorStop != null) retVal += (retVal==string.Empty?string.Empty:",") + ItemBGColorStop.F_FieldName;
                if (ItemDurationBGColor != null) retVal += (retVal==string.Empty?string.Empty:",") + ItemDurationBGColor.F_FieldName;
                if (ItemDeleteAllow != null) retVal += (retVal==string.Empty?string.Empty:",") + ItemDeleteAllow.F_FieldName;
                if (ItemMoveAllow != null) retVal += (retVal==string.Empty?string.Empty:",") + ItemMoveAllow.F_FieldName;
                if (ItemResizeAllow != null) retVal += (retVal==string.Empty?string.Empty:",") + ItemResizeAllow.F_FieldName;
                if (ItemTooltip != null) retVal += (retVal==string.Empty?string.Empty:",") + ItemTooltip.F_FieldName;
                if (ItemText != null) retVal += (retVal==string.Empty?string.Empty:",") + ItemText.F_FieldName;
                return retVal;
            }
        }
        /// <summary>
        /// Loads the form and its fields for the given user and derives everything else from them.
        /// A null form leaves the object with its initial values. The body has no try/catch, so an
        /// exception from either database call propagates out of the constructor.
        /// </summary>
        public Configure(string _FormID, string _UserID)
		{
            // Names of the audit columns. They are built below from the table prefix and compared
            // with each field name.
            string RecordStatusFieldName = string.Empty;
            string CreationDateFieldName = string.Empty;
            string CreationUserFieldName = string.Empty;
            string UpdateDateFieldName = string.Empty;
            string UpdateUserFieldName = string.Empty;
            string TimeStampFieldName = string.Empty;
            string prefix = string.Empty;
            // Every later step depends on this lookup, and the whole body is skipped when it
            // yields null.
            this.Form = dtVS_Forms.DB_GetByIDToUse(_FormID, _UserID);
            if (this.Form != null)
            {
                if (Form.F_TablePrefix!=null && Form.F_TablePrefix!=string.Empty)
                {
                    // The prefix is upper-cased and joined with '_', so a table prefix "abc"
                    // yields names such as "ABC_RECORDSTATUS". With no prefix the bare suffixes
                    // are used, upper-cased.
                    prefix = Form.F_TablePrefix.ToUpper()+"_";
                }

                // LangID simply copies the form record, so a null F_LangID makes LangID null
                // instead of the empty default.
                LangID = Form.F_LangID;
                // Each name is upper-cased as a whole after joining. With no prefix, UpDateDate
                // becomes "UPDATEDATE"; with prefix "ABC_" it becomes "ABC_UPDATEDATE".
                RecordStatusFieldName = (prefix + "RecordStatus").ToUpper();
                CreationDateFieldName = (prefix + "CreationDate").ToUpper();
                CreationUserFieldName = (prefix + "CreationUser").ToUpper();
                UpdateDateFieldName = (prefix + "UpDateDate").ToUpper();
                UpdateUserFieldName = (prefix + "UpDateUser").ToUpper();
                TimeStampFieldName =  (prefix + "TimeStamp").ToUpper();

                // Hashtable.Add throws on a duplicate key, so these preset keys must stay
                // distinct. They are added before F_SectionName is parsed so that the form can
                // override them.
                Sections.Add("SYS_ToolbarPanel", string.Empty);
                Sections.Add("SYS_InfoPanel", string.Empty);
                Sections.Add("SYS_TreePanel", string.Empty);
                Sections.Add("SYS_GridHeaderPanel", string.Empty);
                Sections.Add("SYS_TLineBodyPanel", string.Empty);
                Sections.Add("SYS_GridNodataPanel", string.Empty);
                Sections.Add("SYS_GridFailedPanel", string.Empty);
                Sections.Add("SYS_GridBodyPanel", string.Empty);
                Sections.Add("SYS_PagerPanel", string.Empty);
                Sections.Add("SYS_SearchPanelToggle", string.Empty);
                Sections.Add("SYS_GridPagerPanel", string.Empty);
                Sections.Add("SYS_TLineHeaderPanel", string.Empty);
                Sections.Add("SYS_TLineNodataPanel", string.Empty);
                Sections.Add("SYS_TLineFailedPanel", string.Empty);

                // F_SectionName has the form name=value;name=value. For
                // "SYS_InfoPanel=Info;Extra=X", the preset SYS_InfoPanel becomes "Info" and a new
                // key Extra is added. Both go through the indexer, which, unlike Add, never throws
                // on an existing key.
                if (Form.F_SectionName != null)
                {
                    string[] sectionsGroup = Form.F_SectionName.Split(';');
                    foreach(string sectionsGroupElement in sectionsGroup)
                    {
                        string[] sections = sectionsGroupElement.Split('=');
                        // Entries without '=' are ignored, including the empty piece left by a
                        // trailing ';'. With more than one '=', only the text between the first
                        // and second is kept, so "a=b=c" stores "b" under "a".
                        if (sections.Length > 1)
                        {
                            Sections[sections[0]] = sections[1];
                        }
                    }
                }

                // The fields must be loaded before the loop. Each field then passes through every
                // classification below once, and a single field can land in several arrays.
                this.Fields = dtVS_FormFields.DB_GetByFormIDToUse(_FormID, _UserID);
                foreach (dtVS_FormFields f in this.Fields)
                {
                    // A zero row or column becomes 1 before the panel size is widened. A field
                    // with no position therefore still counts as occupying row 1, column 1. The
                    // change is written back onto the shared field object, so it is also visible
                    // through Fields and every role array.
                    if (f.F_NoColumn == 0) f.F_NoColumn = 1;
                    if (f.F_NoRow == 0) f.F_NoRow = 1;
                    this.CollocatePanelGroup(f);
                    // The built names and the field name are both upper-cased, so matching ignores
                    // case. If several fields match, the last one wins.
                    if (RecordStatusFieldName == f.F_FieldName.ToUpper()) this.SYS_RStatus = f;
                    if (CreationDateFieldName == f.F_FieldName.ToUpper()) this.SYS_CreDate = f;
                    if (CreationUserFieldName == f.F_FieldName.ToUpper()) this.SYS_CreUser = f;
                    if (UpdateDateFieldName == f.F_FieldName.ToUpper()) this.SYS_UpdDate = f;
                    if (UpdateUserFieldName == f.F_FieldName.ToUpper()) this.SYS_UpdUser = f;
                    // Marking the timestamp computed makes AllowUpdate and AllowInsert return
                    // false for it. Resetting its grid index before the checks below keeps it out
                    // of GridColumns and stops its grid index from opening the timeline switch.
                    if (TimeStampFieldName == f.F_FieldName.ToUpper())
                    {
                        this.SYS_TStamp = f;
                        this.SYS_TStamp.F_IsComputed = true;
                        this.SYS_TStamp.F_GridColIndex = 0;
                    }
                    // The switch looks only at F_TLType_. A field that enters only through a
                    // positive grid index has type None, matches no case, and changes nothing
                    // here.
                    if (f.F_TLType_ != ARxTLColumn.eTLineFieldType.None || f.F_GridColIndex > 0)
                    {
                        switch (f.F_TLType_)
                        {
                            case ARxTLColumn.eTLineFieldType.ItemDateFrom :
                                this.TLineFields.ItemDateFrom = f; 
                                break;
                            case ARxTLColumn.eTLineFieldType.ItemDateTo:
                                this.TLineFields.ItemDateTo = f; 
                                break;
                            case ARxTLColumn.eTLineFieldType.Description:
                                this.TLineFields.Description = f;
                                break;
                            // TLineColumns and TLineGroupColumns both append to the same array.
                            case ARxTLColumn.eTLineFieldType.TLineColumns:
                                Array.Resize(ref TLineColumns, TLineColumns.Length == 0 ? 1 : TLineColumns.Length + 1);
                                TLineColumns[TLineColumns.Length-1] = f;
                                break;
                            case ARxTLColumn.eTLineFieldType.TLineGroupColumns:
                                Array.Resize(ref TLineColumns, TLineColumns.Length == 0 ? 1 : TLineColumns.Length + 1);
                                TLineColumns[TLineColumns.Length-1] = f;
                                break;
                            case ARxTLColumn.eTLineFieldType.ItemBGColor:
                                this.TLineFields.ItemBGColor = f;
                                break;
                            case ARxTLColumn.eTLineFieldType.ItemBGColorStart:
                                this.TLineFields.ItemBGColorStart = f;
                                break;
                            case ARxTLColumn.eTLineFieldType.ItemBGColorStop:
                                this.TLineFields.ItemBGColorStop = f;
                                break;
                            case ARxTLColumn.eTLineFieldType.ItemResourceID:
                                this.TLineFields.ItemResourceID = f;
                                break;
                            case ARxTLColumn.eTLineFieldType.ItemDeleteAllow:
                                this.TLineFields.ItemDeleteAllow = f;
                                break;
                            case ARxTLColumn.eTLineFieldType.ItemMoveAllow :
                                this.TLineFields.ItemMoveAllow = f;
                                break;
                            case ARxTLColumn.eTLineFieldType.ItemResizeAllow:
                                this.TLineFields.ItemResizeAllow = f;
                                break;
                            case ARxTLColumn.eTLineFieldType.ItemDurationBGColor:
                                this.TLineFields.ItemDurationBGColor = f;
                                break;
                            case ARxTLColumn.eTLineFieldType.ItemTooltip:
                                this.TLineFields.ItemTooltip = f;
                                break;
                            case ARxTLColumn.eTLineFieldType.ItemText:
                                this.TLineFields.ItemText = f;
                                break;
                        }
                    }
                    // Key fields are collected here in load order, and again further down as
                    // runtime registered variables.
                    if (f.F_IsPK)
                    {
                        // Every append in this constructor uses the same pattern: Array.Resize to
                        // one more element, then write the last slot. Resize replaces the field
                        // with a new array through its ref parameter, so anyone holding the old
                        // array does not see the addition.
                        Array.Resize(ref this.PK, PK.Length == 0 ? 1 : PK.Length + 1);
                        this.PK[PK.Length-1] = f;
                    }
                    // Buttons and controls split the fields. Only non-buttons can become grid
                    // columns or unbound fields, while filter, toolbar and read/write membership
                    // is decided for both kinds.
                    if (f.IsButton)
                    {
                        Array.Resize(ref this.Buttons, Buttons.Length == 0 ? 1 : Buttons.Length + 1);
                        this.Buttons[Buttons.Length-1] = f;
                        // With several grid-editable buttons, the last one in load order becomes
                        // SYS_Confirm.
                        if (f.F_EditOnGrid) this.SYS_Confirm = f;
                    }
                    else
                    {
                        Array.Resize(ref this.Controls, Controls.Length == 0 ? 1 : Controls.Length + 1);
                        this.Controls[Controls.Length-1] = f;
                        if (f.F_GridColIndex != 0)
                        {
                            Array.Resize(ref this.GridColumns, GridColumns.Length == 0 ? 1 : GridColumns.Length + 1);
                            this.GridColumns[GridColumns.Length-1] = f;
                        }
                        if (f.IsUnboundField)
                        {
                            Array.Resize(ref this.Unbound, Unbound.Length == 0 ? 1 : Unbound.Length + 1);
                            this.Unbound[Unbound.Length-1] = f;
                        }
                    }
                    if (f.F_IsFilter)
                    {
                        Array.Resize(ref this.Filters, Filters.Length == 0 ? 1 : Filters.Length + 1);
                        this.Filters[Filters.Length-1] = f;
                    }
                    // This matches the long panel name exactly. A field whose panel group is the
                    // short code "0" is sized with the toolbar panel by CollocatePanelGroup but
                    // does not join Toolbar.
                    if (f.F_PanelGroup == "SYS_ToolbarPanel")
                    {
                        Array.Resize(ref this.Toolbar, Toolbar.Length == 0 ? 1 : Toolbar.Length + 1);
                        this.Toolbar[Toolbar.Length-1] = f;
                    }
                    // A field flagged F_ExFromWhere goes only to Errors and skips the control-type
                    // switch. It therefore never appears in ToRead, ToWrite, ToLoad or ToSave.
                    if (f.F_ExFromWhere)
                    {
                        Array.Resize(ref this.Errors, Errors.Length == 0 ? 1 : Errors.Length + 1);
                        this.Errors[Errors.Length-1] = f;
                    }
                    else
                    {
                        // Each case either appends the field to ToRead and ToLoad, or appends it
                        // to all four of ToRead, ToWrite, ToLoad and ToSave. A control type with
                        // no case here joins none of the four arrays.
                        switch (f.F_ControlType_)
                        {
                            // From BTC down through IFI, each case appends to ToRead and ToLoad
                            // only.
                            case dtVS_FormFields.eControlType.BTC:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.BTF:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.BTL:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.BTH:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.BTN:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.BTR:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.BTM:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.BFF:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.BFL:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.IMC:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.IMF:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.IML:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.IMH:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.IMN:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.IMR:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.IMM:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.IFF:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.IFL:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.BTI:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.BFI:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.IMI:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.IFI:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            // From CHK through DTX, each case appends the field to all four
                            // arrays.
                            case dtVS_FormFields.eControlType.CHK:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.DDL:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.DDD:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.CHL:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.DTJ:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.DTX:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            // LBL, LBC and LBT again append to ToRead and ToLoad only.
                            case dtVS_FormFields.eControlType.LBL:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.LBC:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.LBT:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                break;
                            // From MTX to the end of the switch, each case appends to all four
                            // arrays.
                            case dtVS_FormFields.eControlType.MTX:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.NTX:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.PUP:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.PU2:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.TME:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.TXT:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.WRD:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.FIB:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.FI2:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.FI3:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.HTX:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.HTM:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.D2L:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.D2D:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                            case dtVS_FormFields.eControlType.COR:
                                Array.Resize(ref this.ToRead, ToRead.Length == 0 ? 1 : ToRead.Length + 1);
                                ToRead[ToRead.Length-1] = f;
                                Array.Resize(ref this.ToWrite, ToWrite.Length == 0 ? 1 : ToWrite.Length + 1);
                                ToWrite[ToWrite.Length-1] = f;
                                Array.Resize(ref this.ToLoad, ToLoad.Length == 0 ? 1 : ToLoad.Length + 1);
                                ToLoad[ToLoad.Length-1] = f;
                                Array.Resize(ref this.ToSave, ToSave.Length == 0 ? 1 : ToSave.Length + 1);
                                ToSave[ToSave.Length-1] = f;
                                break;
                        }
                    }
                    
                    // For a key field named "ID", this adds an entry with OFieldName "SYS_ID",
                    // QFieldName "ID" and type RunTime. These entries are appended during the
                    // field loop, so they come before every entry added from F_RegisterVariable
                    // and before the tree entry.
                    if (f.F_IsPK)
                    {
                        Array.Resize(ref this.RegisteredVariable, RegisteredVariable.Length == 0 ? 1 : RegisteredVariable.Length + 1);
                        sQueryStringField tmpQuery = new sQueryStringField();
                        tmpQuery.Type = Configure.sQueryStringFieldType.RunTime;
                        tmpQuery.OFieldName = "SYS_" + f.F_FieldName;
                        tmpQuery.QFieldName = f.F_FieldName == null ? string.Empty : f.F_FieldName;
                        this.RegisteredVariable[RegisteredVariable.Length-1] = tmpQuery;
                    }
                }
                // A read-only form without a record-status column still gets a non-null
                // SYS_RStatus: a new field object, not held in Fields, whose Value is 999. A form
                // whose table has that column keeps the loaded field unchanged, even when
                // read-only.
                if (this.Form.F_ReadOnly && SYS_RStatus == null)
                {
                    SYS_RStatus = new dtVS_FormFields();
                    SYS_RStatus.Value = 999;
                }
                // A panel that received no field still reports one row and one column after
                // construction. CalculateRowCol does not repeat this step, so after it runs such a
                // panel reports 0.
                if (ColumnCount0 == 0) ColumnCount0 = 1;
                if (RowsCount0 == 0) RowsCount0 = 1;
                if (ColumnCount02 == 0) ColumnCount02 = 1;
                if (RowsCount02 == 0) RowsCount02 = 1;
                if (ColumnCountA == 0) ColumnCountA = 1;
                if (RowsCountA == 0) RowsCountA = 1;
                if (ColumnCountA1 == 0) ColumnCountA1 = 1;
                if (RowsCountA1 == 0) RowsCountA1 = 1;
                if (ColumnCountA2 == 0) ColumnCountA2 = 1;
                if (RowsCountA2 == 0) RowsCountA2 = 1;
                if (ColumnCountA3 == 0) ColumnCountA3 = 1;
                if (RowsCountA3 == 0) RowsCountA3 = 1;
                if (ColumnCountB == 0) ColumnCountB = 1;
                if (RowsCountB == 0) RowsCountB = 1;
                if (ColumnCountC == 0) ColumnCountC = 1;
                if (RowsCountC == 0) RowsCountC = 1;
                if (ColumnCountC2 == 0) ColumnCountC2 = 1;
                if (RowsCountC2 == 0) RowsCountC2 = 1;
                if (ColumnCountD == 0) ColumnCountD = 1;
                if (RowsCountD == 0) RowsCountD = 1;
                if (ColumnCountD2 == 0) ColumnCountD2 = 1;
                if (RowsCountD2 == 0) RowsCountD2 = 1;
                if (ColumnCountE == 0) ColumnCountE = 1;
                if (RowsCountE == 0) RowsCountE = 1;
                if (ColumnCountE2 == 0) ColumnCountE2 = 1;
                if (RowsCountE2 == 0) RowsCountE2 = 1;
                if (ColumnCountF == 0) ColumnCountF = 1;
                if (RowsCountF == 0) RowsCountF = 1;
                if (ColumnCountZ == 0) ColumnCountZ = 1;
                if (RowsCountZ == 0) RowsCountZ = 1;

                // Parses "a=b;c=d" into two entries: OFieldName "a" with QFieldName "b", and "c"
                // with "d". Each non-empty entry must contain '='; otherwise indexing [1] throws
                // IndexOutOfRangeException and construction fails. Type and Value keep their
                // default values.
                if (this.Form.F_QueryStringFieldID!=null)
                {
                    string[] fields = this.Form.F_QueryStringFieldID.Split(';');
                    foreach (string field in fields)
                    {
                        if (field != string.Empty )
                        {
                            Array.Resize(ref this.QueryStringFields, QueryStringFields.Length == 0 ? 1 : QueryStringFields.Length + 1);
                            // The parameterless struct constructor bypasses both declared
                            // constructors. QFieldName, OFieldName and Value therefore start null
                            // and Type starts at None (0) until assigned.
                            sQueryStringField tmpQuery = new sQueryStringField();
                            tmpQuery.OFieldName = field.Split('=')[0];
                            if (field!=string.Empty) tmpQuery.QFieldName = field.Split('=')[1];
                            this.QueryStringFields[QueryStringFields.Length-1] = tmpQuery;
                        }
                    }
                }

                // Here both names take the text before '='. So "x=y" yields "x" for OFieldName and
                // QFieldName alike, and an entry without '=' is accepted as it is.
                if (this.Form.F_QSVariable!=null && this.Form.F_QSVariable.Length>0)
                {
                    string[] fields = this.Form.F_QSVariable.Split(';');
                    foreach (string field in fields)
                    {
                        if (field != string.Empty )
                        {
                            Array.Resize(ref this.QueryStringVariable, QueryStringVariable.Length == 0 ? 1 : QueryStringVariable.Length + 1);
                            sQueryStringField tmpQuery = new sQueryStringField();
                            tmpQuery.OFieldName = field.Split('=')[0];
                            tmpQuery.QFieldName = field.Split('=')[0];
                            this.QueryStringVariable[QueryStringVariable.Length-1] = tmpQuery;
                        }
                    }
                }

                // Uses the same name=value format and the same need for '=' as
                // F_QueryStringFieldID, but fills QueryStringGrids.
                if (this.Form.F_QueryStringGridFieldID!=null && this.Form.F_QueryStringGridFieldID.Length>0)
                {
                    string[] fields = this.Form.F_QueryStringGridFieldID.Split(';');
                    foreach (string field in fields)
                    {
                        if (field != string.Empty )
                        {
                            Array.Resize(ref this.QueryStringGrids, QueryStringGrids.Length == 0 ? 1 : QueryStringGrids.Length + 1);
                            sQueryStringField tmpQuery = new sQueryStringField();
                            tmpQuery.OFieldName = field.Split('=')[0];
                            if (field!=string.Empty) tmpQuery.QFieldName = field.Split('=')[1];
                            this.QueryStringGrids[QueryStringGrids.Length-1] = tmpQuery;
                        }
                    }
                }

                // Each entry is name=value, and the first character of the value picks how the
                // entry is typed. The entries are appended after the key-field entries added
                // during the field loop.
                if (this.Form.F_RegisterVariable!=null && this.Form.F_RegisterVariable.Length>0)
                {
                    string[] _RegisteredVariables = this.Form.F_RegisterVariable.Split(';');
                    foreach (string _RegisteredVariable in _RegisteredVariables)
                    {
                        if (_RegisteredVariable != string.Empty )
                        {
                            Array.Resize(ref this.RegisteredVariable, RegisteredVariable.Length == 0 ? 1 : RegisteredVariable.Length + 1);
                            sQueryStringField tmpQuery = new sQueryStringField();
                            tmpQuery.OFieldName = _RegisteredVariable.Split('=')[0];
                            if (_RegisteredVariable != string.Empty)
                            {
                                // Takes the text after the first '='; an entry without '=' throws
                                // here. With "a=b=c", only "b" is used.
                                string value = _RegisteredVariable.Split('=')[1];

                                // An empty value, as in "Name=", becomes a Const entry with empty
                                // text.
                                if (value.Length==0)
                                {
                                    tmpQuery.QFieldName = string.Empty;
                                    tmpQuery.Type = sQueryStringFieldType.Const;
                                }
                                else
                                {
                                    switch (value.Substring(0, 1))
                                    {
                                        // A value starting with '#' keeps its '#'. Type stays
                                        // None, the default from the parameterless constructor.
                                        case "#":
                                            tmpQuery.QFieldName = value;
                                            break;
                                        // "Owner=@UserID" gives OFieldName "Owner" and QFieldName
                                        // "UserID" with the '@' removed, typed Field.
                                        case "@":
                                            tmpQuery.QFieldName = value.Substring(1);
                                            tmpQuery.Type = sQueryStringFieldType.Field;
                                            break;
                                        // Any other value, such as "Mode=edit", is stored verbatim
                                        // and typed Const.
                                        default:
                                            tmpQuery.QFieldName = value;
                                            tmpQuery.Type = sQueryStringFieldType.Const;
                                            break;
                                    }
                                }

                            }
                            
                            this.RegisteredVariable[RegisteredVariable.Length-1] = tmpQuery;

                        }
                    }
                }

                // Appended last. A null F_FieldTreeID passes the != string.Empty test and gives
                // OFieldName "Tree_" with an empty QFieldName. With "Node", the entry has
                // OFieldName "Tree_Node", QFieldName "Node" and type RunTime.
                if (this.Form.F_ShowTree && this.Form.F_FieldTreeID != string.Empty )
                {
                    Array.Resize(ref this.RegisteredVariable, RegisteredVariable.Length == 0 ? 1 : RegisteredVariable.Length + 1);
                    sQueryStringField tmpQuery = new sQueryStringField();
                    tmpQuery.Type = Configure.sQueryStringFieldType.RunTime;
                    tmpQuery.OFieldName = "Tree_" + this.Form.F_FieldTreeID;
                    tmpQuery.QFieldName = this.Form.F_FieldTreeID == null ? string.Empty : this.Form.F_FieldTreeID;
                    this.RegisteredVariable[RegisteredVariable.Length-1] = tmpQuery;
                }
            }
        }

        #region Proprietà
        /// <summary>
        /// Plain wrapper over pLangID with no validation. It stays empty until a form loads.
        /// </summary>
        public string LangID
        {
            get { return pLangID; }
            set { pLangID = value; }
        }

        /// <summary>
        /// True when no form was loaded; otherwise the form's own F_InDebug flag.
        /// </summary>
        public bool InDebug
        {
            get { return this.Form == null || this.Form.F_InDebug; }
        }

        /// <summary>
        /// Plain flag with no side effects, and no member of this class reads it.
        /// </summary>
        public bool IsReadOnly
        {
            set { pIsReadonly = value; }
            get { return pIsReadonly; }
        }

        /// <summary>
        /// Returns false for the creation user field, the creation date field, and any computed
        /// field, which includes the timestamp forced to computed in the constructor. Fields are
        /// compared by exact, case-sensitive F_FieldName rather than by object identity, so a
        /// different object with the same name is refused too.
        /// </summary>
        public bool AllowUpdate(dtVS_FormFields f)
        {
            if (SYS_CreUser != null && SYS_CreUser.F_FieldName == f.F_FieldName) return false;
            if (SYS_CreDate != null && SYS_CreDate.F_FieldName == f.F_FieldName) return false;
            if (f.F_IsComputed) return false;
            return true;
        }

        /// <summary>
        /// The insert counterpart of AllowUpdate. It refuses the update user field, the update date
        /// field, computed fields and fields with F_b1 set, and allows everything else.
        /// </summary>
        public bool AllowInsert(dtVS_FormFields f)
        {
            if (SYS_UpdDate != null && SYS_UpdDate.F_FieldName == f.F_FieldName) return false;
            if (SYS_UpdUser != null && SYS_UpdUser.F_FieldName == f.F_FieldName) return false;
            if (f.F_IsComputed) return false;
            if (f.F_b1) return false;
            return true;
        }
        /// <summary>
        /// True only when FieldName equals the creation-date field's name exactly, case included.
        /// It is false when the form has no such field.
        /// </summary>
        public bool SysInsertDate(string FieldName) 
        {
            if (SYS_CreDate != null && SYS_CreDate.F_FieldName == FieldName) return true;
            return false; 
        }
        /// <summary>
        /// Same exact, case-sensitive comparison as SysInsertDate, against the update-date field.
        /// </summary>
        public bool SysUpdateDate(string FieldName) 
        {
            if (SYS_UpdDate != null && SYS_UpdDate.F_FieldName == FieldName) return true;
            return false; 
        }
        /// <summary>
        /// Widens the row and column counters of fff's panel so they cover the field's last row and
        /// last spanned column. The counters only grow, so the result is the maximum over all
        /// fields passed in. For example, a field at column 2 with colspan 3 reaches column 4 (2 +
        /// 3 - 1), while a colspan of 0 or 1 adds nothing. Each panel accepts either a short code
        /// or its SYS_ name.
        /// </summary>
        private void CollocatePanelGroup(dtVS_FormFields fff)
        {
            int ColumnsInt;
            ColumnsInt = fff.F_NoColumn + (fff.F_NoColspan > 1 ? fff.F_NoColspan - 1 : 0);
            // Group names match exactly and case-sensitively. Any other value, null included,
            // falls to the default case and sizes panel C.
            switch (fff.F_PanelGroup)
            {
                case "0":
                case "SYS_ToolbarPanel":
                    if (ColumnsInt > ColumnCount0) ColumnCount0 = ColumnsInt;
                    if (fff.F_NoRow > RowsCount0) RowsCount0 = fff.F_NoRow;
                    break;
                case "02":
                case "SYS_InfoPanel":
                    if (ColumnsInt > ColumnCount02) ColumnCount02 = ColumnsInt;
                    if (fff.F_NoRow > RowsCount02) RowsCount02 = fff.F_NoRow;
                    break;
                case "A":
                case "SYS_TreePanel":
                    if (ColumnsInt > ColumnCountA) ColumnCountA = ColumnsInt;
                    if (fff.F_NoRow > RowsCountA) RowsCountA = fff.F_NoRow;
                    break;
                case "A1":
                case "SYS_GridHeaderPanel":
                    if (ColumnsInt > ColumnCountA1) ColumnCountA1 = ColumnsInt;
                    if (fff.F_NoRow > RowsCountA1) RowsCountA1 = fff.F_NoRow;
                    break;
                case "A2":
                case "SYS_GridNodataPanel":
                    if (ColumnsInt > ColumnCountA2) ColumnCountA2 = ColumnsInt;
                    if (fff.F_NoRow > RowsCountA2) RowsCountA2 = fff.F_NoRow;
                    break;
                case "A3":
                case "SYS_GridFailedPanel":
                    if (ColumnsInt > ColumnCountA3) ColumnCountA3 = ColumnsInt;
                    if (fff.F_NoRow > RowsCountA3) RowsCountA3 = fff.F_NoRow;
                    break;
                case "B":
                case "SYS_GridBodyPanel":
                    if (ColumnsInt > ColumnCountB) ColumnCountB = ColumnsInt;
                    if (fff.F_NoRow > RowsCountB) RowsCountB = fff.F_NoRow;
                    break;
                case "D":
                case "SYS_GridPagerPanel":
                    if (ColumnsInt > ColumnCountD) ColumnCountD = ColumnsInt;
                    if (fff.F_NoRow > RowsCountD) RowsCountD = fff.F_NoRow;
                    break;
                case "D2":
                case "SYS_TLineHeaderPanel":
                    if (ColumnsInt > ColumnCountD2) ColumnCountD2 = ColumnsInt;
                    if (fff.F_NoRow > RowsCountD2) RowsCountD2 = fff.F_NoRow;
                    break;
                case "E":
                case "SYS_TLineNodataPanel":
                    if (ColumnsInt > ColumnCountE) ColumnCountE = ColumnsInt;
                    if (fff.F_NoRow > RowsCountE) RowsCountE = fff.F_NoRow;
                    break;
                case "E2":
                case "SYS_TLineFailedPanel":
                    if (ColumnsInt > ColumnCountE2) ColumnCountE2 = ColumnsInt;
                    if (fff.F_NoRow > RowsCountE2) RowsCountE2 = fff.F_NoRow;
                    break;
                case "F":
                case "SYS_TLineBodyPanel":
                    if (ColumnsInt > ColumnCountF) ColumnCountF = ColumnsInt;
                    if (fff.F_NoRow > RowsCountF) RowsCountF = fff.F_NoRow;
                    break;
                case "Z":
                case "SYS_PagerPanel":
                    if (ColumnsInt > ColumnCountZ) ColumnCountZ = ColumnsInt;
                    if (fff.F_NoRow > RowsCountZ) RowsCountZ = fff.F_NoRow;
                    break;
                case "C2":
                case "SYS_SearchPanelToggle":
                    if (ColumnsInt > ColumnCountC2) ColumnCountC2 = ColumnsInt;
                    if (fff.F_NoRow > RowsCountC2) RowsCountC2 = fff.F_NoRow;
                    break;
                // Every group not listed above lands here, including section names added only
                // through F_SectionName.
                default:
                    if (ColumnsInt > ColumnCountC) ColumnCountC = ColumnsInt;
                    if (fff.F_NoRow > RowsCountC) RowsCountC = fff.F_NoRow;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds every panel size from Fields: it zeroes all fifteen column counters and fifteen
        /// row counters, then replays CollocatePanelGroup over each field. It needs Fields to be
        /// loaded; on an object whose form was not found, the foreach throws
        /// NullReferenceException. It does not raise empty panels to 1, but fields loaded by the
        /// constructor already had zero positions raised to 1.
        /// </summary>
        public void CalculateRowCol()
        {
            ColumnCount0 = 0;
            ColumnCount02 = 0;
            ColumnCountA = 0;
            ColumnCountA1 = 0;
            ColumnCountA2 = 0;
            ColumnCountA3 = 0;
            ColumnCountB = 0;
            ColumnCountC = 0;
            ColumnCountC2 = 0;
            ColumnCountD = 0;
            ColumnCountD2 = 0;
            ColumnCountE = 0;
            ColumnCountE2 = 0;
            ColumnCountF = 0;
            ColumnCountZ = 0;

            RowsCount0 = 0 ;
            RowsCount02 = 0;
            RowsCountA = 0;
            RowsCountA1 = 0;
            RowsCountA2 = 0;
            RowsCountA3 = 0;
            RowsCountB = 0;
            RowsCountC = 0;
            RowsCountC2 = 0;
            RowsCountD = 0;
            RowsCountD2 = 0;
            RowsCountE = 0;
            RowsCountE2 = 0;
            RowsCountF = 0;
            RowsCountZ = 0;
            
            foreach (dtVS_FormFields fff in this.Fields)
            {
                this.CollocatePanelGroup(fff);
            }
        }

        /// <summary>
        /// Row and column counts per panel code, maintained by CollocatePanelGroup. The short code
        /// in each name matches a case label there; for example, A1 is SYS_GridHeaderPanel.
        /// </summary>
        public int RowsCount0;
        public int ColumnCount0;
        public int RowsCount02;
        public int ColumnCount02;
        public int RowsCountA;
        public int ColumnCountA;
        public int RowsCountA1;
        public int ColumnCountA1;
        public int RowsCountA2;
        public int ColumnCountA2;
        public int RowsCountA3;
        public int ColumnCountA3;
        public int RowsCountB;
        public int ColumnCountB;
        public int RowsCountC;
        public int ColumnCountC;
        public int RowsCountC2;
        public int ColumnCountC2;
        public int RowsCountD;
        public int ColumnCountD;
        public int RowsCountD2;
        public int ColumnCountD2;
        public int RowsCountE;
        public int ColumnCountE;
        public int RowsCountE2;
        public int ColumnCountE2;
        public int RowsCountF;
        public int ColumnCountF;
        public int RowsCountZ;
        public int ColumnCountZ;

        #region sQueryStringField
        /// <summary>
        /// Struttura dati che identifica il nome del campo sulla QueryString (sQueryStringField.OFieldName) 
        /// e il nome del campo della tabella sottostante (sQueryStringField.QFieldName)
        /// </summary>
        [Serializable]
        public struct sQueryStringField 
        {
            /// <summary>
            /// The two names of a mapping. Configure's parsers put the text left of '=' into
            /// OFieldName and, where used, the text right of '=' into QFieldName.
            /// </summary>
            public string QFieldName;
            public string OFieldName;
            /// <summary>
            /// Defaults to None when the struct is built with new sQueryStringField().
            /// </summary>
            public sQueryStringFieldType Type;
            /// <summary>
            /// Only the sQueryStringField(System.Type) constructor sets this, so entries built by
            /// Configure leave it null.
            /// </summary>
            public Type Datatype;
            /// <summary>
            /// Backing store for Value. It is null for a default-constructed struct and an empty
            /// string after either declared constructor.
            /// </summary>
            private object pValue;
            /// <summary>
            /// Common constructor of structure
            /// </summary>
            public sQueryStringField(sQueryStringFieldType vType)
            {
                // A struct constructor must assign every field before it returns, so all five are
                // set here. Value starts as an empty string and Datatype as object.
                QFieldName = string.Empty;
                OFieldName = string.Empty;
                pValue = string.Empty;
                Type = vType;
                Datatype = typeof(System.Object);
            }
            /// <summary>
            /// Common constructor of structure
            /// </summary>
            public sQueryStringField(System.Type vType)
            {
                // Same as the constructor above, except that Type is fixed at RunTime and Datatype
                // comes from the argument.
                QFieldName = string.Empty;
                OFieldName = string.Empty;
                pValue = string.Empty;
                Type = sQueryStringFieldType.RunTime;
                Datatype = vType;
            }

            /// <summary>
            /// Wraps pValue with no conversion and no check against Datatype, so any object,
            /// including null, may be stored.
            /// </summary>
            public object Value
            {
                get { return pValue; }
                set { pValue = value; }
            }
        }

        /// <summary>
        /// The underlying values are None 0, RunTime 1, Const 2 and Field 3. The later names are
        /// aliases with the same numbers, so FieldExcel, CONSTANT and Const are equal, as are NULL
        /// and None. A switch cannot list an alias and its base as separate cases, and ToString()
        /// on such a value may return either name.
        /// </summary>
        public enum sQueryStringFieldType
        {
            None,
            RunTime,
            Const,
            Field,
            FieldExcel = Const, CONSTANT = Const, VARIABLE = Field, NULL = None,
            TREE = RunTime, FromQS = RunTime, GRID_KEY = RunTime
        }
        #endregion

        #endregion
	}
}
