/*
 * Two page base classes built on BasePage. VisionBasePage, in slave mode, loads the user named by
 * the "u" query parameter into a session-cached myUser during PreInit. During Init it then finds
 * or creates the look-and-feel control and sets its style from the user's department or from the
 * user. OnInit reads LoginUser, so PreInit has to fill it first. VisionAdminBasePage adds a
 * floating documentation panel when setting DOCUM_MODE is 1, and its button's postback saves the
 * page and every recognized control, with ids and tooltips, against the page's type name.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web.Security;
using System.Web.UI;

using System.Text;
using Bramero.Vision.Lib.Data;
using Bramero.Vision.Lib;

using Bramero.Base.BaseClass;
using Bramero.Base.Data;
using Bramero.Base.Controls;
using System.Web.UI.WebControls;
using Bramero.Base.Controls.Support;

namespace Bramero.Vision
{
    #region VisionBasePage

    public class VisionBasePage : BasePage
    {
        /// <summary>
        /// The session keeps one myUser between requests and rebuilds it only when "u" names
        /// someone else. For example, if the session holds user A and the request has ?u=B, a new
        /// myUser for B replaces it. Without "u", UserID returns "" and the cached user stays.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            //uruchomiono w trybie zależnym to ustaw użytkownika
            if (mySettings.APPMODE == mySettings.eAppType.SLAVE)
            {
                try
                {
                    //sprawdzanie czy istnieje juz info o użytkowniku
                    if (Session["USERINFO"] == null)
                    {
                        //nie istnieje informacja twórz nową
                        Session["USERINFO"] = new myUser(UserID(), "", System.Web.HttpContext.Current.ApplicationInstance);

                    }

                    //update informacji o użytkowniku
                    LoginUser = (myUser)Session["USERINFO"];

                    //spradzenie czy jest parametr użytkownika
                    if (UserID() != "" && LoginUser != null && LoginUser.UserID != UserID())
                    {
                        //załaduj informacje o podanyum uzytkowniku z bazy
                        Session["USERINFO"] = new myUser(UserID(), "", System.Web.HttpContext.Current.ApplicationInstance);
                    }

                    // Read again because the check above may have replaced the session entry.
                    LoginUser = (myUser)Session["USERINFO"];
                }
                catch (System.Exception ex)
                {
                    // A failure while loading the user is written into the response instead of
                    // being thrown, so the page goes on with LoginUser unchanged from before.
                    Response.Write(ex.Message);
                }

            }

        }

        protected override void OnInit(EventArgs e)
        {

            base.OnInit(e);

            // The master page is searched first when there is one, otherwise the page itself. If
            // nothing is found, a new control with the expected ID is added to the page, so the
            // code below always has an instance.
            ARxLookAndFeel _ARxLookandFeel;

            //poszukaj ARxLookAndFeel najpierw w Mastrerpage
            if (this.Page.Master != null)
                _ARxLookandFeel = (ARxLookAndFeel)Master.FindControl("ARxLookAndFeel1");
            else
                _ARxLookandFeel = (ARxLookAndFeel)FindControl("ARxLookAndFeel1");


            //sprawd czy etykietka otrzymana
            if (_ARxLookandFeel == null)
            {
                //tworzymy etykietę
                _ARxLookandFeel = new ARxLookAndFeel();
                _ARxLookandFeel.ID = "ARxLookAndFeel1";
                this.Controls.Add(_ARxLookandFeel);
            }

            // SKIN_MODE 2 takes the skin from the user's department; any other value takes it from
            // the user.
            switch (mySettings.SKIN_MODE)
            {
                //każdy skin jest przypisany do działu
                case 2:
                    dtVS_Departments _dep = dtVS_Departments.DB_GetByID(LoginUser.DepID);
                    // F_SkinID is parsed as an ARxStyleSchema member name, and an empty string
                    // falls back to Golden, e.g. "" becomes "Golden", which gives
                    // ARxStyleSchema.Golden. A null value or a missing department leaves the style
                    // untouched.
                    if (_dep != null && _dep.F_SkinID != null)
                        _ARxLookandFeel.ARxStyle = (Bramero.Base.Controls.Support.ARxStyleSchema)System.Enum.Parse(typeof(Bramero.Base.Controls.Support.ARxStyleSchema), _dep.F_SkinID == "" ? Bramero.Base.Controls.Support.ARxStyleSchema.Golden.ToString() : _dep.F_SkinID);
                    break;
                //każdy user ma skin                             
                default:

                    _ARxLookandFeel.ARxStyle = LoginUser.Skin;
                    break;
            }

        }
        /// <summary>
        /// Returns the "u" query value, or "" when it is absent, which callers treat as no user
        /// requested.
        /// </summary>
        string UserID()
        {
            if (Request.QueryString["u"] != null)
                return Request.QueryString["u"].ToString();
            return "";
        }



        /// <summary>
        /// The "wn" parameter is honoured only when MULTIPLE_WIN is on; otherwise the result is
        /// always "".
        /// </summary>
        public string wName
        {
            get
            {
                if (mySettings.MULTIPLE_WIN)
                {
                    if (Request.QueryString["wn"] != null)
                        return Request.QueryString["wn"].ToString();
                    else return "";
                }
                else return "";
            }
        }
    }

    #endregion

    #region VisionAdminBasePage
    /// <summary>
    /// Bazowa klasa dla formularzy używanych w administaracji
    /// </summary>
    public class VisionAdminBasePage : VisionBasePage
    {

        /// <summary>
        /// Nazwa skryptu dla potrzeb logowania 
        /// </summary>
        public string ScriptName
        {
            get
            {
                // GetType gives the runtime type, so each derived page has its own name as the key
                // of its documentation records.
                return this.GetType().Name;
            }
        }


        /// <summary>
        /// Runs only when DOCUM_MODE parses to 1; int.Parse throws if the stored value is not
        /// numeric.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {

           
            //sprawdzenie czy moduł dokumentacji jest włączone
            if (int.Parse(dtSYSettings.GetValue("DOCUM_MODE", "0")) == 1)
            {
                string _color = "red";
               
                

                //wyświetlanie aktualnej wersji dokumentacji
                Label _label = new Label();
                dtVS_AdminDoc _adminDoc = dtVS_AdminDoc.DB_GetPageByID(this.ScriptName);
                if (_adminDoc != null)
                {

                    // The panel turns green only when the stored version string exactly equals the
                    // executing assembly's version. With no record, the label shows "< BRAK >" and
                    // the panel stays red.
                    if (_adminDoc.F_Version == System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString())
                        _color = "#2ADF00";
                    _label.Text = _adminDoc.F_Version;
                }
                else _label.Text = "< BRAK >";
                _label.ToolTip = "Wersja dokumentacji administracyjnej";


                StringBuilder _expand = new StringBuilder();
                _expand.Append("<script>");
                // Toggles between the collapsed 100x20 and the expanded 200x70 box and swaps the
                // icon. It finds the panel and the image by the ids "doc" and "doci" set below, so
                // those must stay in step.
                _expand.Append("function expand(){var d =document.getElementById('doc');i =document.getElementById('doci'); if (d.style.width=='200px'){ d.style.width='100px';d.style.height='20px';i.src='/Images/tree_expand.png';} else {d.style.width='200px';d.style.height='70px';i.src='/Images/tree_collapse.png';} }");
                _expand.Append("</script>");

                ////stworzenie diva zawierającego dane służące do uaktualnianai dokumentacji
                Panel _panel = new Panel();
                _panel.ID = "doc";
                _panel.Attributes.Add("style", "background:" + _color + ";position:absolute;left:0;top:0;z-index:10000;width:100px;overflow:hidden;height:20px;");
                //stworzeinei ikony rozwijania zawartości
                Image _expandImage = new Image();
                _expandImage.ID = "doci";
                _expandImage.ImageUrl = "/Images/tree_expand.png";
                _expandImage.Attributes.Add("onclick", "expand()");

                ////stworoznie tabelei dla formatowania okna
                Table _tableToolTip = new Table();
                TableRow _rowToolTip = new TableRow();
                TableCell _cellToolTip = new TableCell();

                _cellToolTip.Controls.Add(_expandImage);
                _rowToolTip.Cells.Add(_cellToolTip);


                _cellToolTip = new TableCell();
                _cellToolTip.Controls.Add(_label);
                _rowToolTip.Cells.Add(_cellToolTip);

                _tableToolTip.Rows.Add(_rowToolTip);
              
                //dodaj drugi wiersz
                _rowToolTip = new TableRow();
                _cellToolTip = new TableCell();

                Literal _lit0 = new Literal();
                // The status text follows the colour, so it reflects the version comparison above.
                if (_color == "red")
                    _lit0.Text = "<span>Dokumentacja nieaktualna</span>";
                else 
                    _lit0.Text = "<span>Dokumentacja aktualna</span>";

                // The button posts back with target "b" and argument "12345", the exact pair
                // OnPreRenderComplete checks for.
                _lit0.Text +="<br /><input id=\"b\" type=\"submit\" onclick=\"__doPostBack('b','12345')\" value=\"Aktualizuj\" width=\"200px\" title=\"Aktualizuj dokumentacje administracyjną\" />";
                _cellToolTip.Controls.Add(_lit0);
                _cellToolTip.ColumnSpan = 2;
                _rowToolTip.Cells.Add(_cellToolTip);

                _tableToolTip.Rows.Add(_rowToolTip);
                _panel.Controls.Add(_tableToolTip);

                Literal _lit1 = new Literal();
                _lit1.Text = _expand.ToString();
                // The script and the panel are appended at the end of the page's own control
                // collection, outside any form or master content.
                this.Controls.Add(_lit1);

                this.Controls.Add(_panel);

            }

            // The base call comes after the panel is added, so base PreRender handling also covers
            // these new controls.
            base.OnPreRender(e);
        }

        /// <summary>
        /// This runs after PreRender has already built the panel. On the update postback, the
        /// response therefore still shows the version and colour read before the update, and the
        /// change appears on the next request.
        /// </summary>
        protected override void OnPreRenderComplete(EventArgs e)
        {
            base.OnPreRenderComplete(e);

            //sprawdzenie czy moduł dokumentacji jest włączone
            if (IsPostBack)
            {

                if (int.Parse(dtSYSettings.GetValue("DOCUM_MODE", "0")) == 1)
                {


                    //Check if it was a PostBack by one of our Controls
                    string ctrlname2 = this.Request["__EVENTTARGET"] == null ? string.Empty : this.Request["__EVENTTARGET"];
                    string returnValue2 = this.Request["__EVENTARGUMENT"] == null ? string.Empty : this.Request["__EVENTARGUMENT"];

                    // A missing event target or argument becomes empty, so only a postback from
                    // the panel button matches.
                    if (ctrlname2 == "b" && returnValue2 == "12345")
                    {
                        // The page itself is saved first under its type name, with its Title, the
                        // current assembly version and the time. Then the whole control tree is
                        // walked.
                        dtVS_AdminDoc.DB_Update2(ScriptName, ScriptName, null, Title, "", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), DateTime.Now);
                        ListControl(this);
                    }
                }
            }


        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }


        /// <summary>
        /// Visits children depth first. Each control whose ID is not "" and whose type is in the
        /// list below is saved, and recursion continues into every child whether or not it matched.
        /// </summary>
        void ListControl(Control c)
        {

            foreach (Control _control in c.Controls)
            {
                if (_control.ID != "")
                {
                    if (
                      _control is ARxButton ||
                      _control is ARxButtonHTML ||
                      _control is ARxButtonStd ||
                      _control is ARxCheckBox ||
                      _control is ARxColorPicker ||
                      _control is ARxComboBox ||
                      _control is ARxDateEdit ||
                      _control is ARxDateEditStd ||
                      _control is ARxDatePicker ||
                      _control is ARxDropDownList ||
                      _control is ARxGridGV ||
                      _control is ARxHTMLEditor ||
                      _control is ARxImageButton ||
                      _control is ARxImageButtonHTML ||
                      _control is ARxImagePopup ||
                      _control is ARxLabel ||
                      _control is ARxLinkPopup ||
                      _control is ARxMaskBox ||
                      _control is ARxNumericBox ||
                      _control is ARxPopUp ||
                      _control is ARxSQLEditor ||
                      _control is ARxSyntaxHighlighter ||
                      _control is ARxTextBox ||
                      _control is ARxTextBoxPopup ||
                      _control is ARxTextMulti ||
                      _control is ARxTree ||
                      _control is ARxWord
                        )
                    {

                        //pobranie tooltipa
                        string _ToolTIP = "";

                        // WebControl.ToolTip is preferred, and ARxTooltip is used only when that
                        // comes back empty.
                        if (_control is WebControl)
                            _ToolTIP = ((WebControl)_control).ToolTip;
                        if (_ToolTIP == "" && (_control is IARxControl))
                            _ToolTIP = ((IARxControl)_control).ARxTooltip;

                            // A label is saved as text for the control it is assigned to
                            // (ARxAssignControlID), not under its own ID. Every other control is
                            // saved with its ID, ClientID, tooltip, version and time.
                            if (_control is ARxLabel)
                            {
                                dtVS_AdminDoc.DB_UpdateText(ScriptName, ((ARxLabel)_control).ARxAssignControlID, ((Label)((ARxLabel)_control)).Text);
                            }
                            else
                                dtVS_AdminDoc.DB_Update2(ScriptName, _control.ID, _control.ClientID, "", _ToolTIP, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), DateTime.Now);



                    }
                }

                // Recursion runs for every child, so controls nested inside containers are reached
                // as well.
                ListControl(_control);
            }
        }
    }

    #endregion
}
